namespace TALDEZA.LanviNixComponents.Graphic
{
	// Token: 0x020008D2 RID: 2258
	public enum MeterLabelStyle
	{
		// Token: 0x04000B87 RID: 2951
		AnalogDbu,
		// Token: 0x04000B88 RID: 2952
		Dbfs,
		// Token: 0x04000B89 RID: 2953
		ReductionDb,
		// Token: 0x04000B8A RID: 2954
		GainDb,
		// Token: 0x04000B8B RID: 2955
		PPM_IIa,
		// Token: 0x04000B8C RID: 2956
		DbLinear,
		// Token: 0x04000B8D RID: 2957
		SPL0dB,
		// Token: 0x04000B8E RID: 2958
		SPL10dB,
		// Token: 0x04000B8F RID: 2959
		SPL20dB,
		// Token: 0x04000B90 RID: 2960
		SPL30dB,
		// Token: 0x04000B91 RID: 2961
		SPL40dB,
		// Token: 0x04000B92 RID: 2962
		Lkfs,
		// Token: 0x04000B93 RID: 2963
		Other
	}
}
