/*
 * Bit flags for key modifiers that combine with bitwise OR, so Shift | Control gives 3.
 */
using System;

namespace BriroVia.OBSWS5.Keys
{
	[Flags]
	public enum KeyModifiers
	{
		None = 0,
		Shift = 1 << 0,
		Control = 1 << 1,
		Alt = 1 << 2,
		Command = 1 << 3,
	}
}
