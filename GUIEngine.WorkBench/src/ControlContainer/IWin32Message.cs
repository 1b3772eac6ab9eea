 using System;

 namespace GUIEngine.WorkBench.ControlContainer
 {
	// encapsulates a window's management information
	public interface IWin32Message
	{
		// return the lparam structure is a specified class
		object GetLParam(Type cls);

        // return boolean true if message same as input message
        bool Compare(IWin32Message message);

		// gets or sets the window handle
		IntPtr HWnd {get; set;}

		// gets or sets the low-order 32 bits of the LParam field
		IntPtr LParam {get; set;}

		// gets or sets the windows message
		int Msg {get; set;}

		// gets or sets the value returned to Windows in response to handling the message
		IntPtr Result {get; set;}

		// gets or sets the windows message Wparam field
		IntPtr WParam   {get; set;}
	}
 }
