/*
 * Lists nine SPAQ amplifier modes, 0 to 8, in the same order as the CXQAmplifierMode names.
 */
namespace TALDEZA.LanviNixComponents
{
	public enum SPAQAmplifierMode
	{
		SPAQAmpModeNNN,
		SPAQAmpModePNN,
		SPAQAmpModeBNN,
		SPAQAmpModePNP,
		SPAQAmpModePNB,
		SPAQAmpModeBNB,
		SPAQAmpModePPN,
		SPAQAmpModePBP,
		SPAQAmpModePPP
	}
}
