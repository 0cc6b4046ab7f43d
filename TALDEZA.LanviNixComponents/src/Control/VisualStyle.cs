/*
 * Lists fifteen visual styles numbered 0 to 14, and ten of them carry a Description giving a
 * display name.
 */
using System.ComponentModel;

namespace TALDEZA.LanviNixComponents.Control
{
	public enum VisualStyle
	{
		None,
		[Description("Fader")]
		Fader,
		[Description("Knob")]
		Knob,
		[Description("Button")]
		Button,
		/// <summary>
		/// The description, "Text Field", differs from the member name Text.
		/// </summary>
		[Description("Text Field")]
		Text,
		[Description("Meter")]
		Meter,
		[Description("LED")]
		Led,
		Probe,
		Injector,
		Surface,
		[Description("List Box")]
		ListBox,
		[Description("Combo Box")]
		ComboBox,
		Html,
		[Description("Image")]
		Image,
		[Description("Media Display")]
		Media
	}
}
