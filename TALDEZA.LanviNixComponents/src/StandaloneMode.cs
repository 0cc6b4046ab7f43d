/*
 * Lists three standalone modes, with Off as 0 and the default.
 */
namespace TALDEZA.LanviNixComponents
{
	public enum StandaloneMode
	{
		StandaloneModeOff,
		StandaloneModeOnetoOne,
		StandaloneModeOnetoAll
	}
}
