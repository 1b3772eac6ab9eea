using System;

namespace GUIEngine.WorkBench.ControlEventArgs
{
    /// <summary>
    /// GUICheckState
    /// </summary>
    public enum GUICheckState
    {
        /// <summary>
        /// Inderterminate
        /// </summary>
        Indeterminate = 0,
        /// <summary>
        /// Items are checked.
        /// </summary>
        Checked = 1,
        /// <summary>
        /// Items are unchecked.
        /// </summary>
        Unchecked = 2,                
    }

    /// <summary>
    /// GUIDragAction
    /// </summary>
    public enum GUIDragAction
    {
        /// <summary>
        /// Action
        /// </summary>
        Continue = 0,
        /// <summary>
        /// Action
        /// </summary>
        Drop = 1,
        /// <summary>
        /// Action
        /// </summary>
        Cancel = 2,
    }

    /// <summary>
    /// GUIDragDropEffects
    /// </summary>
    public enum GUIDragDropEffects
    {
        /// <summary>
        /// The drop target does not accept the data.
        /// </summary>
        None = 0,
        /// <summary>
        /// The data from the drag source is copied to the drop target.
        /// </summary>
        Copy = 1,
        /// <summary>
        /// The data from the drag source is moved to the drop target.
        /// </summary>
        Move = 2,
        /// <summary>
        /// The data from the drag source is linked to the drop target.
        /// </summary>
        Link = 4,
        /// <summary>
        /// Scrolling is about to start or is currently occurring in the drop target.
        /// </summary>
        Scroll = -2147483648,
        /// <summary>
        /// All.
        /// </summary>
        All = (Scroll | (Copy | Move)),
    }

    /// <summary>
    /// GUIMouseButtons
    /// </summary>
    public enum GUIMouseButtons
    {
        /// <summary>
        /// No mouse button was pressed.
        /// </summary>
        None = 0,
        /// <summary>
        /// The left mouse button was pressed.
        /// </summary>
        Left = 1,
        /// <summary>
        /// The middle mouse button was pressed.
        /// </summary>
        Middle = 2,
        /// <summary>
        /// The right mouse button was pressed.
        /// </summary>
        Right = 3,
        /// <summary>
        /// The first XButton (typically found on the mouse to the left of the scroll wheel) was pressed.
        /// </summary>
        XButton1 = 4,
        /// <summary>
        /// The second XButton (typically found on the mouse to the right of the scroll wheel) was pressed.
        /// </summary>
        XButton2 = 5,
    }

    /// <summary>
    /// GUIScrollOrientation
    /// </summary>
    public enum GUIScrollOrientation
    {
        /// <summary>
        /// Horizontal
        /// </summary>
        HorizontalScroll = 0,
        /// <summary>
        /// Vertical
        /// </summary>
        VerticalScroll = 1,
        Horizontal = HorizontalScroll, Vertical = VerticalScroll,
    }

    /// <summary>
    /// GUITreeViewAction
    /// </summary>
    public enum GUITreeViewAction
    {
        /// <summary>
        /// Unknown
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// ByKeyboard
        /// </summary>
        ByKeyboard = 1,
        /// <summary>
        /// ByMouse
        /// </summary>
        ByMouse = 2,
        /// <summary>
        /// Collapse
        /// </summary>
        Collapse = 3,
        /// <summary>
        /// Expand
        /// </summary>
        Expand = 4,
    }
}
