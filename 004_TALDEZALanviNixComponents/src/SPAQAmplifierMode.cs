namespace TALDEZA.LanviNixComponents
{
	// Token: 0x020003BB RID: 955
	public enum SPAQAmplifierMode
	{
		// Token: 0x040000F8 RID: 248
		SPAQAmpModeNNN,
		// Token: 0x040000F9 RID: 249
		SPAQAmpModePNN,
		// Token: 0x040000FA RID: 250
		SPAQAmpModeBNN,
		// Token: 0x040000FB RID: 251
		SPAQAmpModePNP,
		// Token: 0x040000FC RID: 252
		SPAQAmpModePNB,
		// Token: 0x040000FD RID: 253
		SPAQAmpModeBNB,
		// Token: 0x040000FE RID: 254
		SPAQAmpModePPN,
		// Token: 0x040000FF RID: 255
		SPAQAmpModePBP,
		// Token: 0x04000100 RID: 256
		SPAQAmpModePPP
	}
}
