namespace TALDEZA.LanviNixComponents.Control
{
	// Token: 0x02000511 RID: 1297
	public enum ButtonVisualStyle
	{
		// Token: 0x04000285 RID: 645
		Gloss,
		// Token: 0x04000286 RID: 646
		Flat,
		// Token: 0x04000287 RID: 647
		Image,
		// Token: 0x04000288 RID: 648
		None
	}
}
