/*
 * Describes a top-level window through interfaces, so callers need no reference to a concrete
 * forms class. It gathers window settings such as borders, MDI, opacity and dialog results,
 * general control members for layout, painting, focus and cross-thread calls, and a long list of
 * events with their own delegate types. ActiveForm, ActiveMdiChild and FindForm return IOTDocument
 * again, while ParentForm and the owned-form methods use IDocument, so two form abstractions meet
 * here.
 */
using System;
using System.ComponentModel;

namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IOTDocument
    {
        /// <summary>
        /// Both are read-only and typed as this interface, so moving from one window to another
        /// keeps the caller on the same abstraction.
        /// </summary>
        IOTDocument ActiveForm { get; }
        IOTDocument ActiveMdiChild { get; }

        bool AllowTransparency { get; set;}
        /// <summary>
        /// Accept and cancel buttons are set by method, not by property, so there is no getter to
        /// read them back.
        /// </summary>
        void SetAcceptButton(IButton button);
        void SetCancelButton(IButton button);
        /// <summary>
        /// AutoScale and AutoScaleBaseSize sit beside AutoScaleDimensions and AutoScaleMode further
        /// down. Both scaling styles are exposed, and which one takes effect is left to the
        /// implementation.
        /// </summary>
        bool AutoScale { get; set; }
        ISize AutoScaleBaseSize { get; set;}
        bool AutoScroll { get; set;}
        bool AutoSize { get; set;}
        AutoSizeMode AutoSizeMode { get; set;}
        AutoValidate AutoValidate { get; set;}
        IColor BackColor { get; set;}
        FormBorderStyle FormBorderStyle { get; set;}
        ISize ClientSize { get; set;}
        bool ControlBox { get; set;}
        IRectangle DesktopBounds { get; set;}
        IPoint DesktopLocation { get; set;}
        /// <summary>
        /// DialogResult has a setter and is also the return type of ShowDialog, so the same enum
        /// carries a window's outcome both ways.
        /// </summary>
        DialogResult DialogResult { get; set;}
        bool HelpButton { get; set;}
        IIcon Icon { get; set;}
        /// <summary>
        /// IsMdiChild is read-only while IsMdiContainer is settable; MdiParent is the only settable
        /// member here tied to being a child.
        /// </summary>
        bool IsMdiChild { get;}
        bool IsMdiContainer { get; set;}
        bool IsRestrictedWindow { get;}
        bool KeyPreview { get; set;}
        IPoint Location { get; set;}
        ISize MaximumSize { get; set;}
        /// <summary>
        /// CompareWithDocument takes a plain Object rather than IOTDocument, so it accepts any
        /// value. How a match is decided is left to the implementation, and the method is separate
        /// from Equals declared near the end.
        /// </summary>
        bool CompareWithDocument(Object comparedObject);
        ISize MinimumSize { get; set;}
        bool MaximizeBox { get; set;}
        /// <summary>
        /// MdiParent is typed object, so no compile-time check stops an unrelated value from being
        /// assigned.
        /// </summary>
        object MdiParent { get; set;}
        bool MinimizeBox { get; set;}
        bool Modal { get;}
        /// <summary>
        /// Opacity is a double, and the interface itself puts no range on it.
        /// </summary>
        double Opacity { get; set;}
        IRectangle RestoreBounds { get;}
        bool RightToLeftLayout { get; set;}
        bool ShowInTaskbar { get; set;}
        bool ShowIcon { get; set;}
        ISize Size { get; set;}
        SizeGripStyle SizeGripStyle { get; set;}
        FormStartPosition StartPosition { get; set;}
        int TabIndex { get; set;}
        bool TabStop { get; set;}
        String Text { get; set;}
        bool TopLevel { get; set;}
        bool TopMost { get; set;}
        IColor TransparencyKey { get; set;}
        FormWindowState WindowState { get; set;}
        ISizeF AutoScaleDimensions { get; set;}
        AutoScaleMode AutoScaleMode { get; set;}
        ISizeF CurrentAutoScaleDimensions { get;}
        IDocument ParentForm { get;}
        ISize AutoScrollMargin { get; set;}
        IPoint AutoScrollPosition { get; set;}
        ISize AutoScrollMinSize { get; set;}
        IRectangle DisplayRectangle { get;}
        IHScrollProperties HorizontalScroll { get;}
        IVScrollProperties VerticalScroll { get;}
        bool AllowDrop { get; set;}
        AnchorStyles Anchor { get; set;}
        IPoint AutoScrollOffset { get; set;}
        IImage BackgroundImage { get; set;}
        ImageLayout BackgroundImageLayout { get; set;}
        int Bottom { get;}
        IRectangle Bounds { get; set;}
        bool CanFocus { get;}
        bool CanSelect { get;}
        bool Capture { get; set;}
        bool CausesValidation { get; set;}
        IRectangle ClientRectangle { get;}
        String CompanyName { get;}
        bool ContainsFocus { get;}
        IControlCollection Controls { get;}
        bool Created { get;}
        ICursor Cursor { get; set;}
        IControlBindingsCollection DataBindings { get;}
        bool IsDisposed { get;}
        bool Disposing { get;}
        DockStyle Dock { get; set;}
        bool Enabled { get; set;}
        bool Focused { get;}
        IFont Font { get; set;}
        IColor ForeColor { get; set;}
        /// <summary>
        /// Handle has no setter; IsHandleCreated and RecreatingHandle below report its state.
        /// </summary>
        IntPtr Handle { get;}
        bool HasChildren { get;}
        int Height { get; set;}
        bool IsHandleCreated { get;}
        /// <summary>
        /// InvokeRequired goes with Invoke, BeginInvoke and EndInvoke further down, which take a
        /// Delegate and, in some overloads, an Object[] of arguments.
        /// </summary>
        bool InvokeRequired { get;}
        bool IsAccessible { get; set;}
        bool IsMirrored { get;}
        int Left { get; set;}
        String Name { get; set;}
        /// <summary>
        /// Parent is an IControl and settable, kept apart from the MDI parent held in MdiParent.
        /// </summary>
        IControl Parent { get; set;}
        String ProductName { get;}
        String ProductVersion { get;}
        bool RecreatingHandle { get;}
        IRegion Region { get; set;}
        int Right { get;}
        RightToLeft RightToLeft { get; set;}
        ISite Site { get; set;}
        object Tag { get; set;}
        int Top { get; set;}
        bool UseWaitCursor { get; set;}
        bool Visible { get; set;}
        int Width { get; set;}
        ISize PreferredSize { get;}

        String ToString();

        /// <summary>
        /// Both ValidateChildren overloads return bool; the parameterless one leaves the choice of
        /// constraints to the implementation.
        /// </summary>
        bool ValidateChildren();
        bool ValidateChildren(ValidationConstraints validationConstraints);

        /// <summary>
        /// RemoveOwnedForm and AddOwnedForm take IDocument, so owned windows are referenced through
        /// that abstraction and not through IOTDocument.
        /// </summary>
        void RemoveOwnedForm(IDocument ownedForm);
        void SetDesktopBounds(int x, int y, int width, int height);
        void SetDesktopLocation(int x, int y);
        /// <summary>
        /// ShowDialog returns a DialogResult, while Show further down returns nothing.
        /// </summary>
        DialogResult ShowDialog();
        void Activate();
        void AddOwnedForm(IDocument ownedForm);
        void Close();
        void LayoutMdi(MdiLayout value);
        void PerformAutoScale();
        bool Validate();
        bool Validate(bool checkAutoValidate);

        void ScrollControlIntoView(IControl activeControl);
        void SetAutoScrollMargin(int x, int y);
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
        /// ResumeLayout pairs with SuspendLayout below. The bool overload passes performLayout, so
        /// the caller chooses whether a layout pass follows the resume.
        /// </summary>
        void ResumeLayout();
        void ResumeLayout(bool performLayout);
        void SetBounds(int x, int y, int width, int height);
        void SuspendLayout();
        void PerformLayout();
        /// <summary>
        /// This overload names the affected control and the property as a string, for a layout pass
        /// aimed at one change.
        /// </summary>
        void PerformLayout(IControl affectedControl, string affectedProperty);
        IPoint PointToScreen(IPoint p);
        IRectangle RectangleToClient(IRectangle r);
        IRectangle RectangleToScreen(IRectangle r);
        /// <summary>
        /// Three Scale overloads: one ratio for both axes, separate dx and dy factors, or a single
        /// ISizeF factor.
        /// </summary>
        void Scale(float ratio);
        void Scale(float dx, float dy);
        void Scale(ISizeF factor);
        void Select();
        void SendToBack();
        void Show();
        void Update();

        /// <summary>
        /// BeginInvoke returns an IAsyncResult that EndInvoke accepts. EndInvoke returns the
        /// delegate's result as Object, so the caller must cast it.
        /// </summary>
        IAsyncResult BeginInvoke(Delegate method, Object[] args);
        void BringToFront();
        bool Contains(IControl ctl);
        /// <summary>
        /// CreateGraphics returns ISurface, so drawing also goes through an interface and not a
        /// concrete graphics class.
        /// </summary>
        ISurface CreateGraphics();
        void CreateControl();

        Object EndInvoke(IAsyncResult asyncResult);

        DragDropEffects DoDragDrop(Object data, DragDropEffects allowedEffects);
        bool Focus();
        void DrawToBitmap(IBitmap bitmap, IRectangle targetBounds);
        IOTDocument FindForm();
        /// <summary>
        /// Six Invalidate overloads cover the whole area, a region or a rectangle, each with or
        /// without a flag for child controls.
        /// </summary>
        void Invalidate();
        void Invalidate(bool invalidateChildren);
        Object Invoke(Delegate method, Object[] args);
        IAsyncResult BeginInvoke(Delegate method);
        /// <summary>
        /// GetChildAtPoint returns IControlItem here, a different type from the IControl that
        /// IPanel's GetChildAtPoint returns.
        /// </summary>
        IControlItem GetChildAtPoint(IPoint pt, GetChildAtPointSkip skipValue);
        IControlItem GetChildAtPoint(IPoint pt);
        void SetStyle(ControlStyles flag, bool value);
        void Hide();
        void Invalidate(IRegion region);
        void Invalidate(IRegion region, bool invalidateChildren);
        void Invalidate(IRectangle rc);
        void Invalidate(IRectangle rc, bool invalidateChildren);
        Object Invoke(Delegate method);
        ISize GetPreferredSize(ISize proposedSize);



        void Dispose();

        /// <summary>
        /// GetType, Equals and GetHashCode restate public System.Object members, so any
        /// implementing class already satisfies them without extra code.
        /// </summary>
        Type GetType();
        bool Equals(Object obj);
        int GetHashCode();

        /// <summary>
        /// Every event uses its own delegate type named Event plus the event name, so handlers must
        /// match those signatures.
        /// </summary>
        event EventAutoSizeChanged AutoSizeChanged;
        event EventAutoValidateChanged AutoValidateChanged;
        event EventHelpButtonClicked HelpButtonClicked;
        event EventMaximizedBoundsChanged MaximizedBoundsChanged;
        event EventMaximumSizeChanged MaximumSizeChanged;
        event EventMarginChanged MarginChanged;
        event EventMinimumSizeChanged MinimumSizeChanged;
        event EventTabIndexChanged TabIndexChanged;
        event EventTabStopChanged TabStopChanged;
        event EventActivated Activated;
        /// <summary>
        /// Closing, FormClosing and Closed are all exposed; which of them are raised, and in what
        /// order, is up to the implementation.
        /// </summary>
        event EventClosing Closing;
        event EventClosed Closed;
        event EventDeactivate Deactivate;
        event EventFormClosing FormClosing;
        event EventLoad Load;
        event EventMdiChildActivate MdiChildActivate;
        event EventMenuComplete MenuComplete;
        event EventMenuStart MenuStart;
        event EventRightToLeftLayoutChanged RightToLeftLayoutChanged;
        event EventShown Shown;
        event EventResizeBegin ResizeBegin;
        event EventResizeEnd ResizeEnd;
        event EventScroll Scroll;
        event EventBackColorChanged BackColorChanged;
        event EventBackgroundImageChanged BackgroundImageChanged;
        event EventBackgroundImageLayoutChanged BackgroundImageLayoutChanged;
        event EventCausesValidationChanged CausesValidationChanged;
        event EventClientSizeChanged ClientSizeChanged;
        event EventContextMenuChanged ContextMenuChanged;
        event EventContextMenuStripChanged ContextMenuStripChanged;
        event EventCursorChanged CursorChanged;
        event EventDockChanged DockChanged;
        event EventEnabledChanged EnabledChanged;
        event EventFontChanged FontChanged;
        event EventForeColorChanged ForeColorChanged;
        event EventLocationChanged LocationChanged;
        event EventRegionChanged RegionChanged;
        event EventRightToLeftChanged RightToLeftChanged;
        event EventSizeChanged SizeChanged;
        event EventTextChanged TextChanged;
        event EventVisibleChanged VisibleChanged;
        event EventClick Click;
        event EventDragDrop DragDrop;
        event EventDragEnter DragEnter;
        event EventDragOver DragOver;
        event EventDragLeave DragLeave;
        event EventHandleCreated HandleCreated;
        event EventHandleDestroyed HandleDestroyed;
        event EventPaddingChanged PaddingChanged;
        event EventPaint Paint;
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
        event EventParentChanged ParentChanged;
        event EventImeModeChanged ImeModeChanged;
        event EventDisposed Disposed;
    }


}
