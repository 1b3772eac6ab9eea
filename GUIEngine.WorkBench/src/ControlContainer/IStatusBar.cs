/*
 * Defines what a status-bar control wrapper must provide: general control properties, layout,
 * focus, invocation, invalidation and events, plus the bar's own Panels collection, ShowPanels and
 * SizingGrip. Panels returns an IStatusBarPanelCollection of IStatusBarPanel items, and each
 * panel's Parent is typed as IStatusBar, so bar, collection and panels refer to one another only
 * through these interfaces. Values are passed as interfaces such as IPoint, IRectangle, IColor and
 * ISurface, with GetPreferredSize the one member typed on System.Drawing.Size.
 */
using System;
using System.Drawing;

namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IStatusBar
    {
        bool AllowDrop { get; set; }
        AnchorStyles Anchor { get; set; }
        IPoint AutoScrollOffset { get; set; }
        bool AutoSize { get; set; }
        event EventAutoSizeChanged AutoSizeChanged;
        IColor BackColor { get; set; }
        event EventBackColorChanged BackColorChanged;
        IImage BackgroundImage { get; set; }
        event EventBackgroundImageChanged BackgroundImageChanged;
        ImageLayout BackgroundImageLayout { get; set; }
        event EventBackgroundImageLayoutChanged BackgroundImageLayoutChanged;
        /// <summary>
        /// BeginInvoke here takes only the delegate and returns an IAsyncResult, which EndInvoke
        /// accepts and answers with an object; the IAsyncResult from BeginInvoke is what a caller
        /// passes to EndInvoke.
        /// </summary>
        IAsyncResult BeginInvoke(Delegate method);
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
        IControlCollection Controls { get; }
        void CreateControl();
        bool Created { get; }
        ISurface CreateGraphics();
        ICursor Cursor { get; set; }
        IControlBindingsCollection DataBindings { get; }
        IRectangle DisplayRectangle { get; }
        /// <summary>
        /// Dispose is declared directly and IStatusBar does not extend IDisposable, so a using
        /// statement can't take a variable of this type.
        /// </summary>
        void Dispose();
        bool Disposing { get; }
        DockStyle Dock { get; set; }
        event EventDockChanged DockChanged;
        /// <summary>
        /// DoDragDrop takes the payload as object plus the allowed DragDropEffects, and returns a
        /// DragDropEffects value to the caller.
        /// </summary>
        DragDropEffects DoDragDrop(object data, DragDropEffects allowedEffects);
        event EventDoubleClick DoubleClick;
        /// <summary>
        /// DrawToBitmap takes an IBitmap and a target IRectangle, while CreateGraphics returns an
        /// ISurface to draw on.
        /// </summary>
        void DrawToBitmap(IBitmap bitmap, IRectangle targetBounds);
        bool Enabled { get; set; }
        event EventEnabledChanged EnabledChanged;
        object EndInvoke(IAsyncResult asyncResult);
        event EventEnter Enter;
        /// <summary>
        /// Focus returns bool here, while IPictureBox declares it void.
        /// </summary>
        bool Focus();
        bool Focused { get; }
        IFont Font { get; set; }
        IColor ForeColor { get; set; }
        event EventForeColorChanged ForeColorChanged;
        IControl GetChildAtPoint(IPoint pt);
        /// <summary>
        /// Takes and returns the System.Drawing.Size struct rather than ISize, so callers convert
        /// between that struct and the ISize values used by Size, MinimumSize and MaximumSize.
        /// </summary>
        System.Drawing.Size GetPreferredSize(System.Drawing.Size proposedSize);
        event EventGotFocus GotFocus;
        IntPtr Handle { get; }
        bool HasChildren { get; }
        int Height { get; set; }
        void Hide();
        /// <summary>
        /// Six Invalidate overloads cover the whole control, an IRectangle or an IRegion, each with
        /// or without the invalidateChildren flag.
        /// </summary>
        void Invalidate(bool invalidateChildren);
        void Invalidate();
        void Invalidate(IRectangle rc);
        void Invalidate(IRegion region, bool invalidateChildren);
        void Invalidate(IRegion region);
        void Invalidate(IRectangle rc, bool invalidateChildren);
        /// <summary>
        /// Invoke takes the delegate with or without an argument array and returns object in both
        /// forms.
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

        /// <summary>
        /// Panels has only a getter, so the collection object itself isn't replaced through this
        /// interface; panels are added and removed through the collection's own members.
        /// </summary>
        IStatusBarPanelCollection Panels { get;}

        IControl Parent { get; set; }
        event EventParentChanged ParentChanged;
        void PerformLayout(IControl affectedControl, string affectedProperty);
        void PerformLayout();
        IPoint PointToClient(IPoint p);
        IPoint PointToScreen(IPoint p);
        ISize PreferredSize { get; }
        string ProductName { get; }
        string ProductVersion { get; }
        bool RecreatingHandle { get; }
        IRectangle RectangleToClient(IRectangle r);
        IRectangle RectangleToScreen(IRectangle r);
        void Refresh();
        IRegion Region { get; set; }
        void ResetBackColor();
        void ResetBindings();
        void ResetCursor();
        void ResetFont();
        void ResetForeColor();
        void ResetImeMode();
        void ResetRightToLeft();
        void ResetText();
        event EventResize Resize;
        void ResumeLayout();
        void ResumeLayout(bool performLayout);
        int Right { get; }
        RightToLeft RightToLeft { get; set; }
        void Scale(float ratio);
        void Scale(float dx, float dy);
        void Scale(ISizeF factor);
        void Select();
        void SendToBack();
        void SetBounds(int x, int y, int width, int height);
        void Show();
        /// <summary>
        /// ShowPanels and SizingGrip are the bar's own settable switches alongside Panels.
        /// </summary>
        bool ShowPanels { get;set;}
        ISize Size { get; set; }
        event EventSizeChanged SizeChanged;
        bool SizingGrip { get; set; }
        void SuspendLayout();
        int TabIndex { get; set; }
        bool TabStop { get; set; }
        object Tag { get; set; }
        string Text { get; set; }
        event EventTextChanged TextChanged;
        int Top { get; set; }
        IControl TopLevelControl { get; }
        /// <summary>
        /// Any implementing class satisfies ToString through its inherited object member.
        /// </summary>
        string ToString();
        void Update();
        bool UseWaitCursor { get; set; }
        bool Visible { get; set; }
        event EventVisibleChanged VisibleChanged;
        int Width { get; set; }
    }
}
