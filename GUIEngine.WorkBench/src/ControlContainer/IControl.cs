/*
 * Defines the contract the workbench uses to drive a control through wrapper types (IPoint, ISize,
 * IRectangle, IColor and others) rather than a native control type. Callers read and set geometry
 * and appearance properties, convert coordinates, batch layout with SuspendLayout and
 * ResumeLayout, request repaints through the Invalidate overloads, and marshal work onto the
 * control's thread with Invoke or BeginInvoke. Changes and user input are reported through one
 * event per notification, each typed by its own delegate. NativeObject is the only way through
 * this contract to reach the underlying object.
 */
using System;


namespace GUIEngine.WorkBench.ControlContainer
{
    /// <summary>
    /// Provides a user interface for managing controls that are displayed in the design view of a form.
    /// </summary>
    public interface IControl
    {
        /// <summary>
        /// Get the native object
        /// </summary>
        object NativeObject
        {
            // The wrapped object is returned as plain object, so a caller needing the concrete
            // native type must cast it and handle a failed cast itself.
            get;
        }
        
        bool AllowDrop
        {
            get;
            set;
        }

        bool AutoSize
        {
            get;
            set;
        }

        IPoint AutoScrollOffset
        {
            get;
            set;
        }

        IColor BackColor
        {
            get;
            set;
        }

        IImage BackgroundImage
        {
            get;
            set;
        }

        ImageLayout BackgroundImageLayout
        {
            get;
            set;
        }

        /// <summary>
        /// Bottom has no setter; to move the bottom edge a caller has to change Top, Height,
        /// Location, Size, Bounds or call SetBounds.
        /// </summary>
        int Bottom
        {
            get;
        }

        IRectangle Bounds
        {
            get;
            set;
        }

        bool CanFocus
        {
            get;
        }

        bool CanSelect
        {
            get;
        }

        bool Capture
        {
            get;
            set;
        }

        bool CausesValidation
        {
            get;
            set;
        }

        IRectangle ClientRectangle
        {
            get;
        }

        ISize ClientSize
        {
            get;
            set;
        }

        /// <summary>
        /// CompanyName, ProductName and ProductVersion are read-only strings on every control.
        /// </summary>
        string CompanyName
        {
            get;
        }

        bool ContainsFocus
        {
            get;
        }

        IControlCollection Controls
        {
            get;
        }

        bool Created
        {
            get;
        }

        /// <summary>
        /// GetType and Equals are already public on object, so any implementing class satisfies
        /// these two members without writing them; declaring them here only makes them callable
        /// through an IControl reference.
        /// </summary>
        System.Type GetType();

        bool Equals(Object obj);

        ICursor Cursor
        {
            get;
            set;
        }

        IControlBindingsCollection DataBindings
        {
            get;
        }

        IRectangle DisplayRectangle
        {
            get;
        }

        /// <summary>
        /// IsDisposed and Disposing are separate flags, so a caller can tell a control that is
        /// still being torn down from one that is finished.
        /// </summary>
        bool IsDisposed
        {
            get;
        }

        bool Disposing
        {
            get;
        }

        DockStyle Dock
        {
            get;
            set;
        }

        bool Enabled
        {
            get;
            set;
        }

        bool Focused
        {
            get;
        }

        IFont Font
        {
            get;
            set;
        }

        IColor ForeColor
        {
            get;
            set;
        }

        /// <summary>
        /// Handle is exposed as a raw IntPtr; IsHandleCreated and RecreatingHandle tell the caller
        /// whether that value is current.
        /// </summary>
        IntPtr Handle
        {
            get;
        }

        bool HasChildren
        {
            get;
        }

        int Height
        {
            get;
            set;
        }

        bool IsHandleCreated
        {
            get;
        }

        /// <summary>
        /// When InvokeRequired is true, the caller is expected to route the call through Invoke or
        /// BeginInvoke instead of touching the control directly.
        /// </summary>
        bool InvokeRequired
        {
            get;
        }

        bool IsAccessible
        {
            get;
            set;
        }

        bool IsMirrored
        {
            get;
        }

        int Left
        {
            get;
            set;
        }

        IPoint Location
        {
            get;
            set;
        }

        ISize MaximumSize
        {
            get;
            set;
        }

        ISize MinimumSize
        {
            get;
            set;
        }

        IPoint MousePosition
        {
            get;
        }

        string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Parent is settable and typed as IControl, so assigning it moves the control into another
        /// IControl.
        /// </summary>
        IControl Parent
        {
            get;
            set;
        }

        string ProductName
        {
            get;
        }

        string ProductVersion
        {
            get;
        }

        bool RecreatingHandle
        {
            get;
        }

        IRegion Region
        {
            get;
            set;
        }

        int Right
        {
            get;
        }

        RightToLeft RightToLeft
        {
            get;
            set;
        }

        /// <summary>
        /// Size, Width, Height, Location, Left, Top and Bounds describe the same geometry in
        /// overlapping ways; setting one affects what the others return.
        /// </summary>
        ISize Size
        {
            get;
            set;
        }

        int TabIndex
        {
            get;
            set;
        }

        bool TabStop
        {
            get;
            set;
        }

        object Tag
        {
            get;
            set;
        }

        string Text
        {
            get;
            set;
        }

        int Top
        {
            get;
            set;
        }

        IControl TopLevelControl
        {
            get;
        }

        bool UseWaitCursor
        {
            get;
            set;
        }

        bool Visible
        {
            get;
            set;
        }

        int Width
        {
            get;
            set;
        }

        ISize PreferredSize
        {
            get;
        }

        void ResetImeMode();

