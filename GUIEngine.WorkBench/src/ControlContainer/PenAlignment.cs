 namespace GUIEngine.WorkBench.ControlContainer
 {
	/*
	// specifies the alignment of a Pen in relation to the stroke being drawn.
	*/
	public enum PenAlignment
	{
		// align the stroke in the center of the ideal outline
		Center,

		// align the stroke on the inside of the steals outline
		Inset,

		// align the stroke on the outsdide of the steals outline
		Outset,

		// align the stroke on the left of the steals outline
		Left,

		// align the stroke on the right of the steals outline
		Right
	}
 }
