 namespace GUIEngine.WorkBench.ControlContainer
 {
	/*
	// specifies the type of fill a Pen draws
	*/
	public enum PenType
	{
		// specifies a solid color fill
		SolidColor,

		// specifies a hatched fill
		HatchFill,

		// specifies a bitmap texture fill
		TextureFill,

		// specifies a path gradient fill
		PathGradient,

		// specifies a linear gradient fill
		LinearGradient
	}
 }
