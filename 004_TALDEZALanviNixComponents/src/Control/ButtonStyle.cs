using System.ComponentModel;

namespace TALDEZA.LanviNixComponents.Control
{
	// Token: 0x02000510 RID: 1296
	public enum ButtonStyle
	{
		// Token: 0x0400027D RID: 637
		Toggle,
		// Token: 0x0400027E RID: 638
		Momentary,
		// Token: 0x0400027F RID: 639
		Trigger,
		// Token: 0x04000280 RID: 640
		On,
		// Token: 0x04000281 RID: 641
		Off,
		// Token: 0x04000282 RID: 642
		Custom,
		// Token: 0x04000283 RID: 643
		[Description("State Trigger")]
		StateTrigger
	}
}
