namespace TALDEZA.LanviNixComponents.Control
{
	// Token: 0x02000519 RID: 1305
	public enum MeterStyle
	{
		// Token: 0x040002A5 RID: 677
		Level,
		// Token: 0x040002A6 RID: 678
		Reduction,
		// Token: 0x040002A7 RID: 679
		Gain,
		// Token: 0x040002A8 RID: 680
		Standard = 3,
		// Token: 0x040002A9 RID: 681
		RefMicLevelRatio = 4,
		// Token: 0x040002AA RID: 682
		Segmented = 5
	}
}
