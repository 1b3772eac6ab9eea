using System;


namespace GUIEngine.WorkBench.ControlContainer {
    /// <summary>
    /// Control item factory
    /// </summary>
    class ClControlItemFactory {
        /// <summary>Create new ControlItem and return it</summary>
        /// <param name="Name">Control name</param>
        /// <param name="Text">Control text</param>
        /// <param name="Context">Control context</param>
        /// <param name="Type">Control type</param>
        /// <returns>ControlItem created</returns>
        public virtual IControlItem CreateItem(string Name, string Text, string Context, Int16 Type)
        {
            switch ((CONSTANTS.CONTROLS)Type) {
                case CONSTANTS.CONTROLS.TreeView:
                    return new ClControlItem_TreeView(Name, Text, Context, Type);
                case CONSTANTS.CONTROLS.ListView:
                    return new ClControlItem_ListView(Name, Text, Context, Type);
                case CONSTANTS.CONTROLS.GroupBar:
                    return new ClControlItem_GroupBar(Name, Text, Context, Type);
                case CONSTANTS.CONTROLS.ImageList:
                    return new ClControlItem_ImageList(Name, Text, Context, Type);
                case CONSTANTS.CONTROLS.PropertyGrid:
                    return new ClControlItem_PropertyGrid(Name, Text, Context, Type);
                case CONSTANTS.CONTROLS.GenericItem:
                    return new ClControlItem_Generic(Name, Text, Context, Type);
                case CONSTANTS.CONTROLS.StatusStrip:
                    return new ClControlItem_StatusStrip(Name, Text, Context, Type);
				case CONSTANTS.CONTROLS.ScrollableGroupBar:
					return new ClControlItem_ScrollableGroupBar(Name, Text, Context, Type, true);
                default:
                object[] cstr = new object[]{ Name, Text, Context, Type};
                return ClExtendedControlBag.Instance.CreateControl(Type, cstr);
            }
        }

        /// <summary>Create new generic control item. It is not linked with a control</summary>
        /// <returns>Generic contron item created</returns>
        public static IControlItem_Generic CreateGenericItem()
        {
            return new ClControlItem_Generic();
        }
    }
}
