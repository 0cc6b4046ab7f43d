/*
 * Numbers two SPAQ amplifier models from 1, so no member is 0.
 */
namespace TALDEZA.LanviNixComponents
{
	[InventoryClass]
	public enum SpaQAmplifierModel
	{
		SPAQAmp6_2 = 1,
		SPAQAmp6_4
	}
}