        IPoint PointToClient(IPoint p);

        void ResetBackColor();

        void ResetCursor();

        void ResetFont();

        void ResetForeColor();

        void ResetRightToLeft();

        void Refresh();

        void ResetText();

        /// <summary>
        /// Each ResumeLayout is meant to match an earlier SuspendLayout on the same control; the
        /// bool overload lets the caller choose whether pending layout runs at once.
        /// </summary>
        void ResumeLayout();

        void ResumeLayout(bool performLayout);

        /// <summary>
        /// SetBounds takes the four values together, so location and size change in one call.
        /// </summary>
        void SetBounds(int x, int y, int width, int height);

        void SuspendLayout();

        void PerformLayout();

        void PerformLayout(IControl affectedControl, string affectedProperty);

        IPoint PointToScreen(IPoint p);

        IRectangle RectangleToClient(IRectangle r);

        IRectangle RectangleToScreen(IRectangle r);

        /// <summary>
        /// Scale has three forms: one ratio for both axes, separate x and y factors, or an ISizeF
        /// whose Width and Height carry the factors.
        /// </summary>
        void Scale(float ratio);

        void Scale(float dx, float dy);

        /// <summary>
        /// The ISizeF operators cast their operands to ClSizeF, so arithmetic on the factor before
        /// this call only succeeds with ClSizeF instances.
        /// </summary>
        void Scale(ISizeF factor);

        void Select();

        void SendToBack();

        void Show();

        void Update();

        /// <summary>
        /// The IAsyncResult returned by either BeginInvoke overload is the token later passed to
        /// EndInvoke to obtain the delegate's return value.
        /// </summary>
        IAsyncResult BeginInvoke(Delegate method, object[] args);

        bool Contains(IControl ctl);

        ISurface CreateGraphics();

        /// <summary>
        /// EndInvoke takes only the IAsyncResult from a matching BeginInvoke call; it cannot be
        /// given the delegate directly.
        /// </summary>
        object EndInvoke(IAsyncResult asyncResult);

        bool Focus();

        /// <summary>
        /// The Invalidate overloads narrow the repaint to the whole control, a region or a
        /// rectangle, and the bool forms also decide whether children are included.
        /// </summary>
        void Invalidate();

        void Invalidate(bool invalidateChildren);

        object Invoke(Delegate method, object[] args);

        IAsyncResult BeginInvoke(Delegate method);

        void BringToFront();

        void CreateControl();

        DragDropEffects DoDragDrop(object data, DragDropEffects allowedEffects);

        void DrawToBitmap(IBitmap bitmap, IRectangle targetBounds);

        IDocument FindForm();

        /// <summary>
        /// The skip value lets the caller exclude kinds of children from the hit test; the
        /// single-argument overload takes no skip value.
        /// </summary>
        IControl GetChildAtPoint(IPoint pt, GetChildAtPointSkip skipValue);

        IControl GetChildAtPoint(IPoint pt);

        void Hide();

        void Invalidate(IRegion region);

        void Invalidate(IRegion region, bool invalidateChildren);

        void Invalidate(IRectangle rc);

        void Invalidate(IRectangle rc, bool invalidateChildren);

        object Invoke(Delegate method);

        ISize GetPreferredSize(ISize proposedSize);

        /// <summary>
        /// IControl does not extend IDisposable, so an IControl-typed reference cannot be placed in
        /// a using statement without a cast; call Dispose explicitly.
        /// </summary>
        void Dispose();

        /// <summary>
        /// Every event below has its own delegate type rather than a shared handler type, so a
        /// handler must match that specific delegate's signature.
        /// </summary>
        event EventAutoSizeChanged AutoSizeChanged;

        event EventBackColorChanged BackColorChanged;

        event EventBackgroundImageChanged BackgroundImageChanged;

        event EventBackgroundImageLayoutChanged BackgroundImageLayoutChanged;

        event EventBindingContextChanged BindingContextChanged;

        event EventCausesValidationChanged CausesValidationChanged;

        event EventClientSizeChanged ClientSizeChanged;

        event EventCursorChanged CursorChanged;

        event EventDockChanged DockChanged;

        event EventEnabledChanged EnabledChanged;

        event EventFontChanged FontChanged;

        event EventForeColorChanged ForeColorChanged;

        event EventLocationChanged LocationChanged;

        event EventMarginChanged MarginChanged;

        event EventRegionChanged RegionChanged;

        event EventRightToLeftChanged RightToLeftChanged;

        event EventSizeChanged SizeChanged;

        event EventTabIndexChanged TabIndexChanged;

        event EventTabStopChanged TabStopChanged;

        event EventTextChanged TextChanged;

        event EventVisibleChanged VisibleChanged;

        event EventClick Click;

        event EventDragEnter DragEnter;

        event EventDragOver DragOver;

        event EventDragLeave DragLeave;

        event EventPaint Paint;

        event EventQueryContinueDrag QueryContinueDrag;

        event EventDoubleClick DoubleClick;

        event EventEnter Enter;

        event EventGotFocus GotFocus;

        event EventKeyDown KeyDown;

        event EventKeyPress KeyPress;

        event EventKeyUp KeyUp;

        event EventLeave Leave;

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

        event EventStyleChanged StyleChanged;

        event EventSystemColorsChanged SystemColorsChanged;

        event EventValidating Validating;

        event EventValidated Validated;

        /// <summary>
        /// raises the ParentChanged event 
        /// </summary>
        event EventParentChanged ParentChanged;
        /// <summary>
        /// Occurs when the component is disposed by a call to the Dispose() method.
        /// </summary>
        event EventDisposed Disposed;
    }  
}
