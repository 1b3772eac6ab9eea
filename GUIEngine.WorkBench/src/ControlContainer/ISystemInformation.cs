 using System.Drawing;


 namespace GUIEngine.WorkBench.ControlContainer
 {
	// provides information about the os version and configuration
	public interface ISystemInformation
	{
        // specifies amount of time (in ms) for ALT-TAB and window re-validation appearance 
        int ActiveWindowTrackingDelay {get;}

        // width & height of 3D borders specified by the user 
        ISize Border3DSize {get;}

        // specifies a multiplier for sizing the various borders 
        int BorderMultiplierFactor {get;}

        // width & height of window border, in pixels.  The width of the border is the thickness of the vertical borders and the height is the thickness of the horizontal borders.  See also FixedFrameBorderSize
        ISize BorderSize {get;}

        // width & height of windows caption buttons that appear in the upper right hand corner of windows, in pixels.  The width is the width of 1 button, and the height is the height of all the buttons.  See also SmallCaptionButtonSize
        ISize CaptionButtonSize {get;}

        // specifies the height of a window caption
        int CaptionHeight {get;}

        // the caret blink time specified by the user
        int CaretBlinkTime {get;}

		// the width of the caret, in pixels
		int CaretWidth {get;}

		// returns the name of the computer
		string ComputerName {get;}

        //  width & height of the cursor, in pixels 
        ISize CursorSize {get;}

		// true if Dbcs system is installed
		bool DbcsEnabled {get;}

		// true if debug operating system is installed
		bool DebugOS {get;}

        //  width & height of the rectangle used test for a double click, in pixels.  Avoids double clicking if the mouse moves too much
        ISize DoubleClickSize {get;}

		// the maximum tolerable time delay (in ms) between double clicks specified by the user
		int DoubleClickTime {get;}

		// True if windows are displayed with their contents if being dragged
		bool DragFullWindows {get;}

        // width & height of the rectangle used test for a drag, in pixels.  Avoids dragging if the mouse moves too much
        ISize DragSize {get;}

        // the border size for a window that cannot be sized, in pixels
        ISize FixedFrameBorderSize {get;}

		// the contrast value for ClearType smoothing
		int FontSmoothingContrast {get;}

		// the type of smoothing 
		int FontSmoothingType {get;}

        // the border size for a sizable window, in pixels.  See related SystemInformation.BorderSize
        ISize FrameBorderSize {get;}

		// true if a high contrast theme is active
		bool HighContrast {get;}

        // specifies thickness of a getHorizontal focus rectangle 
        int HorizontalFocusThickness {get;}    

        // thickness to the left/right of window used for hotspot for sizing
        int HorizontalResizeBorderThickness {get;}

        // the width of the arrow bitmap on a horizontal scroll bar, in pixels
        int HorizontalScrollBarArrowWidth {get;}

        // the height of a horizontal scroll bar, in pixels
        int HorizontalScrollBarHeight {get;}
        
        // the height of the thumb on a horizontal scroll bar in pixels
        int HorizontalScrollBarThumbWidth {get;}

        // specifies the width of the rectangle for horizontal icon spacing, in pixels 
        int IconHorizontalSpacing {get;}

        // width & height of an icon, in pixels 
        ISize IconSize {get;}

        //     width & height of an icon space, in pixels 
        ISize IconSpacingSize {get;}

        // specifies the height of the rectangle for vertical icon spacing, in pixels 
        int IconVerticalSpacing {get;}

		// true if ALT+TAB is enabled 
		bool IsActiveWindowTrackingEnabled {get;}

		// is the ComboBox animation feature enabled
		bool IsComboBoxAnimationEnabled {get;}

		// is the drop shadow effect enabled
		bool IsDropShadowEnabled {get;}

		// is the flat menu feature enabled
		bool IsFlatMenuEnabled {get;}

		// is font smothing enabled
		bool IsFontSmoothingEnabled {get;}

		// true if hot tracking is enabled
		bool IsHotTrackingEnabled {get;}

		// is the icon title wrapping feature enabled
		bool IsIconTitleWrappingEnabled {get;}

		// true if keyboard preferred over mouse
		bool IsKeyboardPreferred {get;}

		// true if list box smooth scrolling is enabled
		bool IsListBoxSmoothScrollingEnabled {get;}

		// tue if the menu animation feature in enabled
		bool IsMenuAnimationEnabled {get;}

		// is the menu fade effect enabled
		bool IsMenuFadeEnabled {get;}

		// is the window minimize and restore animation feature enabled
		bool IsMinimizeRestoreAnimationEnabled {get;}

		// is the selection fade effect  enabled
		bool IsSelectionFadeEnabled {get;}

		// whether the snap to default feature in dialogs is enabled
		bool IsSnapToDefaultEnabled {get;}

		// whether title bar colors are a gradient
		bool IsTitleBarGradientEnabled {get;}

		// is the tooltip animation feature enabled
		bool IsToolTipAnimationEnabled {get;}

        // the height of the Kanji window at the bottom of the screen, in pixels 
        int KanjiWindowHeight {get;}

		// how long after initial keystroke before autorepeat begins
		int KeyboardDelay {get;}

		// sepecifies the default autorepeat rate
		int KeyboardSpeed {get;}

        // the maximum window area for a full-screen window, in pixels 
        ISize MaxWindowTrackSize {get;}

		// true if menu access keys are underlined
		bool MenuAccessKeysUnderlined {get;}

		// the size of a button on a menu bar, in pixels 
		ISize MenuBarButtonSize {get;}

		// the size of a Multiple Document Interface (MDI) child window maximize, minimize, and close buttons, in pixels. Multidocument interface (MDI) is a graphical user interface in which multiple windows reside under a single parent window
		ISize MenuButtonSize {get;}

		// the size of the default menu check-mark image, in pixels
		ISize MenuCheckSize {get;}

		// the menu font.
		IFont MenuFont {get;}

		// the height of a menu item, in pixels 
		int MenuHeight {get;}

		// the time (in ms) to delay before drawing menu popup windows 
		int MenuShowDelay {get;}

		// true if mid-east language support is installed
		bool MidEastEnabled {get;}

        // the default size for a minimized title bar window: windows are minimized to their restored position and size. This size includes the window borders 
        ISize MinimizedWindowSize {get;}

        // specifies the minimum width and height of a rectangle centered on a minimized window, in pixels
        // Systems use the spacing to display a grid from which to choose the position of the minimized windows
        ISize MinimizedWindowSpacingSize {get;}

        // the default minimum size for a window, in pixels
        ISize MinimumWindowSize {get;}

        // the minimum tracking size for a window that has a thick frame or is minimized or maximized, in pixels
        ISize MinWindowTrackSize {get;}

        // the display monitors on a multimonitor system
        int MonitorCount {get;}

		// true if all monitors have samw display arrangement
		bool MonitorsSameDisplayFormat {get;}

		// specifies the number of buttons on the mouse
		int MouseButtons {get;}

		// true if mouse buttons are swapped
		bool MouseButtonsSwapped {get;}

        // width & height of the mouse drag rectangle, in pixels 
        ISize MouseHoverSize {get;}

		// specifies the time (in ms) to wait before a hover
		int MouseHoverTime {get;}

		// true if mouse hardware is installed
		bool MousePresent {get;}

		// specifies speed for mouse movement of cursor
		int MouseSpeed {get;}

		// true if mouse has a wheel
		bool MouseWheelPresent {get;}

		// the amount that a mouse wheel will scrolldelta
		int MouseWheelScrollDelta {get;}

		// the number of scroll lines per new wheel notch
		int MouseWheelScrollLines {get;}

		// true if system supports native mouse wheel input
		bool NativeMouseWheelSupport {get;}

		// true if Network security is present
		bool Network {get;}

		// true if this is the Tablet version of windows
		bool PenWindows {get;}

        // configuration width & height of the primary display monitor, in pixels 
        ISize PrimaryMonitorMaximizedWindowSize {get;}

        // screen primary display size 
		System.Drawing.Size PrimaryMonitorSize {get;}

		// are menus right aligned
		bool RightAlignedMenus {get;}

		// true if security is present
		bool Secure {get;}

		// are user interface elements audible
		bool ShowSounds {get;}

		// specifies thickness of a sizing border
		int SizingBorderWidth {get;}

		// width & height of windows small caption buttons that appear in the upper right hand corner of windows, in pixels.  The width is the width of 1 button, and the height is the height of all the buttons
		ISize SmallCaptionButtonSize {get;}

		// width & height of small icons, in pixels
		ISize SmallIconSize {get;}

		// true if this is in a terminal server environment
		bool TerminalServerSession {get;}

		// specifies size of tool window caption buttons
		ISize ToolWindowCaptionButtonSize {get;}

        // height of a window tool window caption, in pixels
        int ToolWindowCaptionHeight {get;}

		// true if the UI effects are enabled
		bool UIEffectsEnabled {get;}

		// the domain user name
		string UserDomainName {get;}

		// true if user is interactive
		bool UserInteractive {get;}

		// the user name
		string UserName {get;}

		// specifies thickness of a getVertical focus rectangle 
		int VerticalFocusThickness {get;}	

		// specifies top/bottom sizing window border thickness when user clicks a pixel directly
		int VerticalResizeBorderThickness {get;}

        // height of the arrow bitmap on a vertical scroll bar, in pixels 
        int VerticalScrollBarArrowHeight {get;}

        // height of the thumb on a vertical scroll bar, in pixels 
        int VerticalScrollBarThumbHeight {get;}

        // width of vertical scroll bar, in pixels 
        int VerticalScrollBarWidth {get;}

		// size & location of virtual desktop in pixels
		IRectangle VirtualScreen {get;}

		// size and location of workspace in pixels
		IRectangle WorkingArea {get;}
    }
 }
