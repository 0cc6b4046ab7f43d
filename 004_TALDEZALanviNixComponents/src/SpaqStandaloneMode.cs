namespace TALDEZA.LanviNixComponents
{
	// Token: 0x020003C1 RID: 961
	public enum SpaqStandaloneMode
	{
		// Token: 0x0400010D RID: 269
		StandaloneModeOff,
		// Token: 0x0400010E RID: 270
		StandaloneModeOnetoOne,
		// Token: 0x0400010F RID: 271
		StandaloneModeOnetoAll
	}
}
