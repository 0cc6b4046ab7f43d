namespace TALDEZA.LanviNixComponents.Port
{
	// Token: 0x0200041E RID: 1054
	public enum Direction
	{
		// Token: 0x04000129 RID: 297
		Unknown,
		// Token: 0x0400012A RID: 298
		Input,
		// Token: 0x0400012B RID: 299
		Output,
		// Token: 0x0400012C RID: 300
		Bidirectional,
		// Token: 0x0400012D RID: 301
		Undefined,
		// Token: 0x0400012E RID: 302
		InternalInput,
		// Token: 0x0400012F RID: 303
		InternalOutput
	}
}
