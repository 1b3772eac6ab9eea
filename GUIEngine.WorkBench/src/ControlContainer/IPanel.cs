/*
 * Describes a panel control through interfaces, so code can lay out, paint and handle input on a
 * panel without a reference to the concrete control class. InternalObject gives the underlying
 * object as a plain Object, and CompareWithPanel compares against any value. Most members after
 * CompareWithPanel run in alphabetical order and match the control part of IOTDocument, though
 * some return types differ.
 */
using System;
using System.ComponentModel;

namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IPanel
    {
        String Name { get; set; }

        String Text { get; set; }

        /// <summary>
        /// InternalObject is read-only and typed Object, so callers must cast it before use.
        /// </summary>
        Object InternalObject { get; }

        /// <summary>
        /// CompareWithPanel takes Object rather than IPanel, and it is separate from Equals further
        /// down.
        /// </summary>
        bool CompareWithPanel(Object panel);

        bool AllowDrop { get; set; }
        AnchorStyles Anchor { get; set; }
        /// <summary>
        /// AutoScroll works with AutoScrollMargin, AutoScrollMinSize and AutoScrollPosition just
        /// below. SetAutoScrollMargin further down sets the margin from two ints.
        /// </summary>
        bool AutoScroll { get; set; }
        ISize AutoScrollMargin { get; set; }
        ISize AutoScrollMinSize { get; set; }
        IPoint AutoScrollOffset { get; set; }
        IPoint AutoScrollPosition { get; set; }
        bool AutoSize { get; set; }
        /// <summary>
        /// Each change event sits right after the property it follows, as AutoSizeChanged does
        /// after AutoSize, and each has its own delegate type.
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
        /// BeginInvoke returns an IAsyncResult for EndInvoke, which gives back the delegate's
        /// result as Object. InvokeRequired and the Invoke overloads complete the set.
        /// </summary>
        IAsyncResult BeginInvoke(Delegate method);
        IAsyncResult BeginInvoke(Delegate method, Object[] args);
        event EventBindingContextChanged BindingContextChanged;
        /// <summary>
        /// BorderStyle is the panel's border setting; IOTDocument uses FormBorderStyle in its
        /// place.
        /// </summary>
        BorderStyle BorderStyle { get; set; }
        int Bottom { get; }
        IRectangle Bounds { get; set; }
        void BringToFront();
        bool CanFocus { get; }
        bool CanSelect { get; }
        bool Capture { get; set; }
        bool CausesValidation { get; set; }
        event EventCausesValidationChanged CausesValidationChanged;
        event EventClick Click;
        IRectangle ClientRectangle { get; }
        ISize ClientSize { get; set; }
        event EventClientSizeChanged ClientSizeChanged;
        String CompanyName { get; }
        bool Contains(IControl ctl);
        bool ContainsFocus { get; }
        /// <summary>
        /// ContextMenu is an IContextMenu, the same type that IMenu.GetContextMenu returns.
        /// </summary>
        IContextMenu ContextMenu { get; set; }
        event EventContextMenuChanged ContextMenuChanged;
        IControlCollection Controls { get; }
        void CreateControl();
        bool Created { get; }
        /// <summary>
        /// CreateGraphics returns ISurface, the drawing abstraction also used by IOTDocument.
        /// </summary>
        ISurface CreateGraphics();
        ICursor Cursor { get; set; }
        event EventCursorChanged CursorChanged;
        IControlBindingsCollection DataBindings { get; }
        IRectangle DisplayRectangle { get; }
        void Dispose();
        event EventDisposed Disposed;
        bool Disposing { get; }
        DockStyle Dock { get; set; }
        event EventDockChanged DockChanged;
        DragDropEffects DoDragDrop(Object data, DragDropEffects allowedEffects);
        event EventDoubleClick DoubleClick;
        event EventDragDrop DragDrop;
        event EventDragEnter DragEnter;
        event EventDragLeave DragLeave;
        event EventDragOver DragOver;
        void DrawToBitmap(IBitmap bitmap, IRectangle targetBounds);
        bool Enabled { get; set; }
        event EventEnabledChanged EnabledChanged;
        Object EndInvoke(IAsyncResult asyncResult);
        event EventEnter Enter;
        bool Equals(Object obj);
        /// <summary>
        /// FindForm returns IDocument here, while IOTDocument.FindForm returns IOTDocument.
        /// </summary>
        IDocument FindForm();
        bool Focus();
        bool Focused { get; }
        IFont Font { get; set; }
        event EventFontChanged FontChanged;
        IColor ForeColor { get; set; }
        event EventForeColorChanged ForeColorChanged;
        /// <summary>
        /// GetChildAtPoint returns IControl. GetNextControl starts from a given control and moves
        /// forward or backward according to the bool.
        /// </summary>
        IControl GetChildAtPoint(IPoint pt);
        IControl GetNextControl(IControl ctl, bool forward);
        ISize GetPreferredSize(ISize proposedSize);
        event EventGotFocus GotFocus;
        IntPtr Handle { get; }
        bool HasChildren { get; }
        int Height { get; set; }
        void Hide();
        IHScrollProperties HorizontalScroll { get; }
        /// <summary>
        /// Six Invalidate overloads cover a region, a rectangle or the whole area, each with or
        /// without a flag for child controls.
        /// </summary>
        void Invalidate(IRegion region);
        void Invalidate(IRegion region, bool invalidateChildren);
        void Invalidate(IRectangle rc);
        void Invalidate();
        void Invalidate(IRectangle rc, bool invalidateChildren);
        void Invalidate(bool invalidateChildren);
        Object Invoke(Delegate method);
        Object Invoke(Delegate method, Object[] args);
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
        event EventMarginChanged MarginChanged;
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
        event EventPaint Paint;
        IControl Parent { get; set; }
        event EventParentChanged ParentChanged;
        void PerformLayout();
        void PerformLayout(IControl affectedControl, String affectedProperty);
        IPoint PointToClient(IPoint p);
        IPoint PointToScreen(IPoint p);
        ISize PreferredSize { get; }
        String ProductName { get; }
        String ProductVersion { get; }
        /// <summary>
        /// QueryContinueDrag is declared here; IOTDocument does not declare it.
        /// </summary>
        event EventQueryContinueDrag QueryContinueDrag;
        bool RecreatingHandle { get; }
        IRectangle RectangleToClient(IRectangle r);
        IRectangle RectangleToScreen(IRectangle r);
        void Refresh();
        IRegion Region { get; set; }
        event EventRegionChanged RegionChanged;
        void ResetBackColor();
        /// <summary>
        /// ResetBindings is declared here; IOTDocument does not declare it.
        /// </summary>
        void ResetBindings();
        void ResetCursor();
        void ResetFont();
        void ResetForeColor();
        void ResetImeMode();
        void ResetRightToLeft();
        void ResetText();
        event EventResize Resize;
        /// <summary>
        /// ResumeLayout pairs with SuspendLayout further down. The bool overload lets the caller
        /// choose whether a layout pass follows.
        /// </summary>
        void ResumeLayout(bool performLayout);
        void ResumeLayout();
        int Right { get; }
        RightToLeft RightToLeft { get; set; }
        event EventRightToLeftChanged RightToLeftChanged;
        void Scale(float dx, float dy);
        /// <summary>
        /// This Scale overload takes System.Drawing.SizeF directly, while IOTDocument's takes
        /// ISizeF, so callers of this overload need System.Drawing.
        /// </summary>
        void Scale(System.Drawing.SizeF factor);
        void Scale(float ratio);
        event EventScroll Scroll;
        void ScrollControlIntoView(IControl activeControl);
        void Select();
        void SendToBack();
        void SetAutoScrollMargin(int x, int y);
        void SetBounds(int x, int y, int width, int height);
        void Show();
        ISite Site { get; set; }
        ISize Size { get; set; }
        event EventSizeChanged SizeChanged;
        void SuspendLayout();
        event EventSystemColorsChanged SystemColorsChanged;
        int TabIndex { get; set; }
        event EventTabIndexChanged TabIndexChanged;
        bool TabStop { get; set; }
        event EventTabStopChanged TabStopChanged;
        Object Tag { get; set; }
        event EventTextChanged TextChanged;
        int Top { get; set; }
        /// <summary>
        /// TopLevelControl is read-only and typed IControl.
        /// </summary>
        IControl TopLevelControl { get; }
        void Update();
        bool UseWaitCursor { get; set; }
        /// <summary>
        /// Only Validated, not Validating, is declared here; IOTDocument declares both.
        /// </summary>
        event EventValidated Validated;
        IVScrollProperties VerticalScroll { get; }
        bool Visible { get; set; }
        event EventVisibleChanged VisibleChanged;
        int Width { get; set; }

        /// <summary>
        /// SetStyle turns one ControlStyles flag on or off; UpdateStyles takes no arguments.
        /// </summary>
        void SetStyle(ControlStyles flag, bool value);
        void UpdateStyles();
    }
}
