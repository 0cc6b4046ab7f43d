namespace TALDEZA.LanviNixComponents.Control
{
	// Token: 0x0200051F RID: 1311
	public enum TextBoxStyle
	{
		// Token: 0x040002D2 RID: 722
		Normal,
		// Token: 0x040002D3 RID: 723
		Meter,
		// Token: 0x040002D4 RID: 724
		NoBackground
	}
}
