 namespace GUIEngine.WorkBench.ControlContainer
 {
	// specifies mouse states
	public enum MouseButtons
	{
		// specifies the left mouse button was pressed
		Left = 0x00100000,

		// specifies no mouse state
		None = 0x00000000,

		// specifies the right mouse button was pressed
		Right = 0x00200000,

		// specifies the middle mouse button was pressed
		Middle = 0x00400000,

		// specifies the first x mouse button
		XButton1 = 0x00800000,

		// specifies the second x mouse button
		XButton2 = 0x01000000
	}
 }
