/*
 * Serializable list of VTS event kinds, in which ModelLoadedEvent takes the implicit value 0.
 */
using System;

namespace BriroVia.VTS.Request.Event
{
	[Serializable()]
	public enum Type {
		ModelLoadedEvent,
	}
}
