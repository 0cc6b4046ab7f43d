namespace TALDEZA.LanviNixComponents.Control
{
	// Token: 0x02000517 RID: 1303
	public enum LedStyle
	{
		// Token: 0x0400029E RID: 670
		Normal,
		// Token: 0x0400029F RID: 671
		TriColor
	}
}
