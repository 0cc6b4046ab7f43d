/*
 * Lists six meter styles numbered 0 to 5, and the explicit values match the implicit ones.
 */
namespace TALDEZA.LanviNixComponents.Control
{
	public enum MeterStyle
	{
		Level,
		Reduction,
		Gain,
		Standard = 3,
		RefMicLevelRatio = 4,
		Segmented = 5
	}
}
