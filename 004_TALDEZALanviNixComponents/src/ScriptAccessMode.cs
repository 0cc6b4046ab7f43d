namespace TALDEZA.LanviNixComponents
{
	// Token: 0x020003BD RID: 957
	[InventoryClass]
	public enum ScriptAccessMode
	{
		// Token: 0x04000102 RID: 258
		None,
		// Token: 0x04000103 RID: 259
		External,
		// Token: 0x04000104 RID: 260
		Script,
		// Token: 0x04000105 RID: 261
		All
	}
}
