namespace TALDEZA.LanviNixComponents
{
	// Token: 0x020003B6 RID: 950
	public enum OnVifCameraModel
	{
		// Token: 0x040000C6 RID: 198
		PTZ12x72,
		// Token: 0x040000C7 RID: 199
		PTZ20x60,
		// Token: 0x040000C8 RID: 200
		NC12x72,
		// Token: 0x040000C9 RID: 201
		NC20x60,
		// Token: 0x040000CA RID: 202
		NC12x80,
		// Token: 0x040000CB RID: 203
		NC110
	}
}
