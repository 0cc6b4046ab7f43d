namespace TALDEZA.LanviNixComponents.Control
{
	// Token: 0x02000521 RID: 1313
	public enum VerticalAlignment
	{
		// Token: 0x040002DA RID: 730
		Center,
		// Token: 0x040002DB RID: 731
		Top,
		// Token: 0x040002DC RID: 732
		Bottom
	}
}
