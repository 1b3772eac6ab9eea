/*
 * Scroll event data with orientation, event type and old and new values; only NewValue is
 * settable.
 */
using System;

namespace GUIEngine.WorkBench.ControlEventArgs
{
	/// <summary>
	/// Summary description for GUIScrollEventArgs.
	/// </summary>
	public interface IScrollEventArgs : IEventArgs
	{
        GUIScrollOrientation ScrollOrientation { get;}

		GUIScrollEventType Type {get;}

		int NewValue {get; set;}

		int OldValue {get;}
	}
}
