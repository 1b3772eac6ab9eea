/*
 * Tree-view event data: the triggering action, the node as a plain object, its index and full
 * path.
 */
using System;

namespace GUIEngine.WorkBench.ControlEventArgs
{
	/// <summary>
	/// Summary description for GUITreeViewEventArgs.
	/// </summary>
	public interface ITreeViewEventArgs : IEventArgs
	{
        GUITreeViewAction Action {get;}

        object Node {get;}
        int Index { get; }
        string FullPath { get; }


    }
}
