 namespace GUIEngine.WorkBench.ControlContainer
 {
	// specifies how the child windows are displayed on an Multiple documents interface (MDI) parent form.
	public enum MdiLayout
	{
		//each child window is cascaded 
		Cascade,

		// each child window is tiled in a horizontal direction
		TileHorizontal,

		// each child window is tiled in a vertical direction
		TileVertical,

		// all MDI child icons are arranged
		ArrangeIcons
	}
 }
