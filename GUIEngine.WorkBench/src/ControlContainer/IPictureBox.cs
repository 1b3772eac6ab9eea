/*
 * Defines what a picture-box control wrapper must provide: settable properties for state, methods
 * for actions and events for notifications. Geometry, colors, fonts, images and graphics are
 * passed as interfaces such as IPoint, IRectangle, IColor, IImage and ISurface rather than
 * concrete drawing types. InternalObject is the one member that hands back the wrapped object
 * itself, typed only as object. Image members (Image, ImageLocation, Load, LoadAsync, CancelAsync,
 * WaitOnLoad and the two load events) sit beside general members for layout, focus, coordinate
 * conversion, invocation and disposal.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IPictureBox
    {
        /// <summary>
        /// Typed as object, so reaching the wrapped object's own members needs a cast; an explicit
        /// cast to the wrong type throws InvalidCastException, while an as-cast yields null.
        /// </summary>
        object InternalObject { get; }
        bool AllowDrop { get; set; }
        BorderStyle BorderStyle { get; set; }
        bool CausesValidation { get; set; }
        /// <summary>
        /// ErrorImage, Image and InitialImage are three independent settable IImage slots; the
        /// interface itself ties none of them to another.
        /// </summary>
        IImage ErrorImage { get; set; }
        IColor ForeColor { get; set; }
        IFont Font { get; set; }
        IImage Image { get; set; }
        /// <summary>
        /// ImageLocation is the only string-valued image source here. Load() and LoadAsync() take
        /// no argument, so what they load has to be set on the instance beforehand, while the
        /// string overloads take the location directly.
        /// </summary>
        string ImageLocation { get; set; }
        IImage InitialImage { get; set; }
        RightToLeft RightToLeft { get; set; }
        PictureBoxSizeMode SizeMode { get; set; }
        bool TabStop { get; set; }
        int TabIndex { get; set; }
        string Text { get; set; }
        bool WaitOnLoad { get; set; }

        /// <summary>
        /// Focus returns void here, whereas IStatusBar's Focus returns bool, so code written
        /// against both interfaces can't rely on a result.
        /// </summary>
        void Focus();
        /// <summary>
        /// CancelAsync belongs with LoadAsync; LoadCompleted and LoadProgressChanged below are the
        /// events named for that work, and when they are raised is left to the implementation.
        /// </summary>
        void CancelAsync();
        void Load();
        void Load(string url);
        void LoadAsync();
        void LoadAsync(string url);
        /// <summary>
        /// ToString and Equals repeat members every object already has, so any implementing class
        /// satisfies them through its inherited public object members without writing anything.
        /// </summary>
        string ToString();
        void ResetImeMode();
        IPoint PointToClient(IPoint p);
        void ResetBackColor();
        void ResetCursor();
        void ResetFont();
        void ResetForeColor();
        void ResetRightToLeft();
        void Refresh();
        void ResetText();
        void ResumeLayout();
        void ResumeLayout(bool performLayout);
        /// <summary>
        /// SetBounds takes plain ints, while Bounds, Location and Size take IRectangle, IPoint and
        /// ISize; both routes are declared for moving and sizing.
        /// </summary>
        void SetBounds(int x, int y, int width, int height);
        void SuspendLayout();
        void PerformLayout();
        void PerformLayout(IControl affectedControl, string affectedProperty);
        IPoint PointToScreen(IPoint p);
        IRectangle RectangleToClient(IRectangle r);
        IRectangle RectangleToScreen(IRectangle r);
        void Scale(float ratio);
        void Scale(float dx, float dy);
        void Scale(ISizeF factor);
        void Select();
        bool SelectNextControl(IControl ctl, bool forward, bool tabStopOnly, bool nested, bool wrap);
        void SendToBack();
        void Show();
        void Update();
        /// <summary>
        /// Arguments for the delegate travel in the object array; BeginInvoke returns an
        /// IAsyncResult where Invoke returns object.
        /// </summary>
        IAsyncResult BeginInvoke(Delegate method, object[] args);
        bool Contains(IControl ctl);
        /// <summary>
        /// Returns an ISurface, which does not extend IDisposable, so a using statement can't wrap
        /// the result directly and releasing it goes through an explicit Dispose call.
        /// </summary>
        ISurface CreateGraphics();
        void Invalidate();
        void Invalidate(bool invalidateChildren);
        object Invoke(Delegate method, object[] args);
        /// <summary>
        /// This interface does not extend IDisposable either, so a variable of type IPictureBox
        /// can't appear in a using statement; IsDisposed, Disposing and the Disposed event are the
        /// declared disposal-related members.
        /// </summary>
        void Dispose();
        void SetStyle(ControlStyles flag, bool value);
        void UpdateStyles();
        bool Equals(object obj);

        AnchorStyles Anchor { get; set; }
        bool AutoSize { get; set; }
        IPoint AutoScrollOffset { get; set; }
        IColor BackColor { get; set; }
        IImage BackgroundImage { get; set; }
        ImageLayout BackgroundImageLayout { get; set; }
        /// <summary>
        /// Bottom and Right have getters only, so repositioning through this interface goes through
        /// Left, Top, Location, Bounds or SetBounds.
        /// </summary>
        int Bottom { get; }
        IRectangle Bounds { get; set; }
        bool CanFocus { get; }
        bool CanSelect { get; }
        bool Capture { get; set; }
        IRectangle ClientRectangle { get; }
        ISize ClientSize { get; set; }
        string CompanyName { get; }
        bool ContainsFocus { get; }
        IContextMenu ContextMenu { get; set; }
        void BringToFront();
        IControlCollection Controls { get; }
        bool Created { get; }
        ICursor Cursor { get; set; }
        IControlBindingsCollection DataBindings { get; }
        IRectangle DisplayRectangle { get; }
        bool IsDisposed { get; }
        bool Disposing { get; }
        DockStyle Dock { get; set; }
        bool Enabled { get; set; }
        bool Focused { get; }
        IntPtr Handle { get; }
        bool HasChildren { get; }
        int Height { get; set; }
        bool IsHandleCreated { get; }
        bool InvokeRequired { get; }
        bool IsAccessible { get; set; }
        bool IsMirrored { get; }
        int Left { get; set; }
        IPoint Location { get; set; }
        ISize MaximumSize { get; set; }
        ISize MinimumSize { get; set; }
        string Name { get; set; }
        IControl Parent { get; set; }
        string ProductName { get; }
        string ProductVersion { get; }
        bool RecreatingHandle { get; }
        IRegion Region { get; set; }
        int Right { get; }
        ISite Site { get; set; }
        ISize Size { get; set; }
        object Tag { get; set; }
        int Top { get; set; }
        IControl TopLevelControl { get; }
        bool UseWaitCursor { get; set; }
        bool Visible { get; set; }
        int Width { get; set; }
        ISize PreferredSize { get; }
        
        /// <summary>
        /// Each event has its own delegate type, so a handler must match that type's signature, and
        /// one method can serve several events only where their delegate signatures match.
        /// </summary>
        event EventCausesValidationChanged CausesValidationChanged;
        event EventForeColorChanged ForeColorChanged;
        event EventFontChanged FontChanged;
        event EventLoadCompleted LoadCompleted;
        event EventLoadProgressChanged LoadProgressChanged;
        event EventRightToLeftChanged RightToLeftChanged;
        event EventSizeModeChanged SizeModeChanged;
        event EventTabStopChanged TabStopChanged;
        event EventTabIndexChanged TabIndexChanged;
        event EventTextChanged TextChanged;
        event EventEnter Enter;
        event EventKeyUp KeyUp;
        event EventKeyDown KeyDown;
        event EventKeyPress KeyPress;
        event EventLeave Leave;
        event EventAutoSizeChanged AutoSizeChanged;
        event EventBackColorChanged BackColorChanged;
        event EventBackgroundImageChanged BackgroundImageChanged;
        event EventBackgroundImageLayoutChanged BackgroundImageLayoutChanged;
        event EventClientSizeChanged ClientSizeChanged;
        event EventCursorChanged CursorChanged;
        event EventDockChanged DockChanged;
        event EventEnabledChanged EnabledChanged;
        event EventLocationChanged LocationChanged;
        event EventMarginChanged MarginChanged;
        event EventRegionChanged RegionChanged;
        event EventSizeChanged SizeChanged;
        event EventVisibleChanged VisibleChanged;
        event EventClick Click;
        event EventDragDrop DragDrop;
        event EventDragEnter DragEnter;
        event EventDragOver DragOver;
        event EventDragLeave DragLeave;
        event EventPaint Paint;
        event EventDoubleClick DoubleClick;
        event EventGotFocus GotFocus;
        event EventLostFocus LostFocus;
        event EventMouseClick MouseClick;
        event EventMouseDoubleClick MouseDoubleClick;
        event EventMouseCaptureChanged MouseCaptureChanged;
        event EventMouseDown MouseDown;
        event EventMouseEnter MouseEnter;
        event EventMouseLeave MouseLeave;
        event EventMouseHover MouseHover;
        event EventMouseMove MouseMove;
        event EventMouseUp MouseUp;
        event EventMouseWheel MouseWheel;
        event EventMove Move;
        event EventResize Resize;
        event EventValidated Validated;
        event EventParentChanged ParentChanged;
        event EventDisposed Disposed;
    }
}
