/*
 * Key flags whose members are distinct powers of two, so they combine with OR.
 */
using System;

namespace BriroVia.ProcessOperator
{
	[Flags]
	public enum OptionalKeys {
		None = 1 << 0,
		Shift = 1 << 1,
		Ctrl = 1 << 2,
		Alt = 1 << 3,
	}
}
