namespace TALDEZA.LanviNixComponents
{
	// Token: 0x020003C8 RID: 968
	public enum TouchScreenModel
	{
		// Token: 0x04000115 RID: 277
		Tsc8,
		// Token: 0x04000116 RID: 278
		Tsc7,
		// Token: 0x04000117 RID: 279
		Tsc3,
		// Token: 0x04000118 RID: 280
		Tsc7t,
		// Token: 0x04000119 RID: 281
		Tsc47,
		// Token: 0x0400011A RID: 282
		Tsc55,
		// Token: 0x0400011B RID: 283
		Tsc80,
		// Token: 0x0400011C RID: 284
		Tsc116,
		// Token: 0x0400011D RID: 285
		TscG35,
		// Token: 0x0400011E RID: 286
		TscG37,
		// Token: 0x0400011F RID: 287
		TscG310
	}
}
