/*
 * Declares the member set that a label control must expose: text and its alignment, an image given
 * directly or drawn from an image list, border and flat styles, geometry and layout, focus,
 * painting, invocation, and a long list of change and input events. Values pass through the
 * package's own interfaces, such as IImage, IColor and IRectangle, and each event has its own
 * delegate type. Callers work only through this contract, so an implementing class must provide
 * every member listed.
 */
using System;
namespace GUIEngine.WorkBench.ControlContainer
{
    public interface ILabel
    {
        bool AllowDrop { get; set; }
        AnchorStyles Anchor { get; set; }
        bool AutoEllipsis { get; set; }
        IPoint AutoScrollOffset { get; set; }
        bool AutoSize { get; set; }
        event EventAutoSizeChanged AutoSizeChanged;
        IColor BackColor { get; set; }
        event EventBackColorChanged BackColorChanged;
        IImage BackgroundImage { get; set; }
        event EventBackgroundImageChanged BackgroundImageChanged;
        ImageLayout BackgroundImageLayout { get; set; }
        event EventBackgroundImageLayoutChanged BackgroundImageLayoutChanged;
        BorderStyle BorderStyle { get; set; }
        /// <summary>
        /// Bottom and Right are get-only, so position and size change through Left, Top, Width,
        /// Height, Location, Size, Bounds or SetBounds.
        /// </summary>
        int Bottom { get; }
        IRectangle Bounds { get; set; }
        void BringToFront();
        bool CanFocus { get; }
        bool CanSelect { get; }
        bool Capture { get; set; }
        bool CausesValidation { get; set; }
        event EventClick Click;
        IRectangle ClientRectangle { get; }
        ISize ClientSize { get; set; }
        event EventClientSizeChanged ClientSizeChanged;
        string CompanyName { get; }
        bool Contains(IControl ctl);
        bool ContainsFocus { get; }
        /// <summary>
        /// Controls is get-only, so children are changed through the returned IControlCollection
        /// rather than by assigning a new collection.
        /// </summary>
        IControlCollection Controls { get; }
        void CreateControl();
        bool Created { get; }
        /// <summary>
        /// CreateGraphics hands back an ISurface from this package rather than a framework graphics
        /// object.
        /// </summary>
        ISurface CreateGraphics();
        ICursor Cursor { get; set; }
        event EventCursorChanged CursorChanged;
        IRectangle DisplayRectangle { get; }
        event EventDisposed Disposed;
        bool Disposing { get; }
        DockStyle Dock { get; set; }
        event EventDockChanged DockChanged;
        event EventDoubleClick DoubleClick;
        event EventDragDrop DragDrop;
        event EventDragEnter DragEnter;
        event EventDragLeave DragLeave;
        event EventDragOver DragOver;
        void DrawToBitmap(IBitmap bitmap, IRectangle targetBounds);
        bool Enabled { get; set; }
        event EventEnabledChanged EnabledChanged;
        object EndInvoke(IAsyncResult asyncResult);
        event EventEnter Enter;
        FlatStyle FlatStyle { get; set; }
        bool Focus();
        bool Focused { get; }
        IFont Font { get; set; }
        event EventFontChanged FontChanged;
        IColor ForeColor { get; set; }
        event EventForeColorChanged ForeColorChanged;
        IControl GetChildAtPoint(IPoint pt);
        ISize GetPreferredSize(ISize proposedSize);
        event EventGotFocus GotFocus;
        /// <summary>
        /// Handle is a raw IntPtr. IsHandleCreated and RecreatingHandle let a caller check the
        /// handle's state before relying on it.
        /// </summary>
        IntPtr Handle { get; }
        bool HasChildren { get; }
        int Height { get; set; }
        void Hide();
        /// <summary>
        /// An image can be set as an IImage through Image, or picked from ImageList by ImageIndex
        /// or by ImageKey. ImageAlign positions it with a ContentAlignment value.
        /// </summary>
        IImage Image { get; set; }
        ContentAlignment ImageAlign { get; set; }
        int ImageIndex { get; set; }
        string ImageKey { get; set; }
        IControlItem_ImageList ImageList { get; set; }
        /// <summary>
        /// Invalidate has six overloads: the whole control, an IRectangle or an IRegion, each with
        /// or without an invalidateChildren flag.
        /// </summary>
        void Invalidate(IRegion region, bool invalidateChildren);
        void Invalidate(IRectangle rc, bool invalidateChildren);
        void Invalidate(IRectangle rc);
        void Invalidate(bool invalidateChildren);
        void Invalidate();
        void Invalidate(IRegion region);
        /// <summary>
        /// InvokeRequired is declared next to both Invoke overloads so a caller can test it before
        /// routing a call through Invoke.
        /// </summary>
        object Invoke(Delegate method, object[] args);
        object Invoke(Delegate method);
        bool InvokeRequired { get; }
        bool IsAccessible { get; set; }
        bool IsDisposed { get; }
        bool IsHandleCreated { get; }
        bool IsMirrored { get; }
        event EventKeyDown KeyDown;
        event EventKeyPress KeyPress;
        event EventKeyUp KeyUp;
        event EventLeave Leave;
        int Left { get; set; }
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
        string Name { get; set; }
        event EventPaint Paint;
        IControl Parent { get; set; }
        void PerformLayout();
        void PerformLayout(IControl affectedControl, string affectedProperty);
        /// <summary>
        /// PointToClient and PointToScreen, like RectangleToClient and RectangleToScreen, convert
        /// in opposite directions between client and screen coordinates using IPoint and
        /// IRectangle.
        /// </summary>
        IPoint PointToClient(IPoint p);
        IPoint PointToScreen(IPoint p);
        /// <summary>
        /// PreferredHeight and PreferredWidth are get-only single-dimension counterparts of
        /// PreferredSize, while GetPreferredSize takes a proposed ISize instead.
        /// </summary>
        int PreferredHeight { get; }
        ISize PreferredSize { get; }
        int PreferredWidth { get; }
        string ProductName { get; }
        string ProductVersion { get; }
        bool RecreatingHandle { get; }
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
        /// ResumeLayout comes with and without a performLayout flag. It pairs with SuspendLayout,
        /// but the interface does not enforce the order in which they are called.
        /// </summary>
        void ResumeLayout(bool performLayout);
        void ResumeLayout();
        int Right { get; }
        RightToLeft RightToLeft { get; set; }
        event EventRightToLeftChanged RightToLeftChanged;
        /// <summary>
        /// Scale accepts an ISizeF, a single ratio, or separate dx and dy factors.
        /// </summary>
        void Scale(ISizeF factor);
        void Scale(float ratio);
        void Scale(float dx, float dy);
        void Select();
        void SendToBack();
        void SetBounds(int x, int y, int width, int height);
        void Show();
        ISize Size { get; set; }
        event EventSizeChanged SizeChanged;
        event EventStyleChanged StyleChanged;
        void SuspendLayout();
        event EventSystemColorsChanged SystemColorsChanged;
        int TabIndex { get; set; }
        event EventTabIndexChanged TabIndexChanged;
        bool TabStop { get; set; }
        event EventTabStopChanged TabStopChanged;
        object Tag { get; set; }
        string Text { get; set; }
        /// <summary>
        /// TextAlign uses the same ContentAlignment type as ImageAlign.
        /// </summary>
        ContentAlignment TextAlign { get; set; }
        event EventTextAlignChanged TextAlignChanged;
        event EventTextChanged TextChanged;
        int Top { get; set; }
        IControl TopLevelControl { get; }
        /// <summary>
        /// ToString is declared here, yet any implementing class already satisfies it through the
        /// public ToString it inherits from object.
        /// </summary>
        string ToString();
        void Update();
        bool UseCompatibleTextRendering { get; set; }
        bool UseMnemonic { get; set; }
        bool UseWaitCursor { get; set; }
        bool Visible { get; set; }
        event EventVisibleChanged VisibleChanged;
        int Width { get; set; }

    }
}
