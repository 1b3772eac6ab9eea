 namespace GUIEngine.WorkBench.ControlContainer
 {
	/*
	// specifies the selection mode of a ListBox.
	*/
	public enum SelectionMode {
		// no item can be selected 
		None,

		// only one item can be selected at a time
		One ,

		// multiple items can be selected. clicking an item or pressing down arrowkey selects an item and deselect any previously selected item
		MultiSimple,

		// multiple items can be selected , holding down shift key and clicking an item or moving with the arrow keys selects all items between
		// the selection anchor and choosen Item.
		MultiExtended,
	}
 }
