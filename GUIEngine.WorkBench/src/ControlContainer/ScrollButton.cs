 namespace GUIEngine.WorkBench.ControlContainer
 {
	// specifies the scroll buttons of a trackbar control
	public enum ScrollButton
	{
		// scrolls down the trackbar
		Down = 1,

		// scrolls left on the trackbar
		Left,

		// scrolls right on the trackbar
		Right,

		// scrolls up on the trackbar
		Up = 0,

		// minimum value of the enumeration
		Min = 0,

		// maximum value of the enumeration
		Max = 3,
	}
 }
