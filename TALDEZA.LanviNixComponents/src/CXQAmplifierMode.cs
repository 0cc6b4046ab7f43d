/*
 * Lists nine CXQ amplifier modes, numbered 0 to 8 in declaration order.
 */
namespace TALDEZA.LanviNixComponents
{
	public enum CXQAmplifierMode
	{
		CXQAmpModeNNN,
		CXQAmpModePNN,
		CXQAmpModeBNN,
		CXQAmpModePNP,
		CXQAmpModePNB,
		CXQAmpModeBNB,
		CXQAmpModePPN,
		CXQAmpModePBP,
		CXQAmpModePPP
	}
}
