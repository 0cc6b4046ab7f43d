/*
 * Lists eight control value kinds, with None as 0 and the default.
 */
using System;

namespace TALDEZA.LanviNixComponents.Control
{
	public enum ControlType
	{
		None,
		Float,
		Boolean,
		Trigger,
		Integer,
		String,
		Enum,
		Status
	}
}
