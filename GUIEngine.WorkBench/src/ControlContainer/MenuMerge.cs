 namespace GUIEngine.WorkBench.ControlContainer
 {
  // this enumeration is used to control how two menus merge.

    public enum MenuMerge
	{
		// the item is added to the current menu.
		// this is the default
		Add,

		//the item replaces the current item in the current menu
		Replace,

		// the items sub-items are merged with th current items sub-items
		MergeItems,

		// the item is removed from the merged menu
		Remove,
	}
 }
