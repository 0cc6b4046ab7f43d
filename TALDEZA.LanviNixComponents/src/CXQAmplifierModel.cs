/*
 * Numbers CXQ and DPA amplifier models from 1 to 36 with no gaps or repeats, though the
 * declaration order is not the numeric order.
 */
namespace TALDEZA.LanviNixComponents
{
	[InventoryClass]
	public enum CXQAmplifierModel
	{
		/// <summary>
		/// Starts at 1, so the default value 0 matches no member.
		/// </summary>
		CXQAmp4_2 = 1,
		CXQAmp4_3,
		CXQAmp4_5,
		CXQAmp8_4,
		CXQAmp8_8,
		CXQAmp8_4n,
		CXQAmp8_8n,
		DPAAmp4_2,
		DPAAmp4_3,
		DPAAmp4_5,
		DPAAmp8_4,
		DPAAmp8_8,
		DPAAmp8_4n,
		DPAAmp8_8n,
		CXQAmp4_2p = 15,
		CXQAmp4_2pn,
		CXQAmp4_4p,
		CXQAmp4_4pn,
		CXQAmp4_8p,
		CXQAmp4_8pn,
		DPAAmp4_2p = 25,
		DPAAmp4_2pn,
		DPAAmp4_4p,
		DPAAmp4_4pn,
		DPAAmp4_8p,
		DPAAmp4_8pn,
		/// <summary>
		/// Restarts at 21 to fill the gap left between 20 and 25.
		/// </summary>
		CXQAmp8_4p = 21,
		CXQAmp8_8p,
		CXQAmp8_4np,
		CXQAmp8_8np,
		DPAAmp8_4p = 31,
		DPAAmp8_8p,
		DPAAmp8_4np,
		DPAAmp8_8np,
		CXQAmp4_1p = 35,
		CXQAmp8_2p
	}
}
