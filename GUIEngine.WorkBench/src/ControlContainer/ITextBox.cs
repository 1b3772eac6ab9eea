 /*
  * Describes the contract for a text box control in the engine's own terms, so callers work
  * against interfaces such as IColor, IRectangle and IFont rather than a concrete control class.
  * It combines text editing members (appending, selecting, clipboard and undo operations, and
  * mapping between screen points, character indexes and line numbers) with general control members
  * for layout, painting, focus, drag-and-drop and cross-thread calls. Many settable properties are
  * paired with a matching Changed event, so listeners can react to the new value without polling.
  * Asynchronous calls follow a fixed order: BeginInvoke hands back an IAsyncResult, and that same
  * object must later be passed to EndInvoke to get the result.
  */
 using System;
 using System.ComponentModel;
 using System.Drawing;
 using System.Drawing.Drawing2D;


 namespace GUIEngine.WorkBench.ControlContainer
 {
	public interface ITextBox
	{
		// gets or sets whether the multiline IGUITextBox control accepts
		//       tab characters as input.
		bool AcceptsTab {get; set;}

		// gets or sets whether pressing Enter in a multiline IGUITextBox control creates a new line of text in the control or activates the default button for the form.
		bool AcceptsReturn {get; set;}

		// occurs when AcceptsTab changes
		event EventAcceptsTabChanged AcceptsTabChanged;

		bool AllowDrop {get; set;}

		AnchorStyles Anchor {get; set;}

		// appends text to the current text of the text box
		void AppendText(string text);

		IPoint AutoScrollOffset {get; set;}

		bool AutoSize {get; set;}

		event EventAutoSizeChanged AutoSizeChanged;

		IColor BackColor {get; set;}

		event EventBackColorChanged BackColorChanged;

		IImage BackgroundImage {get; set;}

		event EventBackgroundImageChanged BackgroundImageChanged;

		ImageLayout BackgroundImageLayout {get; set;}

		event EventBackgroundImageLayoutChanged BackgroundImageLayoutChanged;

		/// <summary>
		/// Takes the delegate plus an argument array for its parameters; the returned IAsyncResult
		/// is the handle EndInvoke accepts to retrieve the delegate's return value.
		/// </summary>
		IAsyncResult BeginInvoke(Delegate method, object[] args);

		IAsyncResult BeginInvoke(Delegate method);

		event EventBindingContextChanged BindingContextChanged;

		BorderStyle BorderStyle {get; set;}

		event EventBorderStyleChanged BorderStyleChanged;

		int Bottom {get;}

		IRectangle Bounds {get; set;}

		void BringToFront();

		bool CanFocus {get;}

		bool CanSelect {get;}

		bool CanUndo {get;}

		bool Capture {get; set;}

		bool CausesValidation {get; set;}

		event EventCausesValidationChanged CausesValidationChanged;

		void Clear();

		void ClearUndo();

		event EventClick Click;

		IRectangle ClientRectangle {get;}

		ISize ClientSize {get; set;}

		event EventClientSizeChanged ClientSizeChanged;

		string CompanyName {get;}

		bool Contains(IControl ctl);

		bool ContainsFocus {get;}

		IControlCollection Controls {get;}

		void Copy();

		void CreateControl();

		bool Created {get;}

		ISurface CreateGraphics();

		ICursor Cursor {get; set;}

		event EventCursorChanged CursorChanged;

		void Cut();

		IControlBindingsCollection DataBindings {get;}

		void DeselectAll();

		IRectangle DisplayRectangle {get;}

		event EventDisposed Disposed;

		bool Disposing {get;}

		DockStyle Dock {get; set;}

		event EventDockChanged DockChanged;

		DragDropEffects DoDragDrop(object data, DragDropEffects allowedEffects);

		event EventDoubleClick DoubleClick;

		event EventDragDrop DragDrop;

		event EventDragEnter DragEnter;

		event EventDragLeave DragLeave;

		event EventDragOver DragOver;

		void DrawToBitmap(IBitmap bitmap, IRectangle targetBounds);

		bool Enabled {get; set;}

		event EventEnabledChanged EnabledChanged;

		/// <summary>
		/// Returns object, so the caller has to cast the delegate's result back to its real type.
		/// </summary>
		object EndInvoke(IAsyncResult asyncResult);

		event EventEnter Enter;

		IDocument FindForm();

		bool Focus();

		bool Focused {get;}

		IFont Font {get; set;}

		event EventFontChanged FontChanged;

		IColor ForeColor {get; set;}

		event EventForeColorChanged ForeColorChanged;

		char GetCharFromPosition(IPoint pt);

		/// <summary>
		/// Together with GetLineFromCharIndex this maps a point to a line in two steps: first the
		/// point to a character index, then that index to its line number.
		/// </summary>
		int GetCharIndexFromPosition(IPoint pt);

		IControl GetChildAtPoint(IPoint pt);

		int GetFirstCharIndexFromLine(int lineNumber);

		int GetFirstCharIndexOfCurrentLine();

		int GetLineFromCharIndex(int index);

		/// <summary>
		/// Unlike the neighbouring members, this returns System.Drawing.Point rather than IPoint,
		/// so callers get a platform value type instead of an engine interface.
		/// </summary>
		System.Drawing.Point GetPositionFromCharIndex(int index);

		ISize GetPreferredSize(ISize proposedSize);

		event EventGotFocus GotFocus;

		/// <summary>
		/// Exposes the native window handle as a raw IntPtr, one of the few members not wrapped in
		/// an engine interface.
		/// </summary>
		IntPtr Handle {get;}

		bool HasChildren {get;}

		int Height {get; set;}

		void Hide();

		bool HideSelection {get; set;}

		event EventHideSelectionChanged HideSelectionChanged;

		/// <summary>
		/// The six overloads cover the whole control, a rectangle or a region, each with or without
		/// a flag that extends the request to child controls.
		/// </summary>
		void Invalidate();

		void Invalidate(IRectangle rc, bool invalidateChildren);

		void Invalidate(IRegion region);

		void Invalidate(bool invalidateChildren);

		void Invalidate(IRegion region, bool invalidateChildren);

		void Invalidate(IRectangle rc);

		/// <summary>
		/// Unlike BeginInvoke, this hands back the delegate's result directly as object;
		/// InvokeRequired is the property a caller checks to see whether it must marshal the call
		/// this way.
		/// </summary>
		object Invoke(Delegate method);

		object Invoke(Delegate method, object[] args);

		bool InvokeRequired {get;}

		bool IsAccessible {get; set;}

		bool IsDisposed {get;}

		bool IsHandleCreated {get;}

		bool IsMirrored {get;}

		event EventKeyDown KeyDown;

		event EventKeyPress KeyPress;

		event EventKeyUp KeyUp;

		event EventLeave Leave;

		int Left {get; set;}

		string[] Lines {get; set;}

		IPoint Location {get; set;}

		event EventLocationChanged LocationChanged;

		event EventLostFocus LostFocus;

		ISize MaximumSize {get; set;}

		int MaxLength {get; set;}

		ISize MinimumSize {get; set;}

		bool Modified {get; set;}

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

		bool Multiline {get; set;}

		event EventMultilineChanged MultilineChanged;

		string Name {get; set;}

		event EventPaint Paint;

		IControl Parent {get; set;}

		event EventParentChanged ParentChanged;

		char PasswordChar {get; set;}

		void Paste();

		void PerformLayout();

		IPoint PointToClient(IPoint p);

		IPoint PointToScreen(IPoint p);

		int PreferredHeight {get;}

		ISize PreferredSize {get;}

		string ProductName {get;}

		string ProductVersion {get;}

		bool ReadOnly {get; set;}

		event EventReadOnlyChanged ReadOnlyChanged;

		bool RecreatingHandle {get;}

		IRectangle RectangleToClient(IRectangle r);

		IRectangle RectangleToScreen(IRectangle r);

		void Refresh();

		IRegion Region {get; set;}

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

		/// <summary>
		/// The performLayout argument lets the caller decide whether layout runs as soon as layout
		/// resumes.
		/// </summary>
		void ResumeLayout(bool performLayout);

		int Right {get;}

		RightToLeft RightToLeft {get; set;}

		event EventRightToLeftChanged RightToLeftChanged;

		/// <summary>
		/// Three forms: separate x and y factors, one ratio applied to both axes, or an ISizeF
		/// holding both factors; Scale(2f) and Scale(2f, 2f) state the same factor.
		/// </summary>
		void Scale(float dx, float dy);

		void Scale(float ratio);

		void Scale(ISizeF factor);

		void ScrollToCaret();

		void Select();

		/// <summary>
		/// Takes a start index and a character count, the same pair that SelectionStart and
		/// SelectionLength expose; for example, start 3 with length 4 in "abcdefgh" covers "defg".
		/// </summary>
		void Select(int start, int length);

		void SelectAll();

		string SelectedText {get; set;}

		int SelectionLength {get; set;}

		int SelectionStart {get; set;}

		void SendToBack();

		void SetBounds(int x, int y, int width, int height);

		bool ShortcutsEnabled {get; set;}

		void Show();

		ISize Size {get; set;}

		event EventSizeChanged SizeChanged;

		event EventStyleChanged StyleChanged;

		void SuspendLayout();

		event EventSystemColorsChanged SystemColorsChanged;

		int TabIndex {get; set;}

		event EventTabIndexChanged TabIndexChanged;

		bool TabStop {get; set;}

		event EventTabStopChanged TabStopChanged;

		object Tag {get; set;}

		string Text {get; set;}

		HorizontalAlignment TextAlign {get; set;}

		event EventTextAlignChanged TextAlignChanged;

		event EventTextChanged TextChanged;

		int TextLength {get;}

		int Top {get; set;}

		IControl TopLevelControl {get;}

		/// <summary>
		/// Redeclared so that it is part of the interface contract; any implementing class already
		/// inherits a public ToString from object, so this adds nothing an implementer must write.
		/// </summary>
		string ToString();

		void Undo();

		void Update();

		bool UseSystemPasswordChar {get; set;}

		bool UseWaitCursor {get; set;}

		event EventValidated Validated;

		event EventValidating Validating;

		bool Visible {get; set;}

		event EventVisibleChanged VisibleChanged;

		int Width {get; set;}

		bool WordWrap {get; set;}
	}
 }
