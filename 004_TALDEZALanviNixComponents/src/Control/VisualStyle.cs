using System.ComponentModel;

namespace TALDEZA.LanviNixComponents.Control
{
	// Token: 0x02000523 RID: 1315
	public enum VisualStyle
	{
		// Token: 0x040002E2 RID: 738
		None,
		// Token: 0x040002E3 RID: 739
		[Description("Fader")]
		Fader,
		// Token: 0x040002E4 RID: 740
		[Description("Knob")]
		Knob,
		// Token: 0x040002E5 RID: 741
		[Description("Button")]
		Button,
		// Token: 0x040002E6 RID: 742
		[Description("Text Field")]
		Text,
		// Token: 0x040002E7 RID: 743
		[Description("Meter")]
		Meter,
		// Token: 0x040002E8 RID: 744
		[Description("LED")]
		Led,
		/// <summary>
		/// Probe, Injector and Surface carry no Description, unlike their neighbours. Values are
		/// implicit (Probe 7, Injector 8, Surface 9), so inserting or reordering here renumbers
		/// ListBox (10) and every later member.
		/// </summary>
		Probe,
		Injector,
		Surface,
		// Token: 0x040002E9 RID: 745
		[Description("List Box")]
		ListBox,
		// Token: 0x040002EA RID: 746
		[Description("Combo Box")]
		ComboBox,
		/// <summary>
		/// Html has no Description and takes the implicit value 12, placing Image at 13.
		/// </summary>
		Html,
		// Token: 0x040002EB RID: 747
		[Description("Image")]
		Image,
		// Token: 0x040002EC RID: 748
		[Description("Media Display")]
		Media
	}
}
