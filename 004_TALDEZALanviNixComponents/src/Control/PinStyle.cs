namespace TALDEZA.LanviNixComponents.Control
{
	// Token: 0x0200051C RID: 1308
	public enum PinStyle
	{
		// Token: 0x040002BB RID: 699
		None,
		// Token: 0x040002BC RID: 700
		Input,
		// Token: 0x040002BD RID: 701
		Output,
		// Token: 0x040002BE RID: 702
		Both,
		// Token: 0x040002BF RID: 703
		Always,
		// Token: 0x040002C0 RID: 704
		InputAlways,
		// Token: 0x040002C1 RID: 705
		OutputAlways,
		// Token: 0x040002C2 RID: 706
		BothAlways
	}
}
