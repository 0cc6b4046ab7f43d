using System;

namespace TALDEZA.LanviNixComponents.Control
{
	// Token: 0x02000514 RID: 1300
	public enum ControlType
	{
		// Token: 0x0400028D RID: 653
		None,
		// Token: 0x0400028E RID: 654
		Float,
		// Token: 0x0400028F RID: 655
		Boolean,
		// Token: 0x04000290 RID: 656
		Trigger,
		// Token: 0x04000291 RID: 657
		Integer,
		// Token: 0x04000292 RID: 658
		String,
		// Token: 0x04000293 RID: 659
		Enum,
		// Token: 0x04000294 RID: 660
		Status
	}
}
