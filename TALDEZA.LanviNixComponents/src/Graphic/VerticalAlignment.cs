/*
 * Orders Center, Top and Bottom from 0, so Center is the default.
 */
namespace TALDEZA.LanviNixComponents.Graphic
{
	public enum VerticalAlignment
	{
		Center,
		Top,
		Bottom
	}
}
