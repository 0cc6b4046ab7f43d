/*
 * Lists three standalone modes, 0 to 2, named as in StandaloneMode.
 */
namespace TALDEZA.LanviNixComponents
{
	public enum SpaqStandaloneMode
	{
		StandaloneModeOff,
		StandaloneModeOnetoOne,
		StandaloneModeOnetoAll
	}
}
