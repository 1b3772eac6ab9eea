/*
 * Lets workbench code use a combo box through interface types alone, joining the general control
 * members seen on the button abstraction with list members: an Items collection, binding through
 * DataSource, DisplayMember and ValueMember, selection by index, item, value or text range, and
 * drop-down sizing and style. BeginUpdate and EndUpdate are declared as a pair around batches of
 * changes. As elsewhere in this namespace, each event has its own delegate type.
 */
using System;


namespace GUIEngine.WorkBench.ControlContainer
{
    /// <summary>
    /// Abstrction interface for the ComboBox
    /// </summary>
    public interface IComboBox
    {
        System.Boolean AllowDrop { get; set; }

        AnchorStyles Anchor { get; set; }

        IPoint AutoScrollOffset { get; set; }

        System.Boolean AutoSize { get; set; }

        event EventAutoSizeChanged AutoSizeChanged;

        IColor BackColor { get; set; }

        event EventBackColorChanged BackColorChanged;

        IImage BackgroundImage { get; set; }

        event EventBackgroundImageChanged BackgroundImageChanged;

        ImageLayout BackgroundImageLayout { get; set; }

        event EventBackgroundImageLayoutChanged BackgroundImageLayoutChanged;

        /// <summary>
        /// Counterpart of EndUpdate further down; the interface keeps no count of calls, so whether
        /// nested pairs are allowed is up to the implementation.
        /// </summary>
        void BeginUpdate();

        System.Int32 Bottom { get; }

        IRectangle Bounds { get; set; }

        void BringToFront();

        System.Boolean CanFocus { get; }

        System.Boolean CanSelect { get; }

        System.Boolean Capture { get; set; }

        System.Boolean CausesValidation { get; set; }

        event EventClick Click;

        IRectangle ClientRectangle { get; }

        ISize ClientSize { get; set; }

        event EventClientSizeChanged ClientSizeChanged;

        System.String CompanyName { get; }

        System.Boolean ContainsFocus { get; }

        IControlCollection Controls { get; }

        void CreateControl();

        System.Boolean Created { get; }

        ISurface CreateGraphics();

        ICursor Cursor { get; set; }

        event EventCursorChanged CursorChanged;

        /// <summary>
        /// DisplayMember and ValueMember, together with the DataSource property further down, take
        /// member names as plain strings, so a misspelled name is not caught at compile time.
        /// </summary>
        System.String DisplayMember { get; set; }

        event EventDisplayMemberChanged DisplayMemberChanged;

        IRectangle DisplayRectangle { get; }

        event EventDisposed Disposed;

        System.Boolean Disposing { get; }

        DockStyle Dock { get; set; }

        event EventDockChanged DockChanged;

        event EventDoubleClick DoubleClick;

        event EventDragDrop DragDrop;

        event EventDragEnter DragEnter;

        event EventDragLeave DragLeave;

        event EventDragOver DragOver;

        void DrawToBitmap(IBitmap bitmap, IRectangle targetBounds);

        /// <summary>
        /// DropDown and DropDownClosed report the list opening and closing, while DroppedDown
        /// further down can open or close it by assignment.
        /// </summary>
        event EventDropDown DropDown;

        event EventDropDownClosed DropDownClosed;

        /// <summary>
        /// Drop-down height and width are separate Int32 settings from the control's own Height and
        /// Width.
        /// </summary>
        System.Int32 DropDownHeight { get; set; }

        ComboBoxStyle DropDownStyle { get; set; }

        event EventDropDownStyleChanged DropDownStyleChanged;

        System.Int32 DropDownWidth { get; set; }

        System.Boolean DroppedDown { get; set; }

        System.Boolean Enabled { get; set; }

        event EventEnabledChanged EnabledChanged;

        Object EndInvoke(System.IAsyncResult asyncResult);

        void EndUpdate();

        event EventEnter Enter;

        /// <summary>
        /// Each search comes as a startIndex overload and a whole-list overload; both return an
        /// Int32 index, and the interface leaves the not-found value to the implementation.
        /// </summary>
        System.Int32 FindString(System.String s, System.Int32 startIndex);

        System.Int32 FindString(System.String s);

        System.Int32 FindStringExact(System.String s, System.Int32 startIndex);

        System.Int32 FindStringExact(System.String s);

        FlatStyle FlatStyle { get; set; }

        System.Boolean Focus();

        System.Boolean Focused { get; }

        IFont Font { get; set; }

        event EventFontChanged FontChanged;

        IColor ForeColor { get; set; }

        event EventForeColorChanged ForeColorChanged;

        System.String FormatString { get; set; }

        System.Boolean FormattingEnabled { get; set; }

        IControl GetChildAtPoint(IPoint pt);

        /// <summary>
        /// Item height is available per item through GetItemHeight(index) and also through the
        /// single ItemHeight property below; the interface does not say how the two relate.
        /// </summary>
        System.Int32 GetItemHeight(System.Int32 index);

        System.String GetItemText(System.Object item);

        IControl GetNextControl(IControl ctl, System.Boolean forward);

        ISize GetPreferredSize(ISize proposedSize);

        event EventGotFocus GotFocus;

        IntPtr Handle { get; }

        System.Boolean HasChildren { get; }

        System.Int32 Height { get; set; }

        void Hide();

        System.Boolean IntegralHeight { get; set; }

        void Invalidate(IRegion region, System.Boolean invalidateChildren);

