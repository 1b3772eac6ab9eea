using System;

namespace GUIEngine.WorkBench.ControlEventArgs
{
	/// <summary>
	/// Summary description for GUIQueryContinueDragEventArgs.
	/// </summary>
	public interface IQueryContinueDragEventArgs : IEventArgs
	{
		int KeyState {get;}

		bool EscapePressed {get;}
		      
        GUIDragAction Action { get; set; }
	}
}
