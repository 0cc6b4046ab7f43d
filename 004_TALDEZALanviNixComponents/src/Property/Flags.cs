using System;

namespace TALDEZA.LanviNixComponents.Property
{
	// Token: 0x02000525 RID: 1317
	public enum Flags
	{
		// Token: 0x040002EE RID: 750
		None,
		// Token: 0x040002EF RID: 751
		Advanced,
		// Token: 0x040002F0 RID: 752
		Hidden,
		// Token: 0x040002F1 RID: 753
		Disabled
	}
}
