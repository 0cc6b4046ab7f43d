namespace TALDEZA.LanviNixComponents.Control
{
	// Token: 0x0200051D RID: 1309
	public enum SurfaceStyle
	{
		// Token: 0x040002C4 RID: 708
		EqResponse,
		// Token: 0x040002C5 RID: 709
		Dynamics,
		// Token: 0x040002C6 RID: 710
		MatrixPanner,
		// Token: 0x040002C7 RID: 711
		Rta,
		// Token: 0x040002C8 RID: 712
		Response,
		// Token: 0x040002C9 RID: 713
		FIR,
		// Token: 0x040002CA RID: 714
		GainSignalHistory,
		// Token: 0x040002CB RID: 715
		LeqMeter,
		// Token: 0x040002CC RID: 716
		IIR,
		// Token: 0x040002CD RID: 717
		Plotter,
		// Token: 0x040002CE RID: 718
		MicrophoneBeamformer,
		// Token: 0x040002CF RID: 719
		ColorPicker
	}
}
