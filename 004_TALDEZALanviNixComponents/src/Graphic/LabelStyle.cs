using System.ComponentModel;

namespace TALDEZA.LanviNixComponents.Graphic
{
	// Token: 0x020008D1 RID: 2257
	public enum LabelStyle
	{
		// Token: 0x04000B82 RID: 2946
		[Description("Block")]
		Block,
		// Token: 0x04000B83 RID: 2947
		[Description("Header")]
		Header,
		// Token: 0x04000B84 RID: 2948
		[Description("Group Box")]
		GroupBox,
		// Token: 0x04000B85 RID: 2949
		MeterLabel,
		/// <summary>
		/// Image and Svg have no Description and take the implicit values 4 and 5, after MeterLabel
		/// at 3.
		/// </summary>
		Image,
		Svg
	}
}
