namespace TALDEZA.LanviNixComponents.Graphic
{
	// Token: 0x020008DF RID: 2271
	public enum VerticalAlignment
	{
		// Token: 0x04000BD3 RID: 3027
		Center,
		// Token: 0x04000BD4 RID: 3028
		Top,
		// Token: 0x04000BD5 RID: 3029
		Bottom
	}
}
