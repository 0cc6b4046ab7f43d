namespace TALDEZA.LanviNixComponents
{
	// Token: 0x020003B1 RID: 945
	public enum CXQAmplifierMode
	{
		// Token: 0x04000068 RID: 104
		CXQAmpModeNNN,
		// Token: 0x04000069 RID: 105
		CXQAmpModePNN,
		// Token: 0x0400006A RID: 106
		CXQAmpModeBNN,
		// Token: 0x0400006B RID: 107
		CXQAmpModePNP,
		// Token: 0x0400006C RID: 108
		CXQAmpModePNB,
		// Token: 0x0400006D RID: 109
		CXQAmpModeBNB,
		// Token: 0x0400006E RID: 110
		CXQAmpModePPN,
		// Token: 0x0400006F RID: 111
		CXQAmpModePBP,
		// Token: 0x04000070 RID: 112
		CXQAmpModePPP
	}
}
