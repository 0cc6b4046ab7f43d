namespace TALDEZA.LanviNixComponents
{
	// Token: 0x020003B7 RID: 951
	public enum PageStationModel
	{
		// Token: 0x040000D3 RID: 211
		Keypad4PresetBeta = 1,
		// Token: 0x040000D4 RID: 212
		Keypad4Preset,
		// Token: 0x040000D5 RID: 213
		NoKeypad4Preset,
		// Token: 0x040000D6 RID: 214
		NoKeypad8Preset,
		// Token: 0x040000D7 RID: 215
		NoKeypad16Preset
	}
}
