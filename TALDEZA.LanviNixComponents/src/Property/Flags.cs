/*
 * Lists four property flags as plain values 0 to 3, with None first.
 */
using System;

namespace TALDEZA.LanviNixComponents.Property
{
	public enum Flags
	{
		None,
		Advanced,
		Hidden,
		Disabled
	}
}
