/*
 * Lists six label styles, and only Block, Header and GroupBox carry display Descriptions.
 */
using System.ComponentModel;

namespace TALDEZA.LanviNixComponents.Graphic
{
	public enum LabelStyle
	{
		[Description("Block")]
		Block,
		[Description("Header")]
		Header,
		[Description("Group Box")]
		GroupBox,
		MeterLabel,
		Image,
		Svg
	}
}
