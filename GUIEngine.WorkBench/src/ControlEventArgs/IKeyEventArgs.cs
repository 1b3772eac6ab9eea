/*
 * Key event data with modifier flags, key code and key value; Handled is the only settable member.
 */
namespace GUIEngine.WorkBench.ControlEventArgs
{
	/// <summary>
	/// Summary description for GUIKeyEventArgs.
	/// </summary>
	public interface IKeyEventArgs : IEventArgs
	{
        bool Alt {get;}
        bool Control {get;}
        bool Shift {get;}
        bool Handled {get; set;}
        GUIEngine.WorkBench.ControlContainer.Keys KeyCode {get;}
        int KeyValue {get;}
        object Modifiers {get;}
	}
}
