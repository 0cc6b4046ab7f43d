namespace TALDEZA.LanviNixComponents
{
	// Token: 0x020003B2 RID: 946
	[InventoryClass]
	public enum CXQAmplifierModel
	{
		// Token: 0x04000071 RID: 113
		CXQAmp4_2 = 1,
		// Token: 0x04000072 RID: 114
		CXQAmp4_3,
		// Token: 0x04000073 RID: 115
		CXQAmp4_5,
		// Token: 0x04000074 RID: 116
		CXQAmp8_4,
		// Token: 0x04000075 RID: 117
		CXQAmp8_8,
		// Token: 0x04000076 RID: 118
		CXQAmp8_4n,
		// Token: 0x04000077 RID: 119
		CXQAmp8_8n,
		// Token: 0x04000078 RID: 120
		DPAAmp4_2,
		// Token: 0x04000079 RID: 121
		DPAAmp4_3,
		// Token: 0x0400007A RID: 122
		DPAAmp4_5,
		// Token: 0x0400007B RID: 123
		DPAAmp8_4,
		// Token: 0x0400007C RID: 124
		DPAAmp8_8,
		// Token: 0x0400007D RID: 125
		DPAAmp8_4n,
		// Token: 0x0400007E RID: 126
		DPAAmp8_8n,
		// Token: 0x0400007F RID: 127
		CXQAmp4_2p = 15,
		// Token: 0x04000080 RID: 128
		CXQAmp4_2pn,
		// Token: 0x04000081 RID: 129
		CXQAmp4_4p,
		// Token: 0x04000082 RID: 130
		CXQAmp4_4pn,
		// Token: 0x04000083 RID: 131
		CXQAmp4_8p,
		// Token: 0x04000084 RID: 132
		CXQAmp4_8pn,
		// Token: 0x04000085 RID: 133
		DPAAmp4_2p = 25,
		// Token: 0x04000086 RID: 134
		DPAAmp4_2pn,
		// Token: 0x04000087 RID: 135
		DPAAmp4_4p,
		// Token: 0x04000088 RID: 136
		DPAAmp4_4pn,
		// Token: 0x04000089 RID: 137
		DPAAmp4_8p,
		// Token: 0x0400008A RID: 138
		DPAAmp4_8pn,
		// Token: 0x0400008B RID: 139
		CXQAmp8_4p = 21,
		// Token: 0x0400008C RID: 140
		CXQAmp8_8p,
		// Token: 0x0400008D RID: 141
		CXQAmp8_4np,
		// Token: 0x0400008E RID: 142
		CXQAmp8_8np,
		// Token: 0x0400008F RID: 143
		DPAAmp8_4p = 31,
		// Token: 0x04000090 RID: 144
		DPAAmp8_8p,
		// Token: 0x04000091 RID: 145
		DPAAmp8_4np,
		// Token: 0x04000092 RID: 146
		DPAAmp8_8np,
		// Token: 0x04000093 RID: 147
		CXQAmp4_1p = 35,
		// Token: 0x04000094 RID: 148
		CXQAmp8_2p
	}
}
