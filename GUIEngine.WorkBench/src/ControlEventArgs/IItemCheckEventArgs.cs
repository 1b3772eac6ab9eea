using System;

namespace GUIEngine.WorkBench.ControlEventArgs
{
	/// <summary>
	/// Summary description for GUIItemCheckEventArgs.
	/// </summary>
	public interface IItemCheckEventArgs : IEventArgs
	{
		int Index {get;}
		GUICheckState CurrentValue {get;}
		GUICheckState NewValue {get;}
	}
}
