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
            switch (Type) {
                case 1:
                    return new ClControlItem_TreeView(Name, Text, Context, Type);
                case 2:
                    return new ClControlItem_ListView(Name, Text, Context, Type);
                case 3:
                    return new ClControlItem_GroupBar(Name, Text, Context, Type);
                case 4:
                    return new ClControlItem_ImageList(Name, Text, Context, Type);
                case 5:
                    return new ClControlItem_PropertyGrid(Name, Text, Context, Type);
                case 9:
                    return new ClControlItem_Generic(Name, Text, Context, Type);
                case 11:
                    return new ClControlItem_StatusStrip(Name, Text, Context, Type);
				case 14:
					return new ClControlItem_ScrollableGroupBar(Name, Text, Context, Type, true);
                default:
                object[] cstr = new object[]{ Name, Text, Context, Type};
                IControlItem ctrl = ClExtendedControlBag.Instance.CreateControl(Type, cstr);
                return ctrl;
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
