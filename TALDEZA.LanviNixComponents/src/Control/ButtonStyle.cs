/*
 * Lists seven button behaviours, and only StateTrigger carries a Description, "State Trigger".
 */
using System.ComponentModel;

namespace TALDEZA.LanviNixComponents.Control
{
	public enum ButtonStyle
	{
		Toggle,
		Momentary,
		Trigger,
		On,
		Off,
		Custom,
		[Description("State Trigger")]
		StateTrigger
	}
}
