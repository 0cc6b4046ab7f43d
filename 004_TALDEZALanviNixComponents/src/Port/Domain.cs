namespace TALDEZA.LanviNixComponents.Port
{
	// Token: 0x0200041F RID: 1055
	public enum Domain
	{
		// Token: 0x04000131 RID: 305
		Unknown,
		// Token: 0x04000132 RID: 306
		Audio,
		// Token: 0x04000133 RID: 307
		Control,
		// Token: 0x04000134 RID: 308
		DataPort,
		// Token: 0x04000135 RID: 309
		Speaker,
		// Token: 0x04000136 RID: 310
		Paging,
		// Token: 0x04000137 RID: 311
		Mux,
		// Token: 0x04000138 RID: 312
		Serial,
		// Token: 0x04000139 RID: 313
		Mediacast,
		// Token: 0x0400013A RID: 314
		AVH,
		// Token: 0x0400013B RID: 315
		HDMISRC,
		// Token: 0x0400013C RID: 316
		HDMIDSP,
		// Token: 0x0400013D RID: 317
		USB,
		// Token: 0x0400013E RID: 318
		UNUSED,
		// Token: 0x0400013F RID: 319
		USBC,
		// Token: 0x04000140 RID: 320
		USBCMST,
		// Token: 0x04000141 RID: 321
		UnknownAV,
		// Token: 0x04000142 RID: 322
		CallSync,
		// Token: 0x04000143 RID: 323
		IR
	}
}
