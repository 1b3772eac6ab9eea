 namespace GUIEngine.WorkBench.ControlContainer
 {
	/*
	// specifies how to join consecutive line or curve segments in a GraphicsPath object that contains also other segments.
	*/
	public enum LineJoin
	{
		Miter,

		Bevel,

		Round,

		MiterClipped
	}
 }
