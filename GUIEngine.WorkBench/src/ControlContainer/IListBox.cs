/*
 * Declares the member set that a list-box control must expose. It covers an item collection with
 * selection governed by SelectionMode; data binding through DataSource, DisplayMember and
 * ValueMember; item search and hit-testing; a DrawMode setting with a DrawItem event; scrolling
 * and multi-column layout; and the usual geometry, focus, painting, invocation and event members.
 * It mixes System.Drawing types such as Point, Color, Size, Rectangle, Region and Graphics with
 * the package's IRectangle, IImage and IControl. Items live in the IListBoxObjectCollection
 * reached through Items.
 */
using System;
using System.ComponentModel;
using System.Drawing;
namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IListBox
    {
        string AccessibleDefaultActionDescription { get; set; }
        string AccessibleDescription { get; set; }
        string AccessibleName { get; set; }
        bool AllowDrop { get; set; }
        AnchorStyles Anchor { get; set; }
        Point AutoScrollOffset { get; set; }
        bool AutoSize { get; set; }
        Color BackColor { get; set; }
        IImage BackgroundImage { get; set; }
        /// <summary>
        /// BeginInvoke returns an IAsyncResult, the same type EndInvoke takes, so a caller keeps
        /// that result to pass on later.
        /// </summary>
        IAsyncResult BeginInvoke(Delegate method);
        IAsyncResult BeginInvoke(Delegate method, object[] args);
        /// <summary>
        /// BeginUpdate and EndUpdate are declared as a pair, but the interface does not enforce
        /// that each BeginUpdate is matched by an EndUpdate.
        /// </summary>
        void BeginUpdate();
        BorderStyle BorderStyle { get; set; }
        int Bottom { get; }
        /// <summary>
        /// Bounds uses the package's IRectangle, while DisplayRectangle, GetItemRectangle and the
        /// Invalidate overloads use System.Drawing Rectangle, so callers may need both types.
        /// </summary>
        IRectangle Bounds { get; set; }
        void BringToFront();
        bool CanFocus { get; }
        bool CanSelect { get; }
        bool Capture { get; set; }
        bool CausesValidation { get; set; }
        void ClearSelected();
        event EventClick Click;
        IRectangle ClientRectangle { get; }
        ISize ClientSize { get; set; }
        event EventClientSizeChanged ClientSizeChanged;
        int ColumnWidth { get; set; }
        string CompanyName { get; }
        IContainer Container { get; }
        /// <summary>
        /// Contains takes a plain object here, not an IControl.
        /// </summary>
        bool Contains(object ctl);
        bool ContainsFocus { get; }
        IControlCollection Controls { get; }
        void CreateControl();
        bool Created { get; }
        Graphics CreateGraphics();
        event EventCursorChanged CursorChanged;
        /// <summary>
        /// DataSource is an untyped object, while DisplayMember and ValueMember are plain strings,
        /// each with its own change event.
        /// </summary>
        object DataSource { get; set; }
        string DisplayMember { get; set; }
        event EventDisplayMemberChanged DisplayMemberChanged;
        Rectangle DisplayRectangle { get; }
        void Dispose();
        event EventDisposed Disposed;
        bool Disposing { get; }
        DockStyle Dock { get; set; }
        event EventDockChanged DockChanged;
        event EventDoubleClick DoubleClick;
        DrawMode DrawMode { get; set; }
        bool Enabled { get; set; }
        event EventEnabledChanged EnabledChanged;
        object EndInvoke(IAsyncResult asyncResult);
        void EndUpdate();
        event EventEnter Enter;
        bool Equals(object obj);
        /// <summary>
        /// FindString and FindStringExact each come with and without a startIndex and return an int
        /// index.
        /// </summary>
        int FindString(string s);
        int FindString(string s, int startIndex);
        int FindStringExact(string s);
        int FindStringExact(string s, int startIndex);
        bool Focus();
        bool Focused { get; }
        Font Font { get; set; }
        event EventFontChanged FontChanged;
        Color ForeColor { get; set; }
        event EventForeColorChanged ForeColorChanged;
        IFormatProvider FormatInfo { get; set; }
        string FormatString { get; set; }
        bool FormattingEnabled { get; set; }
        int GetHashCode();
        /// <summary>
        /// GetItemHeight and GetItemRectangle take an item index. ItemHeight is a separate settable
        /// value.
        /// </summary>
        int GetItemHeight(int index);
        Rectangle GetItemRectangle(int index);
        string GetItemText(object item);
        object GetLifetimeService();
        Size GetPreferredSize(Size proposedSize);
        bool GetSelected(int index);
        Type GetType();
        event EventGotFocus GotFocus;
        IntPtr Handle { get; }
        event EventHandleCreated HandleCreated;
        event EventHandleDestroyed HandleDestroyed;
        bool HasChildren { get; }
        int Height { get; set; }
        void Hide();
        int HorizontalExtent { get; set; }
        bool HorizontalScrollbar { get; set; }
        /// <summary>
        /// IndexFromPoint accepts either a System.Drawing Point or separate x and y ints and
        /// returns an int index.
        /// </summary>
        int IndexFromPoint(Point p);
        int IndexFromPoint(int x, int y);
        object InitializeLifetimeService();
        bool IntegralHeight { get; set; }
        /// <summary>
        /// Invalidate has six overloads: the whole control, a Rectangle or a Region, each with or
        /// without an invalidateChildren flag, all using System.Drawing types.
        /// </summary>
        void Invalidate(Region region, bool invalidateChildren);
        void Invalidate(Rectangle rc, bool invalidateChildren);
        void Invalidate(Rectangle rc);
        void Invalidate(bool invalidateChildren);
        void Invalidate();
        void Invalidate(Region region);
        object Invoke(Delegate method);
        object Invoke(Delegate method, object[] args);
        bool InvokeRequired { get; }
        bool IsAccessible { get; set; }
        bool IsDisposed { get; }
        bool IsHandleCreated { get; }
        bool IsMirrored { get; }
        int ItemHeight { get; set; }
        /// <summary>
        /// Items is get-only, so entries change through the returned IListBoxObjectCollection
        /// rather than by assigning a new collection.
        /// </summary>
        IListBoxObjectCollection Items { get; }
        event EventKeyDown KeyDown;
        event EventKeyPress KeyPress;
        event EventKeyUp KeyUp;
        event EventLeave Leave;
        int Left { get; set; }
        Point Location { get; set; }
        event EventLocationChanged LocationChanged;
        event EventLostFocus LostFocus;
        event EventMarginChanged MarginChanged;
        Size MaximumSize { get; set; }
        Size MinimumSize { get; set; }
        event EventMouseCaptureChanged MouseCaptureChanged;
        event EventMouseClick MouseClick;
        event EventMouseDoubleClick MouseDoubleClick;
        event EventMouseDown MouseDown;
        event EventMouseEnter MouseEnter;
        event EventMouseHover MouseHover;
        event EventMouseLeave MouseLeave;
        event EventMouseMove MouseMove;
        event EventMouseUp MouseUp;
        event EventMouseWheel MouseWheel;
        event EventMove Move;
        bool MultiColumn { get; set; }
        string Name { get; set; }
        event EventPaddingChanged PaddingChanged;
        event EventPaint Paint;
        IControl Parent { get; set; }
        event EventParentChanged ParentChanged;
        void PerformLayout();
        Point PointToClient(Point p);
        Point PointToScreen(Point p);
        int PreferredHeight { get; }
        Size PreferredSize { get; }
        string ProductName { get; }
        string ProductVersion { get; }
        bool RecreatingHandle { get; }
        Rectangle RectangleToClient(Rectangle r);
        Rectangle RectangleToScreen(Rectangle r);
        void Refresh();
        Region Region { get; set; }
        event EventRegionChanged RegionChanged;
        void ResetBackColor();
        void ResetBindings();
        void ResetCursor();
        void ResetFont();
        void ResetForeColor();
        void ResetRightToLeft();
        void ResetText();
        event EventResize Resize;
        void ResumeLayout();
        void ResumeLayout(bool performLayout);
        int Right { get; }
        RightToLeft RightToLeft { get; set; }
        event EventRightToLeftChanged RightToLeftChanged;
        void Scale(float dx, float dy);
        void Scale(float ratio);
        void Scale(SizeF factor);
        bool ScrollAlwaysVisible { get; set; }
        void Select();
        /// <summary>
        /// Selection can be read or set by index, by item object or by value, and per index through
        /// GetSelected and SetSelected, which takes a bool value. SelectedIndexChanged and
        /// SelectedValueChanged are the change events declared for it.
        /// </summary>
        int SelectedIndex { get; set; }
        event EventSelectedIndexChanged SelectedIndexChanged;
        object SelectedItem { get; set; }
        object SelectedValue { get; set; }
        event EventSelectedValueChanged SelectedValueChanged;
        SelectionMode SelectionMode { get; set; }
        void SendToBack();
        void SetBounds(int x, int y, int width, int height);
        void SetSelected(int index, bool value);
        void Show();
        ISite Site { get; set; }
        Size Size { get; set; }
        event EventSizeChanged SizeChanged;
        bool Sorted { get; set; }
        event EventStyleChanged StyleChanged;
        void SuspendLayout();
        event EventSystemColorsChanged SystemColorsChanged;
        int TabIndex { get; set; }
        event EventTabIndexChanged TabIndexChanged;
        bool TabStop { get; set; }
        event EventTabStopChanged TabStopChanged;
        object Tag { get; set; }
        string Text { get; set; }
        event EventTextChanged TextChanged;
        void ToolbarAttach(object baritem);
        int Top { get; set; }
        int TopIndex { get; set; }
        IControl TopLevelControl { get; }
        /// <summary>
        /// ToString, Equals, GetHashCode and GetType are declared here, yet any implementing class
        /// already satisfies them through the public members it inherits from object.
        /// </summary>
        string ToString();
        void Update();
        bool UseCustomTabOffsets { get; set; }
        bool UseTabStops { get; set; }
        bool UseWaitCursor { get; set; }
        /// <summary>
        /// Validating and Validated are declared alongside the CausesValidation flag.
        /// </summary>
        event EventValidated Validated;
        event EventValidating Validating;
        string ValueMember { get; set; }
        event EventValueMemberChanged ValueMemberChanged;
        bool Visible { get; set; }
        event EventVisibleChanged VisibleChanged;
        int Width { get; set; }
        event EventDrawItem DrawItem;
    }
}
