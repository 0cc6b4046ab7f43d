/*
 * Lists six camera models numbered 0 to 5 in declaration order.
 */
namespace TALDEZA.LanviNixComponents
{
	public enum OnVifCameraModel
	{
		PTZ12x72,
		PTZ20x60,
		NC12x72,
		NC20x60,
		NC12x80,
		NC110
	}
}
