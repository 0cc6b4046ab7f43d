namespace TALDEZA.LanviNixComponents.Control
{
	// Token: 0x02000515 RID: 1301
	public enum HorizontalAlignment
	{
		// Token: 0x04000296 RID: 662
		Center,
		// Token: 0x04000297 RID: 663
		Left,
		// Token: 0x04000298 RID: 664
		Right
	}
}
