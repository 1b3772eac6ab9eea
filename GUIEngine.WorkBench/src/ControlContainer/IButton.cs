/*
 * Lets workbench code drive a button through this interface alone, without a concrete control
 * class. Geometry, colors, fonts, images and drawing surfaces pass as interface types such as
 * IPoint, IRectangle, IColor and ISurface, which keeps callers apart from the drawing layer. Each
 * event has its own Event-prefixed delegate type. Button members such as DialogResult,
 * NotifyDefault, PerformClick and the Image group sit among the general control members, and the
 * interface holds no state of its own.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel.Design;

namespace GUIEngine.WorkBench.ControlContainer
{
    /// <summary>
    /// Inteface d'abstraction du Buttons 
    /// </summary>
    public interface IButton
    {
        System.Boolean AllowDrop { get; set; }

        AnchorStyles Anchor { get; set; }

        System.Boolean AutoEllipsis { get; set; }

        /// <summary>
        /// Points pass as IPoint instead of a concrete point structure, so an implementation
        /// converts between its own point type and this interface on every get and set.
        /// </summary>
        IPoint AutoScrollOffset { get; set; }

        System.Boolean AutoSize { get; set; }

        /// <summary>
        /// Each changeable property is matched by name with a Changed event of its own delegate
        /// type, as AutoSize is with AutoSizeChanged; the pairing rests on names only, and no
        /// member links the two.
        /// </summary>
        event EventAutoSizeChanged AutoSizeChanged;

        AutoSizeMode AutoSizeMode { get; set; }

        IColor BackColor { get; set; }

        event EventBackColorChanged BackColorChanged;

        IImage BackgroundImage { get; set; }

        event EventBackgroundImageChanged BackgroundImageChanged;

        ImageLayout BackgroundImageLayout { get; set; }

        event EventBackgroundImageLayoutChanged BackgroundImageLayoutChanged;

        /// <summary>
        /// Bottom and Right are read-only while Left, Top, Width and Height are settable, so the
        /// far edges move only through position or size.
        /// </summary>
        System.Int32 Bottom { get; }

        /// <summary>
        /// Bounds, Location, Size and SetBounds express one placement in different shapes; callers
        /// may set through one and read through another, so an implementation has to keep them in
        /// step.
        /// </summary>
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

        DialogResult DialogResult { get; set; }

        IRectangle DisplayRectangle { get; }

        /// <summary>
        /// Dispose is declared on this interface directly, not inherited from IDisposable, so a
        /// using statement on an IButton-typed variable does not compile without a cast to
        /// IDisposable.
        /// </summary>
        void Dispose();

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

        System.Boolean Enabled { get; set; }

        event EventEnabledChanged EnabledChanged;

        event EventEnter Enter;

        FlatStyle FlatStyle { get; set; }

        System.Boolean Focus();

        System.Boolean Focused { get; }

        IFont Font { get; set; }

        event EventFontChanged FontChanged;

        IColor ForeColor { get; set; }

        event EventForeColorChanged ForeColorChanged;

        IControl GetChildAtPoint(IPoint pt);

        ISize GetPreferredSize(ISize proposedSize);

        event EventGotFocus GotFocus;

        /// <summary>
        /// Handle is a raw IntPtr, the only native pointer-sized value in an interface otherwise
        /// built from abstraction types.
        /// </summary>
        IntPtr Handle { get; }

        System.Boolean HasChildren { get; }

        System.Int32 Height { get; set; }

        void Hide();

        IImage Image { get; set; }

        ContentAlignment ImageAlign { get; set; }

        System.Int32 ImageIndex { get; set; }

        System.String ImageKey { get; set; }

        IControlItem_ImageList ImageList { get; set; }

        /// <summary>
        /// Six Invalidate overloads cover the whole control, a region or a rectangle, each with or
        /// without the invalidateChildren flag.
        /// </summary>
        void Invalidate();

        void Invalidate(IRegion region);

        void Invalidate(IRegion region, System.Boolean invalidateChildren);

        void Invalidate(IRectangle rc, System.Boolean invalidateChildren);

        void Invalidate(IRectangle rc);

        void Invalidate(System.Boolean invalidateChildren);

        /// <summary>
        /// Takes only the delegate and no argument array, so any values the delegate needs must be
        /// captured inside it; InvokeRequired below is the matching query.
        /// </summary>
        System.Object Invoke(System.Delegate method);

        System.Boolean InvokeRequired { get; }

        System.Boolean IsAccessible { get; set; }

        System.Boolean IsDisposed { get; }

        System.Boolean IsHandleCreated { get; }

        System.Boolean IsMirrored { get; }

        event EventKeyDown KeyDown;

        event EventKeyPress KeyPress;

        event EventKeyUp KeyUp;

        event EventLeave Leave;

        System.Int32 Left { get; set; }

        IPoint Location { get; set; }

        event EventLocationChanged LocationChanged;

        event EventLostFocus LostFocus;

        ISize MaximumSize { get; set; }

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

        void NotifyDefault(System.Boolean value);

        event EventPaint Paint;

        IControl Parent { get; set; }

        event EventParentChanged ParentChanged;

        void PerformClick();

        void PerformLayout(IControl affectedControl, System.String affectedProperty);

        void PerformLayout();

        IPoint PointToClient(IPoint p);

        IPoint PointToScreen(IPoint p);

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

        void ResetBindings();

        void ResetCursor();

        void ResetFont();

        void ResetForeColor();

        void ResetImeMode();

        void ResetRightToLeft();

        void ResetText();

        event EventResize Resize;

        /// <summary>
        /// SuspendLayout, declared further down, is the counterpart of both ResumeLayout overloads;
        /// the bool overload carries whether a layout pass should follow.
        /// </summary>
        void ResumeLayout();

        void ResumeLayout(System.Boolean performLayout);

        System.Int32 Right { get; }

        RightToLeft RightToLeft { get; set; }

        event EventRightToLeftChanged RightToLeftChanged;

        /// <summary>
        /// Scale accepts an ISizeF factor, a single ratio for both axes, or separate dx and dy
        /// values.
        /// </summary>
        void Scale(ISizeF factor);

        void Scale(System.Single ratio);

        void Scale(System.Single dx, System.Single dy);

        void Select();

        void SendToBack();

        void SetBounds(System.Int32 x, System.Int32 y, System.Int32 width, System.Int32 height);

        void Show();

        System.ComponentModel.ISite Site { get; set; }

        ISize Size { get; set; }

        event EventSizeChanged SizeChanged;

        event EventStyleChanged StyleChanged;

        void SuspendLayout();

        event EventSystemColorsChanged SystemColorsChanged;

        System.Int32 TabIndex { get; set; }

        event EventTabIndexChanged TabIndexChanged;

        System.Boolean TabStop { get; set; }

        event EventTabStopChanged TabStopChanged;

        System.Object Tag { get; set; }

        System.String Text { get; set; }

        ContentAlignment TextAlign { get; set; }

        event EventTextChanged TextChanged;

        System.Int32 Top { get; set; }

        IControl TopLevelControl { get; }

        /// <summary>
        /// Restates the Object member, so any implementing class satisfies it through inheritance
        /// without extra code.
        /// </summary>
        System.String ToString();

        void Update();

        System.Boolean UseCompatibleTextRendering { get; set; }

        System.Boolean UseMnemonic { get; set; }

        System.Boolean UseVisualStyleBackColor { get; set; }

        System.Boolean UseWaitCursor { get; set; }

        event EventValidated Validated;

        System.Boolean Visible { get; set; }

        event EventVisibleChanged VisibleChanged;

        System.Int32 Width { get; set; }
    }
}
