namespace GUIEngine.WorkBench.ControlContainer
{
    public interface ICursors
    {
        //
        // Summary:
        //     Gets the custom cursor associated with the System.Windows.Forms.Cursors.AppStarting
        //     enumeration.
        //
        // Returns:
        //     The System.Windows.Forms.Cursor that represents a standard arrow pointer with
        //     an hourglass next to it. This pointer is commonly used to indicate that an
        //     application is initializing.
        ICursor AppStarting { get; }
        //
        // Summary:
        //     Gets the custom cursor for a standard arrow pointer.
        //
        // Returns:
        //     A System.Windows.Forms.Cursor that represents a standard arrow pointer.
        ICursor Arrow { get; }
        //
        // Summary:
        //     Gets the custom cursor for a cross with fine lines.
        //
        // Returns:
        //     A System.Windows.Forms.Cursor that represents a cross with fine lines. This
        //     pointer is commonly used to indicate picture development mode or some other
        //     precision condition.
        ICursor Cross { get; }
        //
        // Summary:
        //     Gets the custom cursor for the default pointer.
        //
        // Returns:
        //     A System.Windows.Forms.Cursor that represents the default pointer.
        ICursor Default { get; }
        //
        // Summary:
        //     Gets the custom cursor for a pointing hand.
        //
        // Returns:
        //     A System.Windows.Forms.Cursor that represents a pointing hand, which is often
        //     used to click web links.
        ICursor Hand { get; }
        //
        // Summary:
        //     Gets the custom cursor for help.
        //
        // Returns:
        //     A System.Windows.Forms.Cursor that represents a standard arrow with a question
        //     mark attached, which is often used for a context-sensitive help mode.
        ICursor Help { get; }
        //
        // Summary:
        //     Gets the custom cursor for a horizontal splitter bar.
        //
        // Returns:
        //     A System.Windows.Forms.Cursor that represents a horizontal splitter bar, which
        //     indicates that a user can move a divider bar horizontally.
        ICursor HSplit { get; }
        //
        // Summary:
        //     Gets the custom cursor used for editing text.
        //
        // Returns:
        //     A System.Windows.Forms.Cursor that represents an I-beam, which is used to show
        //     where the mouse pointer will edit or insert text.
        ICursor IBeam { get; }
        //
        // Summary:
        //     Gets the custom cursor for a symbol that indicates an invalid choice.
        //
        // Returns:
        //     A System.Windows.Forms.Cursor that represents a symbol indicating that the pointer
        //     points to an invalid or undesirable location, that a drag-and-drop operation
        //     cannot yield a valid result, or that drag-and-drop cannot operate in the current
        //     location.
        ICursor No { get; }
        //
        // Summary:
        //     Gets the custom cursor for the NoMove2D cursor.
        //
        // Returns:
        //     A System.Windows.Forms.Cursor that hows that an object cannot be moved.
        ICursor NoMove2D { get; }
        //
        // Summary:
        //     Gets the custom cursor for the NoMoveHoriz cursor.
        //
        // Returns:
        //     A System.Windows.Forms.Cursor that shows that an object cannot be moved.
        ICursor NoMoveHoriz { get; }
        //
        // Summary:
        //     Gets the custom cursor for the NoMoveVert cursor.
        //
        // Returns:
        //     A System.Windows.Forms.Cursor that represents a symbol showing that an object
        //     cannot be moved.
        ICursor NoMoveVert { get; }
        //
        // Summary:
        //     Gets the custom cursor for an eastward pan.
        //
        // Returns:
        //     A System.Windows.Forms.Cursor that represents a symbol used when the user starts
        //     scrolling to the east of a window.
        ICursor PanEast { get; }
        //
        // Summary:
        //     Gets the custom cursor for a northeast pan.
        //
        // Returns:
        //     A System.Windows.Forms.Cursor that represents a symbol used when the user starts
        //     scrolling to the northeast of a window.
        ICursor PanNE { get; }
        //
        // Summary:
        //     Gets the custom cursor for a northward pan.
        //
        // Returns:
        //     A System.Windows.Forms.Cursor that represents a symbol used when the user starts
        //     scrolling to the north of a window.
        ICursor PanNorth { get; }
        //
        // Summary:
        //     Gets the custom cursor for a northwestward pan.
        //
        // Returns:
        //     A System.Windows.Forms.Cursor that represents a symbol used when the user starts
        //     scrolling to the northwest of a window.
        ICursor PanNW { get; }
        //
        // Summary:
        //     Gets the custom cursor for a southeastward pan.
        //
        // Returns:
        //     A System.Windows.Forms.Cursor that represents a symbol used when the user starts
        //     scrolling to the south of a window.
        ICursor PanSE { get; }
        //
        // Summary:
        //     Gets the custom cursor for a southward pan.
        //
        // Returns:
        //     A System.Windows.Forms.Cursor that represents a symbol used when the user starts
        //     scrolling to the south of a window.
        ICursor PanSouth { get; }
        //
        // Summary:
        //     Gets the custom cursor for a southwestward pan.
        //
        // Returns:
        //     A System.Windows.Forms.Cursor that represents a symbol used when the user starts
        //     scrolling to the southwest of a window.
        ICursor PanSW { get; }
        //
        // Summary:
        //     Gets the custom cursor for a westward pan.
        //
        // Returns:
        //     A System.Windows.Forms.Cursor that represents a symbol used when the user starts
        //     scrolling to the west of a window.
        ICursor PanWest { get; }
        //
        // Summary:
        //     Gets the custom cursor for a four-pointed arrow pointing north, south, east,
        //     and west.
        //
        // Returns:
        //     A System.Windows.Forms.Cursor that represents a four-pointed arrow pointing
        //     north, south, east, and west, which is typically used to indicate that something
        //     can be moved in any direction.
        ICursor SizeAll { get; }
        //
        // Summary:
        //     Gets the custom cursor for a double-pointed arrow pointing northeast and southwest.
        //
        // Returns:
        //     A System.Windows.Forms.Cursor that represents a double-pointed arrow pointing
        //     northeast and southwest, which is typically used for a diagonal resizing operation.
        ICursor SizeNESW { get; }
        //
        // Summary:
        //     Gets the custom cursor for a double-pointed arrow pointing north and south.
        //
        // Returns:
        //     A System.Windows.Forms.Cursor that represents a double-pointed arrow pointing
        //     north and south, which is typically used to indicate that something can be resized
        //     vertically.
        ICursor SizeNS { get; }
        //
        // Summary:
        //     Gets the custom cursor for a double-pointed arrow pointing northwest and southeast.
        //
        // Returns:
        //     A System.Windows.Forms.Cursor that represents a double-pointed arrow pointing
        //     northwest and southeast, which is typically used for a diagonal resizing operation.
        ICursor SizeNWSE { get; }
        //
        // Summary:
        //     Gets the custom cursor for a double-pointed arrow pointing west and east.
        //
        // Returns:
        //     A System.Windows.Forms.Cursor that represents a double-pointed arrow pointing
        //     west and east, which is typically used to indicate that something can be resized
        //     horizontally.
        ICursor SizeWE { get; }
        //
        // Summary:
        //     Returns a string representation for this System.Windows.Forms.Cursors.

        string ToString();
        //
        // Summary:
        //     Gets the custom cursor for a standard arrow pointing north.
        //
        // Returns:
        //     A System.Windows.Forms.Cursor that represents a standard arrow pointing north,
        //     which is often used to represent the leader position when cycling through an
        //     object with the Tab key.
        ICursor UpArrow { get; }
        //
        // Summary:
        //     Gets the custom cursor for a vertical splitter bar.
        //
        // Returns:
        //     A System.Windows.Forms.Cursor that represents a vertical splitter bar, which
        //     indicates that a user can move a divider bar vertically.
        ICursor VSplit { get; }
        //
        // Summary:
        //     Gets the custom cursor for an hourglass.
        //
        // Returns:
        //     A System.Windows.Forms.Cursor that represents an hourglass; this pointer commonly
        //     indicates a process that is running and that the user should wait.
        ICursor WaitCursor { get; }
    }
}
