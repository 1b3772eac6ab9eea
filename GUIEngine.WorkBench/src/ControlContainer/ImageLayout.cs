 namespace GUIEngine.WorkBench.ControlContainer
 {
	// specifies how a Picture should be laid out in the containing Control.
	public enum ImageLayout
	{
		// aligns the top left corner of the dependentReference bounding box with something
		None,

		// creates multiple copies of a bitmap , starting from the top left corner of the control
		Tile,

		// centers th bitmap in the control
		Center,

		// stretches the bitmap to fit the control wxcactly
		Stretch,

		// enlarges ro shrinks the bitmap in its entirety
		Zoom
	}
 }
