namespace TALDEZA.LanviNixComponents
{
	// Token: 0x020003C2 RID: 962
	public enum StandaloneMode
	{
		// Token: 0x04000111 RID: 273
		StandaloneModeOff,
		// Token: 0x04000112 RID: 274
		StandaloneModeOnetoOne,
		// Token: 0x04000113 RID: 275
		StandaloneModeOnetoAll
	}
}
