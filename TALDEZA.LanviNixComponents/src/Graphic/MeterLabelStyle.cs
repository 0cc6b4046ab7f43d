/*
 * Lists thirteen meter label scales numbered 0 to 12, with Other last.
 */
namespace TALDEZA.LanviNixComponents.Graphic
{
	public enum MeterLabelStyle
	{
		AnalogDbu,
		Dbfs,
		ReductionDb,
		GainDb,
		PPM_IIa,
		DbLinear,
		SPL0dB,
		SPL10dB,
		SPL20dB,
		SPL30dB,
		SPL40dB,
		Lkfs,
		Other
	}
}
