namespace TALDEZA.LanviNixComponents.Control
{
	// Token: 0x02000516 RID: 1302
	public enum IconType
	{
		// Token: 0x0400029A RID: 666
		Icon,
		// Token: 0x0400029B RID: 667
		Image,
		// Token: 0x0400029C RID: 668
		Svg
	}
}