        void Invalidate(System.Boolean invalidateChildren);

        void Invalidate();

        void Invalidate(IRectangle rc, System.Boolean invalidateChildren);

        void Invalidate(IRegion region);

        void Invalidate(IRectangle rc);

        /// <summary>
        /// Unlike the button abstraction, Invoke here takes an argument array alongside the
        /// delegate.
        /// </summary>
        System.Object Invoke(System.Delegate method, System.Object[] args);

        System.Boolean InvokeRequired { get; }

        System.Boolean IsAccessible { get; set; }

        System.Boolean IsDisposed { get; }

        System.Boolean IsHandleCreated { get; }

        System.Boolean IsMirrored { get; }

        System.Int32 ItemHeight { get; set; }

        /// <summary>
        /// Items is get-only, so the collection object itself cannot be replaced through this
        /// interface; its contents change through IObjectCollection.
        /// </summary>
        IObjectCollection Items { get; }

        event EventKeyDown KeyDown;

        event EventKeyPress KeyPress;

        event EventKeyUp KeyUp;

        event EventLeave Leave;

        System.Int32 Left { get; set; }

        IPoint Location { get; set; }

        event EventLocationChanged LocationChanged;

        event EventLostFocus LostFocus;

        event EventMarginChanged MarginChanged;

        System.Int32 MaxDropDownItems { get; set; }

        ISize MaximumSize { get; set; }

        System.Int32 MaxLength { get; set; }

        ISize MinimumSize { get; set; }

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

        System.String Name { get; set; }

        event EventPaddingChanged PaddingChanged;

        event EventPaint Paint;

        IControl Parent { get; set; }

        event EventParentChanged ParentChanged;

        void PerformLayout(IControl affectedControl, System.String affectedProperty);

        void PerformLayout();

        IPoint PointToClient(IPoint p);

        IPoint PointToScreen(IPoint p);

        /// <summary>
        /// PreferredHeight gives a single Int32 height next to the full PreferredSize below.
        /// </summary>
        System.Int32 PreferredHeight { get; }

        ISize PreferredSize { get; }

        System.String ProductName { get; }

        System.String ProductVersion { get; }

        System.Boolean RecreatingHandle { get; }

        IRectangle RectangleToClient(IRectangle r);

        IRectangle RectangleToScreen(IRectangle r);

        void Refresh();

        IRegion Region { get; set; }

        event EventRegionChanged RegionChanged;

        void ResetBackColor();

        void ResetCursor();

        void ResetFont();

        void ResetForeColor();

        void ResetImeMode();

        void ResetRightToLeft();

        void ResetText();

        event EventResize Resize;

        void ResumeLayout();

        void ResumeLayout(System.Boolean performLayout);

        System.Int32 Right { get; }

        RightToLeft RightToLeft { get; set; }

        event EventRightToLeftChanged RightToLeftChanged;

        void Scale(ISizeF factor);

        void Scale(System.Single dx, System.Single dy);

        void Scale(Single ratio);

        /// <summary>
        /// Select with start and length addresses a text range, matching SelectionStart and
        /// SelectionLength, while the parameterless Select takes no range at all.
        /// </summary>
        void Select(System.Int32 start, System.Int32 length);

        void Select();

        void SelectAll();

        /// <summary>
        /// Selection can be read or written as an index, an item object, a value or a text;
        /// SelectedIndexChanged, SelectedValueChanged and SelectionChangeCommitted are three
        /// separate notifications, so a handler on one does not see the others.
        /// </summary>
        System.Int32 SelectedIndex { get; set; }

        event EventSelectedIndexChanged SelectedIndexChanged;

        System.Object SelectedItem { get; set; }

        System.String SelectedText { get; set; }

        System.Object SelectedValue { get; set; }

        event EventSelectedValueChanged SelectedValueChanged;

        event EventSelectionChangeCommitted SelectionChangeCommitted;

        System.Int32 SelectionLength { get; set; }

        System.Int32 SelectionStart { get; set; }

        void SendToBack();

        void SetBounds(System.Int32 x, System.Int32 y, System.Int32 width, System.Int32 height);

        /// <summary>
        /// DataSource is typed Object, so any value is accepted at compile time and checking it is
        /// left to the implementation.
        /// </summary>
        System.Object DataSource { get; set; }

        void Show();

        ISize Size { get; set; }

        event EventSizeChanged SizeChanged;

        System.Boolean Sorted { get; set; }

        event EventStyleChanged StyleChanged;

        void SuspendLayout();

        System.Int32 TabIndex { get; set; }

        event EventTabIndexChanged TabIndexChanged;

        System.Boolean TabStop { get; set; }

        event EventTabStopChanged TabStopChanged;

        System.Object Tag { get; set; }

        System.String Text { get; set; }

        event EventTextChanged TextChanged;

        /// <summary>
        /// TextUpdate is declared beside TextChanged as a second, separately typed text event, and
        /// subscribers choose which one to follow.
        /// </summary>
        event EventTextUpdate TextUpdate;

        System.Int32 Top { get; set; }

        IControl TopLevelControl { get; }

        System.String ToString();

        void Update();

        System.Boolean UseWaitCursor { get; set; }

        System.String ValueMember { get; set; }

        event EventValueMemberChanged ValueMemberChanged;

        System.Boolean Visible { get; set; }

        event EventVisibleChanged VisibleChanged;

        System.Int32 Width { get; set; }
    }
}
