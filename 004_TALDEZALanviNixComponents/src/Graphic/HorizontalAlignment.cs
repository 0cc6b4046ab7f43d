namespace TALDEZA.LanviNixComponents.Graphic
{
	// Token: 0x020008D0 RID: 2256
	public enum HorizontalAlignment
	{
		// Token: 0x04000B7E RID: 2942
		Left,
		// Token: 0x04000B7F RID: 2943
		Center,
		// Token: 0x04000B80 RID: 2944
		Right
	}
}
