/*
 * Declares a control that hosts document content and can sit among other control items. It extends
 * IControlItem and repeats most of IDocument's control-level members, but it leaves out
 * window-only ones such as Opacity, MdiParent and ShowDialog. Focus order is handled through
 * ActiveControl, GetNextControl and SelectNextControl, and z-order through BringToFront and
 * SendToBack, which take a parent, plus UpdateZOrder. FindForm and ParentForm return IDocument,
 * which links a control back to the window contract. Beyond the standard control members, it adds
 * a key pre-processing event, SetControlStyle, UpdateZOrder and a second paint event.
 */
using System;
namespace GUIEngine.WorkBench.ControlContainer
{
	public interface IDocumentControl : IControlItem
	{
		/// <summary>
		/// AccessibilityObject and AccessibleRole are typed as object, so callers must cast them to
		/// whatever the implementation supplies.
		/// </summary>
		object AccessibilityObject { get; }
		string AccessibleDefaultActionDescription { get; set; }
		string AccessibleDescription { get; set; }
		string AccessibleName { get; set; }
		Object AccessibleRole { get; set; }
		/// <summary>
		/// ActiveControl is settable, so focus inside the container can be assigned directly as
		/// well as moved with SelectNextControl.
		/// </summary>
		IControl ActiveControl { get; set; }
		bool AllowDrop { get; set; }
		AnchorStyles Anchor { get; set; }
		ISizeF AutoScaleDimensions { get; set; }
		AutoScaleMode AutoScaleMode { get; set; }
		bool AutoScroll { get; set; }
		ISize AutoScrollMargin { get; set; }
		ISize AutoScrollMinSize { get; set; }
		IPoint AutoScrollOffset { get; set; }
		IPoint AutoScrollPosition { get; set; }
		bool AutoSize { get; set; }
		event EventAutoSizeChanged AutoSizeChanged;
		AutoSizeMode AutoSizeMode { get; set; }
		AutoValidate AutoValidate { get; set; }
		event EventAutoValidateChanged AutoValidateChanged;
		IColor BackColor { get; set; }
		event EventBackColorChanged BackColorChanged;
		IImage BackgroundImage { get; set; }
		event EventBackgroundImageChanged BackgroundImageChanged;
		ImageLayout BackgroundImageLayout { get; set; }
		event EventBackgroundImageLayoutChanged BackgroundImageLayoutChanged;
		IAsyncResult BeginInvoke(System.Delegate method, object[] args);
		IAsyncResult BeginInvoke(System.Delegate method);
		event EventBindingContextChanged BindingContextChanged;
		/// <summary>
		/// BorderStyle, BindingContextChanged, ControlAdded and ResetBindings appear here but not
		/// on IDocument.
		/// </summary>
		BorderStyle BorderStyle { get; set; }
		int Bottom { get; }
		IRectangle Bounds { get; set; }
		/// <summary>
		/// Unlike IDocument's parameterless BringToFront, this takes the parent as an untyped
		/// Object. SendToBack further down takes the same argument.
		/// </summary>
		void BringToFront(Object Parent);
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
		event EventContextMenuChanged ContextMenuChanged;
		event EventControlAdded ControlAdded;
		IControlCollection Controls { get; }
		void CreateControl();
		bool Created { get; }
		ISurface CreateGraphics();
		ISizeF CurrentAutoScaleDimensions { get; }
		ICursor Cursor { get; set; }
		event EventCursorChanged CursorChanged;
		IControlBindingsCollection DataBindings { get; }
		IRectangle DisplayRectangle { get; }
		void Dispose();
		event EventDisposed Disposed;
		bool Disposing { get; }
		DockStyle Dock { get; set; }
		event EventDockChanged DockChanged;
		DragDropEffects DoDragDrop(object data, DragDropEffects allowedEffects);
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
		bool Equals(object obj);
		IDocument FindForm();
		bool Focus();
		bool Focused { get; }
		IFont Font { get; set; }
		event EventFontChanged FontChanged;
		IColor ForeColor { get; set; }
		event EventForeColorChanged ForeColorChanged;
		/// <summary>
		/// Returns IControl, whereas IDocument's GetChildAtPoint returns IControlItem.
		/// </summary>
		IControl GetChildAtPoint(IPoint pt);
		IControl GetChildAtPoint(IPoint pt,GetChildAtPointSkip skipValue);
		int GetHashCode();
		/// <summary>
		/// Takes a starting control and a direction flag and returns the neighbouring IControl.
		/// </summary>
		IControl GetNextControl(IControl ctl, bool forward);
		ISize GetPreferredSize(ISize proposedSize);
		new Type GetType();
		event EventGotFocus GotFocus;
		IntPtr Handle { get; }
		bool HasChildren { get; }
		int Height { get; set; }
		void Hide();
		IHScrollProperties HorizontalScroll { get; }
		event EventImeModeChanged ImeModeChanged;
		void Invalidate();
		void Invalidate(IRegion region,bool invalidateChildren);
		void Invalidate(bool invalidateChildren);
		void Invalidate(IRectangle rc, bool invalidateChildren);
		void Invalidate(IRegion region);
		void Invalidate(IRectangle rc);
		object Invoke(Delegate method, object[] args);
		object Invoke(System.Delegate method);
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
		/// <summary>
		/// A Load event is declared on the control itself, not only on the window that holds it.
		/// </summary>
		event EventLoad Load;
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
		string Name { get; set; }
		event EventPaint Paint;
		IControl Parent { get; set; }
		event EventParentChanged ParentChanged;
		IDocument ParentForm { get; }
		void PerformAutoScale();
		void PerformLayout(IControl affectedControl, String affectedProperty);
		void PerformLayout();
		IPoint PointToClient(IPoint p);
		IPoint PointToScreen(IPoint p);
		ISize PreferredSize{ get; }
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
		void ResumeLayout(bool performLayout);
		void ResumeLayout();
		int Right { get; }
		RightToLeft RightToLeft { get; set; }
		event EventRightToLeftChanged RightToLeftChanged;
		void Scale(float dx, float dy);
		void Scale(ISizeF factor);
		void Scale(float ratio);
		event EventScroll Scroll;
		void ScrollControlIntoView(IControl activeControl);
		void Select();
		/// <summary>
		/// Five arguments steer the move: the starting control, the direction, whether only tab
		/// stops count, whether nested children count, and whether to wrap around. The result is a
		/// bool.
		/// </summary>
		bool SelectNextControl(IControl ctl, bool forward, bool tabStopOnly, bool nested, bool wrap);
		void SendToBack(Object Parent);
		void SetAutoScrollMargin(int x, int y);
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
		event EventTextChanged TextChanged;
		int Top { get; set; }
		/// <summary>
		/// Read-only. It returns IControl, while FindForm and ParentForm return IDocument.
		/// </summary>
		IControl TopLevelControl { get; }
		string ToString();
		void Update();
		bool UseWaitCursor { get; set; }
		bool Validate();
		bool Validate(bool checkAutoValidate);
		/// <summary>
		/// Only the parameterless ValidateChildren is declared here; the ValidationConstraints
		/// overload exists only on IDocument.
		/// </summary>
		bool ValidateChildren();
		event EventValidated Validated;
		IVScrollProperties VerticalScroll { get; }
		bool Visible { get; set; }
		event EventVisibleChanged VisibleChanged;
		int Width { get; set; }
		void SetStyle(ControlStyles flag, bool value);
		/// <summary>
		/// Uses the PreProcessKey delegate, which no IDocument member uses, giving subscribers a
		/// key hook that is a separate event from KeyDown, KeyPress and KeyUp.
		/// </summary>
		event PreProcessKey OnKeyCodeRecieved;
		/// <summary>
		/// Takes a single DocumentControlStyles value with no on or off flag, unlike SetStyle
		/// above, which pairs a ControlStyles flag with a bool.
		/// </summary>
		void SetControlStyle(DocumentControlStyles style);
		/// <summary>
		/// Takes no arguments, unlike BringToFront and SendToBack, which take a parent.
		/// </summary>
		void UpdateZOrder();
		/// <summary>
		/// A second event of the same EventPaint type as Paint. The two are separate members, so a
		/// handler attached to one is not attached to the other.
		/// </summary>
		event EventPaint OnPaint;
	}
}
