namespace TALDEZA.LanviNixComponents
{
	// Token: 0x020003C0 RID: 960
	[InventoryClass]
	public enum SpaQAmplifierModel
	{
		// Token: 0x0400010A RID: 266
		SPAQAmp6_2 = 1,
		// Token: 0x0400010B RID: 267
		SPAQAmp6_4
	}
}
