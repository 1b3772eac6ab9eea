/*
 * Reports operating-system settings and metrics through the ISystemInformation interface by
 * reading the static System.Windows.Forms.SystemInformation class. The class has no fields, so
 * each getter queries the value at call time, and a change in system settings shows on the next
 * read. Numbers, flags and strings pass through unchanged. Sizes, rectangles and the menu font are
 * wrapped in new ClSize, ClRectangle or ClFont objects on each call, while PrimaryMonitorSize
 * returns a plain System.Drawing.Size. All members are read-only and need no setup beyond
 * constructing the object.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
    using System.Windows.Forms;
    using System.Drawing;

    using GUIEngine.WorkBench;
    /// <summary>
    /// The ClSystemInformation class.
    /// </summary>
    /// <seealso cref="GUIEngine.WorkBench.ISystemInformation"/>
    public class ClSystemInformation : ISystemInformation
    {
        /// <summary>
        /// There is nothing to initialise. Instances are interchangeable because all data comes
        /// from the static source, so creating several costs nothing extra in state.
        /// </summary>
        public ClSystemInformation()
        {
        }

        /// <summary>
        /// True when windows are redrawn continuously while being dragged rather than shown as an
        /// outline. The value is read fresh from the system each time.
        /// </summary>
        public bool DragFullWindows
        {
            get
            {
                return System.Windows.Forms.SystemInformation.DragFullWindows;
            }
        }

        public bool HighContrast
        {
            get
            {
                return System.Windows.Forms.SystemInformation.HighContrast;
            }
        }

        /// <summary>
        /// Number of lines one wheel notch scrolls, and it pairs with MouseWheelScrollDelta. For
        /// example, a delta of 240 at 120 per notch is two notches, and at 3 lines per notch that
        /// is 6 lines.
        /// </summary>
        public int MouseWheelScrollLines
        {
            get
            {
                return System.Windows.Forms.SystemInformation.MouseWheelScrollLines;
            }
        }

        /// <summary>
        /// Unlike the other size members, this returns the System.Drawing.Size struct itself rather
        /// than an ISize wrapper. Callers therefore get a value copy and take a direct dependency
        /// on System.Drawing.
        /// </summary>
        public System.Drawing.Size PrimaryMonitorSize
        {
            get
            {
                return System.Windows.Forms.SystemInformation.PrimaryMonitorSize;
            }
        }

        /// <summary>
        /// Width in pixels of a vertical scroll bar. Together with HorizontalScrollBarHeight it
        /// gives the space scroll bars take from a client area.
        /// </summary>
        public int VerticalScrollBarWidth
        {
            get
            {
                return System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
            }
        }

        public int HorizontalScrollBarHeight
        {
            get
            {
                return System.Windows.Forms.SystemInformation.HorizontalScrollBarHeight;
            }
        }

        public int CaptionHeight
        {
            get
            {
                return System.Windows.Forms.SystemInformation.CaptionHeight;
            }
        }

        /// <summary>
        /// Each read wraps the current value in a fresh ClSize. Size is a struct and is copied into
        /// the wrapper, so the result is a snapshot that does not follow later system changes.
        /// </summary>
        public ISize BorderSize
        {
            get
            {
                return new ClSize(System.Windows.Forms.SystemInformation.BorderSize);
            }
        }

        public ISize FixedFrameBorderSize
        {
            get
            {
                return new ClSize(System.Windows.Forms.SystemInformation.FixedFrameBorderSize);
            }
        }

        /// <summary>
        /// Thumb size of a vertical scroll bar, passed through as an int;
        /// HorizontalScrollBarThumbWidth below is its horizontal counterpart.
        /// </summary>
        public int VerticalScrollBarThumbHeight
        {
            get
            {
                return System.Windows.Forms.SystemInformation.VerticalScrollBarThumbHeight;
            }
        }

        public int HorizontalScrollBarThumbWidth
        {
            get
            {
                return System.Windows.Forms.SystemInformation.HorizontalScrollBarThumbWidth;
            }
        }

        /// <summary>
        /// Size of a standard icon, while SmallIconSize further down gives the small variant. Both
        /// are wrapped in a new ClSize per read.
        /// </summary>
        public ISize IconSize
        {
            get
            {
                return new ClSize(System.Windows.Forms.SystemInformation.IconSize);
            }
        }

        public ISize CursorSize
        {
            get
            {
                return new ClSize(System.Windows.Forms.SystemInformation.CursorSize);
            }
        }

        /// <summary>
        /// Wraps the font reported for menus in a new ClFont on every read. Nothing in this class
        /// caches or disposes it.
        /// </summary>
        public IFont MenuFont
        {
            get
            {
                return new ClFont(System.Windows.Forms.SystemInformation.MenuFont);
            }
        }

        public int MenuHeight
        {
            get
            {
                return System.Windows.Forms.SystemInformation.MenuHeight;
            }
        }

        /// <summary>
        /// Primary screen area minus the taskbar and docked toolbars, wrapped in a new ClRectangle.
        /// VirtualScreen, by contrast, spans all monitors.
        /// </summary>
        public IRectangle WorkingArea
        {
            get
            {
                return new ClRectangle(System.Windows.Forms.SystemInformation.WorkingArea);
            }
        }

        public int KanjiWindowHeight
        {
            get
            {
                return System.Windows.Forms.SystemInformation.KanjiWindowHeight;
            }
        }

        /// <summary>
        /// Boolean flags such as this one are returned exactly as WinForms reports them, with no
        /// wrapping or translation.
        /// </summary>
        public bool MousePresent
        {
            get
            {
                return System.Windows.Forms.SystemInformation.MousePresent;
            }
        }

        public int VerticalScrollBarArrowHeight
        {
            get
            {
                return System.Windows.Forms.SystemInformation.VerticalScrollBarArrowHeight;
            }
        }

        public int HorizontalScrollBarArrowWidth
        {
            get
            {
                return System.Windows.Forms.SystemInformation.HorizontalScrollBarArrowWidth;
            }
        }

        public bool DebugOS
        {
            get
            {
                return System.Windows.Forms.SystemInformation.DebugOS;
            }
        }

        /// <summary>
        /// True when the primary and secondary mouse buttons are swapped, as in a left-handed
        /// setup.
        /// </summary>
        public bool MouseButtonsSwapped
        {
            get
            {
                return System.Windows.Forms.SystemInformation.MouseButtonsSwapped;
            }
        }

        public ISize MinimumWindowSize
        {
            get
            {
                return new ClSize(System.Windows.Forms.SystemInformation.MinimumWindowSize);
            }
        }

        public ISize CaptionButtonSize
        {
            get
            {
                return new ClSize(System.Windows.Forms.SystemInformation.CaptionButtonSize);
            }
        }

        public ISize FrameBorderSize
        {
            get
            {
                return new ClSize(System.Windows.Forms.SystemInformation.FrameBorderSize);
            }
        }

        /// <summary>
        /// Smallest size a user can drag a window to. Together with MaxWindowTrackSize it bounds
        /// manual resizing.
        /// </summary>
        public ISize MinWindowTrackSize
        {
            get
            {
                return new ClSize(System.Windows.Forms.SystemInformation.MinWindowTrackSize);
            }
        }

        /// <summary>
        /// Area around the first click within which a second click still counts as a double-click.
        /// It works together with DoubleClickTime.
        /// </summary>
        public ISize DoubleClickSize
        {
            get
            {
                return new ClSize(System.Windows.Forms.SystemInformation.DoubleClickSize);
            }
        }

        /// <summary>
        /// Maximum milliseconds allowed between two clicks for a double-click. For example, at 500,
        /// clicks 400 ms apart qualify and clicks 600 ms apart do not.
        /// </summary>
        public int DoubleClickTime
        {
            get
            {
                return System.Windows.Forms.SystemInformation.DoubleClickTime;
            }
        }

        public ISize IconSpacingSize
        {
            get
            {
                return new ClSize(System.Windows.Forms.SystemInformation.IconSpacingSize);
            }
        }

        public bool RightAlignedMenus
        {
            get
            {
                return System.Windows.Forms.SystemInformation.RightAlignedMenus;
            }
        }

        public bool PenWindows
        {
            get
            {
                return System.Windows.Forms.SystemInformation.PenWindows;
            }
        }

        public bool DbcsEnabled
        {
            get
            {
                return System.Windows.Forms.SystemInformation.DbcsEnabled;
            }
        }

        /// <summary>
        /// Returns the number of mouse buttons as an int. Despite the shared name, it is not a
        /// System.Windows.Forms.MouseButtons flag value.
        /// </summary>
        public int MouseButtons
        {
            get
            {
                return System.Windows.Forms.SystemInformation.MouseButtons;
            }
        }

        public bool Secure
        {
            get
            {
                return System.Windows.Forms.SystemInformation.Secure;
            }
        }

        /// <summary>
        /// Three-dimensional border dimensions, wrapped like the other sizes. The neighbouring
        /// BorderSize gives the flat variant.
        /// </summary>
        public ISize Border3DSize
        {
            get
            {
                return new ClSize(System.Windows.Forms.SystemInformation.Border3DSize);
            }
        }

        public ISize MinimizedWindowSpacingSize
        {
            get
            {
                return new ClSize(System.Windows.Forms.SystemInformation.MinimizedWindowSpacingSize);
            }
        }

        public ISize SmallIconSize
        {
            get
            {
                return new ClSize(System.Windows.Forms.SystemInformation.SmallIconSize);
            }
        }

        public int ToolWindowCaptionHeight
        {
            get
            {
                return System.Windows.Forms.SystemInformation.ToolWindowCaptionHeight;
            }
        }

        public ISize ToolWindowCaptionButtonSize
        {
            get
            {
                return new ClSize(System.Windows.Forms.SystemInformation.ToolWindowCaptionButtonSize);
            }
        }

        public ISize MenuButtonSize
        {
            get
            {
                return new ClSize(System.Windows.Forms.SystemInformation.MenuButtonSize);
            }
        }

        public ISize MinimizedWindowSize
        {
            get
            {
                return new ClSize(System.Windows.Forms.SystemInformation.MinimizedWindowSize);
            }
        }

        /// <summary>
        /// Largest size a window can be dragged to, and the upper counterpart of
        /// MinWindowTrackSize.
        /// </summary>
        public ISize MaxWindowTrackSize
        {
            get
            {
                return new ClSize(System.Windows.Forms.SystemInformation.MaxWindowTrackSize);
            }
        }

        /// <summary>
        /// Default size of a maximized window on the primary monitor, as opposed to
        /// PrimaryMonitorSize, which is the whole display.
        /// </summary>
        public ISize PrimaryMonitorMaximizedWindowSize
        {
            get
            {
                return new ClSize(System.Windows.Forms.SystemInformation.PrimaryMonitorMaximizedWindowSize);
            }
        }

        public bool Network
        {
            get
            {
                return System.Windows.Forms.SystemInformation.Network;
            }
        }

        /// <summary>
        /// True in a remote desktop session. Like every other flag here, it is read again on each
        /// access.
        /// </summary>
        public bool TerminalServerSession
        {
            get
            {
                return System.Windows.Forms.SystemInformation.TerminalServerSession;
            }
        }

        /// <summary>
        /// Area centred on the mouse-down point that the pointer must leave before a drag operation
        /// starts.
        /// </summary>
        public ISize DragSize
        {
            get
            {
                return new ClSize(System.Windows.Forms.SystemInformation.DragSize);
            }
        }

        public bool ShowSounds
        {
            get
            {
                return System.Windows.Forms.SystemInformation.ShowSounds;
            }
        }

        public ISize MenuCheckSize
        {
            get
            {
                return new ClSize(System.Windows.Forms.SystemInformation.MenuCheckSize);
            }
        }

        public bool MidEastEnabled
        {
            get
            {
                return System.Windows.Forms.SystemInformation.MidEastEnabled;
            }
        }

        public bool NativeMouseWheelSupport
        {
            get
            {
                return System.Windows.Forms.SystemInformation.NativeMouseWheelSupport;
            }
        }

        public bool MouseWheelPresent
        {
            get
            {
                return System.Windows.Forms.SystemInformation.MouseWheelPresent;
            }
        }

        /// <summary>
        /// Bounds of the desktop across every monitor, wrapped in a new ClRectangle. Its X and Y
        /// can be negative when a monitor sits to the left of or above the primary one.
        /// </summary>
        public IRectangle VirtualScreen
        {
            get
            {
                return new ClRectangle(System.Windows.Forms.SystemInformation.VirtualScreen);
            }
        }

        /// <summary>
        /// Count of display monitors at the time of the call. Because nothing is cached, it
        /// reflects monitors added or removed since the last read.
        /// </summary>
        public int MonitorCount
        {
            get
            {
                return System.Windows.Forms.SystemInformation.MonitorCount;
            }
        }

        public bool MonitorsSameDisplayFormat
        {
            get
            {
                return System.Windows.Forms.SystemInformation.MonitorsSameDisplayFormat;
            }
        }

        /// <summary>
        /// Like UserDomainName and UserName, this string comes from the environment on each read
        /// and is returned as is, with no wrapper.
        /// </summary>
        public string ComputerName
        {
            get
            {
                return System.Windows.Forms.SystemInformation.ComputerName;
            }
        }

        public string UserDomainName
        {
            get
            {
                return System.Windows.Forms.SystemInformation.UserDomainName;
            }
        }

        public bool UserInteractive
        {
            get
            {
                return System.Windows.Forms.SystemInformation.UserInteractive;
            }
        }

        public string UserName
        {
            get
            {
                return System.Windows.Forms.SystemInformation.UserName;
            }
        }

        /// <summary>
        /// Each Is...Enabled flag below passes through one separate system setting. None of them is
        /// derived from another in this class.
        /// </summary>
        public bool IsDropShadowEnabled
        {
            get
            {
                return System.Windows.Forms.SystemInformation.IsDropShadowEnabled;
            }
        }

        public bool IsFlatMenuEnabled
        {
            get
            {
                return System.Windows.Forms.SystemInformation.IsFlatMenuEnabled;
            }
        }

        public bool IsFontSmoothingEnabled
        {
            get
            {
                return System.Windows.Forms.SystemInformation.IsFontSmoothingEnabled;
            }
        }

        /// <summary>
        /// Returned as the raw int that WinForms reports. The same holds for FontSmoothingType:
        /// neither is translated to an enum here.
        /// </summary>
        public int FontSmoothingContrast
        {
            get
            {
                return System.Windows.Forms.SystemInformation.FontSmoothingContrast;
            }
        }

        public int FontSmoothingType
        {
            get
            {
                return System.Windows.Forms.SystemInformation.FontSmoothingType;
            }
        }

        public int IconHorizontalSpacing
        {
            get
            {
                return System.Windows.Forms.SystemInformation.IconHorizontalSpacing;
            }
        }

        public int IconVerticalSpacing
        {
            get
            {
                return System.Windows.Forms.SystemInformation.IconVerticalSpacing;
            }
        }

        public bool IsIconTitleWrappingEnabled
        {
            get
            {
                return System.Windows.Forms.SystemInformation.IsIconTitleWrappingEnabled;
            }
        }

        public bool MenuAccessKeysUnderlined
        {
            get
            {
                return System.Windows.Forms.SystemInformation.MenuAccessKeysUnderlined;
            }
        }

        /// <summary>
        /// Raw repeat-delay setting from 0 to 3, where a higher value means a longer pause before a
        /// held key starts repeating.
        /// </summary>
        public int KeyboardDelay
        {
            get
            {
                return System.Windows.Forms.SystemInformation.KeyboardDelay;
            }
        }

        public bool IsKeyboardPreferred
        {
            get
            {
                return System.Windows.Forms.SystemInformation.IsKeyboardPreferred;
            }
        }

        /// <summary>
        /// Raw repeat-rate setting from 0 to 31, where a higher value means faster key repeats.
        /// </summary>
        public int KeyboardSpeed
        {
            get
            {
                return System.Windows.Forms.SystemInformation.KeyboardSpeed;
            }
        }

        public ISize MouseHoverSize
        {
            get
            {
                return new ClSize(System.Windows.Forms.SystemInformation.MouseHoverSize);
            }
        }

        /// <summary>
        /// Milliseconds the pointer must stay within MouseHoverSize before a hover registers.
        /// </summary>
        public int MouseHoverTime
        {
            get
            {
                return System.Windows.Forms.SystemInformation.MouseHoverTime;
            }
        }

        /// <summary>
        /// Raw pointer-speed setting from 1 to 20, with higher values meaning faster movement.
        /// </summary>
        public int MouseSpeed
        {
            get
            {
                return System.Windows.Forms.SystemInformation.MouseSpeed;
            }
        }

        public bool IsSnapToDefaultEnabled
        {
            get
            {
                return System.Windows.Forms.SystemInformation.IsSnapToDefaultEnabled;
            }
        }

        public bool IsMenuFadeEnabled
        {
            get
            {
                return System.Windows.Forms.SystemInformation.IsMenuFadeEnabled;
            }
        }

        /// <summary>
        /// Delay in milliseconds before a submenu opens when the pointer rests on its item.
        /// </summary>
        public int MenuShowDelay
        {
            get
            {
                return System.Windows.Forms.SystemInformation.MenuShowDelay;
            }
        }

        public bool IsComboBoxAnimationEnabled
        {
            get
            {
                return System.Windows.Forms.SystemInformation.IsComboBoxAnimationEnabled;
            }
        }

        public bool IsTitleBarGradientEnabled
        {
            get
            {
                return System.Windows.Forms.SystemInformation.IsTitleBarGradientEnabled;
            }
        }

        public bool IsHotTrackingEnabled
        {
            get
            {
                return System.Windows.Forms.SystemInformation.IsHotTrackingEnabled;
            }
        }

        public bool IsListBoxSmoothScrollingEnabled
        {
            get
            {
                return System.Windows.Forms.SystemInformation.IsListBoxSmoothScrollingEnabled;
            }
        }

        public bool IsMenuAnimationEnabled
        {
            get
            {
                return System.Windows.Forms.SystemInformation.IsMenuAnimationEnabled;
            }
        }

        public bool IsSelectionFadeEnabled
        {
            get
            {
                return System.Windows.Forms.SystemInformation.IsSelectionFadeEnabled;
            }
        }

        public bool IsToolTipAnimationEnabled
        {
            get
            {
                return System.Windows.Forms.SystemInformation.IsToolTipAnimationEnabled;
            }
        }

        /// <summary>
        /// Overall switch for user-interface effects. The individual animation flags above are read
        /// separately and are not combined with it here.
        /// </summary>
        public bool UIEffectsEnabled
        {
            get
            {
                return System.Windows.Forms.SystemInformation.UIEffectsEnabled;
            }
        }

        public bool IsActiveWindowTrackingEnabled
        {
            get
            {
                return System.Windows.Forms.SystemInformation.IsActiveWindowTrackingEnabled;
            }
        }

        /// <summary>
        /// Delay in milliseconds before a window is activated under the pointer; it matters only
        /// when IsActiveWindowTrackingEnabled is true.
        /// </summary>
        public int ActiveWindowTrackingDelay
        {
            get
            {
                return System.Windows.Forms.SystemInformation.ActiveWindowTrackingDelay;
            }
        }

        public bool IsMinimizeRestoreAnimationEnabled
        {
            get
            {
                return System.Windows.Forms.SystemInformation.IsMinimizeRestoreAnimationEnabled;
            }
        }

        public int BorderMultiplierFactor
        {
            get
            {
                return System.Windows.Forms.SystemInformation.BorderMultiplierFactor;
            }
        }

        /// <summary>
        /// Milliseconds for one caret blink phase, passed through unchanged.
        /// </summary>
        public int CaretBlinkTime
        {
            get
            {
                return System.Windows.Forms.SystemInformation.CaretBlinkTime;
            }
        }

        public int CaretWidth
        {
            get
            {
                return System.Windows.Forms.SystemInformation.CaretWidth;
            }
        }

        /// <summary>
        /// Wheel delta that corresponds to one notch, usually 120. This is the divisor used in the
        /// MouseWheelScrollLines example above.
        /// </summary>
        public int MouseWheelScrollDelta
        {
            get
            {
                return System.Windows.Forms.SystemInformation.MouseWheelScrollDelta;
            }
        }

        public int VerticalFocusThickness
        {
            get
            {
                return System.Windows.Forms.SystemInformation.VerticalFocusThickness;
            }
        }

        public int HorizontalFocusThickness
        {
            get
            {
                return System.Windows.Forms.SystemInformation.HorizontalFocusThickness;
            }
        }

        public int VerticalResizeBorderThickness
        {
            get
            {
                return System.Windows.Forms.SystemInformation.VerticalResizeBorderThickness;
            }
        }

        public int HorizontalResizeBorderThickness
        {
            get
            {
                return System.Windows.Forms.SystemInformation.HorizontalResizeBorderThickness;
            }
        }

        /// <summary>
        /// Sizing border width as an int. BorderMultiplierFactor above is a separate read and is
        /// not applied to this value here.
        /// </summary>
        public int SizingBorderWidth
        {
            get
            {
                return System.Windows.Forms.SystemInformation.SizingBorderWidth;
            }
        }

        /// <summary>
        /// Like every other size getter in this class, this and MenuBarButtonSize wrap the current
        /// value in a new ClSize on each read.
        /// </summary>
        public ISize SmallCaptionButtonSize
        {
            get
            {
                return new ClSize(System.Windows.Forms.SystemInformation.SmallCaptionButtonSize);
            }
        }

        public ISize MenuBarButtonSize
        {
            get
            {
                return new ClSize(System.Windows.Forms.SystemInformation.MenuBarButtonSize);
            }
        }
    }
}
