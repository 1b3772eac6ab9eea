namespace GUIEngine.WorkBench.ControlContainer
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using GUIEngine.WorkBench.DocumentContainer;
	using ObjectStore.xml;

	/// <summary>
	/// Represents a form or a Document Screen.
	/// </summary>
	public abstract class IDocumentGraph
	{
		/// <summary>Occurs when the MinimumSize property value changes.</summary>
		private event EventMinimumSizeChanged MinimumSizeChanged;

		/// <summary>Gets or sets a value indicating whether the control can receive drag-and-drop information.</summary>
		public abstract bool AllowDrop{get; set;}
		/// <summary>Gets or sets a value indicating whether the opacity of the form can be adjusted.</summary>
		public abstract bool AllowTransparency{get; set;}
		/// <summary>Gets or sets the edges of the container to which the IDocument is bound.</summary>
		public abstract AnchorStyles Anchor{get; set;}
		/// <summary> Gets or sets a value indicating whether the form should adjust its size to fit the height of the font used on the form and scale its controls.</summary>
		public abstract bool AutoScale{get; set;}
		/// <summary> Gets or sets the base size used for autoscaling of the form.</summary>
		public abstract ISize AutoScaleBaseSize{get; set;}
		/// <summary> Gets or sets the dimensions that this form was designed to gracefully autoscale from.</summary>
		public abstract ISizeF AutoScaleDimensions{get; set;}
		/// <summary> Gets or sets the automatic scaling mode of the IDocument.</summary>
		public abstract AutoScaleMode AutoScaleMode{get; set;}
		/// <summary>Gets or sets whether the form should automatically set its size and display the controls on them.</summary>
		public abstract bool AutoScroll{get;set;}
		/// <summary>Gets or sets a value indicating whether the MdiContainer's scroll position is based on the maximum extents of all MDI child forms.</summary>
		public abstract bool AutoScrollCanvas{get; set;}
		/// <summary>Gets or sets the scroll offset of a multiple-document interface (MDI) parent forms MDI client region based on the maximum and minimum extent of all MDI child forms.</summary>
		public abstract Point AutoScrollCanvasPosition{get; set;}
		/// <summary>Gets or sets the size of the auto-scroll margin.</summary>
		public abstract ISize AutoScrollMargin{get; set;}
		///<summary> Gets or sets a value that overrides the default size (0,0) for the auto-scroll-minimum size.</summary>
		public abstract ISize AutoScrollMinSize{get; set;}
		/// <summary>Gets or sets a IPoint value representing the position of the scroll bars relative to their client area.</summary>
		public abstract IPoint AutoScrollOffset{get; set;}
		/// <summary>Gets or sets a IPoint value representing the scroll position.</summary>
		public abstract IPoint AutoScrollPosition{get; set;}
		/// <summary>Gets or sets a value indicating whether this IDocument adjusts its size to fit the size of its contents.</summary>
		public abstract bool AutoSize{get; set;}
		/// <summary>Gets or sets the AutoSizeMode of the IDocument.</summary>
		public abstract AutoSizeMode AutoSizeMode{get; set;}
		/// <summary>Gets or sets the mode IDocument uses to complete data validation.</summary>
		public abstract AutoValidate AutoValidate{get; set;}
		/// <summary>Gets or sets the background color for the control.</summary>
		public abstract IColor BackColor{get; set;}
		/// <summary>Gets or sets the background image.</summary>
		public abstract IImage BackgroundImage{get; set;}
		/// <summary>Gets or sets the background image layout.</summary>
		public abstract ImageLayout BackgroundImageLayout{get; set;}
		/// <summary>Gets the distance between the bottom edge of the IDocument and the top edge of its container's client area.</summary>
		public abstract int Bottom{get;}
		/// <summary>Gets the size of the area available to host a maximized IDocument.</summary>
		/// <see cref="IDocument.Bounds"/>
		public abstract IRectangle Bounds{get; set;}
		/// <summary>Gets a value indicating whether the control can receive focus.</summary>
		public abstract bool CanFocus{get;}
		/// <summary>Gets a value determining if the IDocument can be selected.</summary>
		public abstract bool CanSelect{get;}
		/// <summary>Gets a value indicating whether the control has captured the mouse.</summary>
		public abstract bool Capture{get; set;}
		/// <summary>Gets or sets a value indicating whether the control causes validation to be performed on any controls that require validation when it receives focus.</summary>
		public abstract bool CausesValidation{get; set;}
		/// <summary>Gets the rectangle that represents the client area of the control.</summary>
		public abstract IRectangle ClientRectangle{get;}
		/// <summary>Gets or sets the size of the IDocument's client area.</summary>
		public abstract ISize ClientSize{get; set;}
		/// <summary>Gets or sets the name of the company of the application, which a form belongs to.</summary>
		public abstract string CompanyName{get;}
		/// <summary>Gets the IContainer that contains the component.</summary>
		public abstract System.ComponentModel.IContainer Container{get;}
		/// <summary>Retrieves a value indicating whether the specified control is a child of the IDocument.</summary>
		public abstract bool Contains(IControl ctl);
		/// <summary>Gets a value indicating whether the control, or one of its child controls, currently has the input focus.</summary>
		public abstract bool ContainsFocus{get;}
		/// <summary>Gets or sets a value indicating whether the control box is displayed in the caption bar of the form.</summary>
		public abstract bool ControlBox{get; set;}
		/// <summary>Gets the collection of controls contained within the control.</summary>
		public abstract IControlCollection Controls{get;}
		/// <summary>Gets a value indicating if the control is created.</summary>
		public abstract bool Created{get;}
		/// <summary>Gets the current autodimensions of the IDocument.</summary>
		public abstract ISizeF CurrentAutoScaleDimensions{get;}
		/// <summary>Gets or sets the cursor that is displayed when the mouse pointer is over the control.</summary>
		public abstract ICursor Cursor{get; set;}
		/// <summary>Gets the bindings for the control.</summary>
		public abstract IControlBindingsCollection DataBindings{get;}
		/// <summary>Gets the default size and position of the IDocument on the screen.</summary>
		public abstract System.Drawing.Rectangle DefaultFormBounds{get;}
		/// <summary>Gets or sets the size and location of the form on the Windows desktop.</summary>
		public abstract IRectangle DesktopBounds{get; set;}
		/// <summary>Gets or sets the location of the form on the Windows desktop.</summary>
		public abstract IPoint DesktopLocation{get; set;}
		/// <summary>Gets or sets the dialog result from the form.</summary>
		public abstract DialogResult DialogResult{get; set;}
		/// <summary>Gets the rectangle that represents the display area of the form.</summary>
		public abstract IRectangle DisplayRectangle{get;}
		/// <summary>Releases the resources used by the IDocument.</summary>
		public abstract void Dispose();
		/// <summary>Gets whether the component is in the process of being disposed of.</summary>
		public abstract bool Disposing{get;}
		/// <summary>Gets or sets which control borders are docked to its parent control and determines how a control is resized with its parent.</summary>
		public abstract DockStyle Dock{get; set;}
		/// <summary>Begins a drag-and-drop operation.</summary>
		public abstract DragDropEffects DoDragDrop(object data, DragDropEffects allowedEffects);
		/// <summary>Renders the IDocument into the specified bitmap.</summary>
		public abstract void DrawToBitmap(IBitmap bitmap, IRectangle targetBounds);
		/// <summary>Gets or sets a value indicating whether the IDocument is Enabled.</summary>
		public abstract bool Enabled{get; set;}
		/// <summary>Gets a value indicating whether the control has input focus.</summary>
		public abstract bool Focused{get;}
		/// <summary>Gets or sets the font of the text displayed by the control.</summary>
		public abstract IFont Font{get; set;}
		/// <summary>Gets or sets the IDocument background color.</summary>
		public abstract IColor ForeColor{get;set;}
		/// <summary>Gets or sets the border style of the IDocument.</summary>
		public abstract FormBorderStyle FormBorderStyle{get;set;}
		/// <summary>Gets the window handle that the control is bound to.</summary>
		public abstract IntPtr Handle{get;}
		/// <summary>Gets a value indicating whether the control has child controls.</summary>
		public abstract bool HasChildren{get;}
		/// <summary>Gets or sets the height of the IDocument.</summary>
		public abstract int Height{get; set;}
		/// <summary>Gets or sets whether a help button should be displayed in the caption box of the IDocument.</summary>
		public abstract bool HelpButton{get; set;}
		/// <summary>Horizontal scroll bar (visible on forms only).</summary>
		public abstract IHScrollProperties HorizontalScroll{get;}
		/// <summary>Gets or sets the icon for the form.</summary>
		public abstract IIcon Icon{get; set;}
		/// <summary>Gets a value indicating whether the caller must call an invoke method when making method calls to the control because the caller is on a different thread than the one the control was created on.</summary>
		public abstract bool InvokeRequired{get;}
		/// <summary>Gets or sets a value indicating whether MSAA provides accessibility-enhancing information about the control.</summary>
		public abstract bool IsAccessible{get;set;}
		/// <summary>Gets a value indicating whether the IDocument has been disposed.</summary>
		public abstract bool IsDisposed{get;}
		/// <summary>Gets a value indicating whether the control has been created.</summary>
		public abstract bool IsHandleCreated{get;}
		/// <summary>Gets a value indicating whether the IDocument is a multiple-document interface (MDI) child form.</summary>
		public abstract bool IsMdiChild{get;}
		/// <summary>Gets or sets a value indicating whether the IDocument is a multiple-document <see cref="GUIEngine.WorkBench.ControlContainer.IDocument"/>interface (MDI) container form.</summary>
		public abstract bool IsMdiContainer{get;set;}
		/// <summary>Gets a value indicating whether the font that is being used for the IDocument is designed for a right-to-left language.</summary>
		public abstract bool IsMirrored{get;}
		/// <summary>Gets a value indicating whether the form is a restricted window.</summary>
		public abstract bool IsRestrictedWindow{get;}
		/// <summary> Gets or sets a value indicating whether the form will receive key events.</summary>
		public abstract bool KeyPreview{get; set;}
		/// <summary>Gets or sets the coordinates of the upper-left corner of the control relative to the upper-left corner of its container.</summary>
		public abstract int Left{get; set;}
		/// <summary>Gets or sets the coordinates of the upper-left corner of the control relative to the upper-left corner of its container.</summary>
		public abstract IPoint Location{get; set;}
		/// <summary>Gets or sets a value indicating whether the maximize button is displayed in the caption bar of the form.</summary>
		public abstract bool MaximizeBox{get; set;}
		/// <summary>Gets or sets the maximum size the IDocument can be resized to.</summary>
		public abstract ISize MaximumSize{get; set;}
		/// <summary>Gets or sets the parent container of the MDI child form.</summary>
		public abstract object MdiParent{get;set;}
		/// <summary>Gets or sets the menu item that is displayed in the menu bar of an MDI parent form that, when clicked, will display a list of all the child
		/// forms that are currently open.</summary>
		public abstract IMainMenu Menu{get; set;}
		/// <summary>Gets the merged menu for this IDocument and is bound to the container of this IDocument.</summary>
		public abstract IMainMenu MergedMenu{get;}
		/// <summary>Gets or sets a value indicating whether the minimize button is displayed.</summary>
		public abstract bool MinimizeBox{get; set;}
		/// <summary>Gets or sets the minimum size that the IDocument may be resized to.</summary>
		public abstract ISize MinimumSize{get; set;}
		/// <summary>Gets a value indicating whether a IDocument is modal.</summary>
		public abstract bool Modal{get;}
		/// <summary>Gets or sets the name of the object to identify to other controls in code.</summary>
		public abstract string Name{get; set;}
		/// <summary>Gets or sets a value indicating whether the IDocument should allow both its text and borders to be fully transparent.</summary>
		public abstract double Opacity{get; set;}
		/// <summary>Creates a document graph from its XML description. The base implementation returns null.</summary>
		public virtual IDocumentGraph DocumentGraphFromXML(IXMLNode documentXML)
		{
			return null;
		}

		/// <summary> Gets or sets the IDocument that owns this IDocument. </summary>
		public abstract IDocument Owner{get;set;}
		/// <summary>Gets the control's parent container.</summary>
		public abstract IControl Parent{get; set;}
		/// <summary>Gets the form that the IDocument is assigned to.</summary>
		public abstract IDocument ParentForm{get;}
		/// <summary>Gets a value indicating whether the control has been recreated.</summary>
		public abstract bool RecreatingHandle{get;}
		/// <summary>Gets or sets the window region associated with the form.</summary>
		public abstract IRegion Region{get; set;}
		/// <summary>Gets the width (in pixels) and height (in pixels) that is specified as the default when you defined the control.</summary>
		public abstract ISize PreferredSize{get;}
		/// <summary>Gets the product name of the assembly containing the IDocument.</summary>
		public abstract string ProductName{get;}
		/// <summary>Gets the version of the assembly containing the IDocument.</summary>
		public abstract string ProductVersion{get;}
		/// <summary>Gets the size and location of the form before it was minimized or maximized.</summary>
		public abstract IRectangle RestoreBounds{get;}
		/// <summary>Gets the distance between the right edge of the IDocument and the left edge of its container's client area.</summary>
		public abstract int Right{get;}
		/// <summary>Gets a value indicating whether right-to-left mirror placement is turned on.</summary>
		public abstract bool RightToLeftLayout{get; set;}
		/// <summary>Gets or sets whether the text appears from right to left (the right-to-left mirror image of normal text) for controls with
		/// text and when the Text property is not set to Center.</summary>
		public abstract RightToLeft RightToLeft{get; set;}
		/// <summary>Vertical scroll bar (visible on forms only).</summary>
		public abstract IVScrollProperties VerticalScroll{get;}

		/// <summary>Gets the closest parent form or IDocument of the control.</summary>
		public abstract IDocument FindForm();
		/// <summary>Sets input focus to the control.</summary>
		public abstract bool Focus();
		/// <summary>Activates the control.</summary>
		public abstract void Select();
		/// <summary>Retrieves the child control that is located at the specified coordinates.</summary>
		public abstract IControlItem GetChildAtPoint(IPoint pt);
		/// <summary>Retrieves the child control that is located at the specified coordinates, skipping the specified kinds of child controls.</summary>
		public abstract IControlItem GetChildAtPoint(IPoint pt, GetChildAtPointSkip skipValue);
		/// <summary>Returns the closest size to the current size of the control for layout purposes.</summary>
		public abstract ISize GetPreferredSize(ISize proposedSize);

		/// <summary>Prohibits the calling thread from executing until the control has been created.</summary>
		public abstract void CreateControl();
		/// <summary>Creates Windows surface.</summary>
		public abstract ISurface CreateGraphics();
		/// <summary>Forces the control to invalidate its client area and immediately redraw itself and any child controls.</summary>
		public abstract void Refresh();
		/// <summary>Invalidates a region of the control and causes a paint message to be sent to the control.</summary>
		public abstract void Invalidate(IRegion region);
		/// <summary>Invalidates a specified region of the control and causes a paint message to be sent to the control.</summary>
		public abstract void Invalidate(IRegion region, bool invalidateChildren);
		/// <summary>Invalidates a specified region of the control and causes a paint message to be sent to the control.</summary>
		public abstract void Invalidate(IRectangle rc, bool invalidateChildren);
		/// <summary>Invalidates the specified region of the control (adds it to the control's update region, which is the area that will be repainted at the next paint
		/// operation), and causes a paint message to be sent to the control.</summary>
		public abstract void Invalidate(IRectangle rc);
		/// <summary>Causes the control to redraw the invalidated region within its client area.</summary>
		public abstract void Invalidate();
		/// <summary>Invalidates the entire surface of the control and causes the control to be redrawn.</summary>
		public abstract void Invalidate(bool invalidateChildren);

		/// <summary>Performs scaling of the IDocument and its children.</summary>
		public abstract void PerformAutoScale();
		/// <summary>Calls the <see cref="PerformLayout(IControl, string)"/> method.</summary>
		public abstract void PerformLayout();
		/// <summary>Performs the layout of a control.</summary>
		public abstract void PerformLayout(IControl affectedControl, string affectedProperty);
		/// <summary>Reverses the effect of SuspendLayout.</summary>
		public abstract void ResumeLayout();
		/// <summary>Resumes usual layout logic, optionally forcing an immediate layout of pending layout requests.</summary>
		public abstract void ResumeLayout(bool performLayout);
		/// <summary>Temporarily suspends the layout logic for the IDocument.</summary>
		public abstract void SuspendLayout();

		/// <summary>Resets the BackColor property to its default value.</summary>
		public abstract void ResetBackColor();
		/// <summary>Resets the Cursor property to its default value.</summary>
		public abstract void ResetCursor();
		/// <summary>Resets the Font property to its default value.</summary>
		public abstract void ResetFont();
		/// <summary>Resets the ForeColor property to its default value.</summary>
		public abstract void ResetForeColor();
		/// <summary>Resets the ImeMode property to its default value.</summary>
		public abstract void ResetImeMode();
		/// <summary>Resets the RightToLeft property to its default value.</summary>
		public abstract void ResetRightToLeft();
		/// <summary>Resets the Text property to its default value.</summary>
		public abstract void ResetText();

		/// <summary>Converts a IRectangle from the callers client coordinate system to the coordinate system used internally by the IDocument. </summary>
		public abstract IRectangle RectangleToClient(IRectangle r);
		/// <summary>Converts a IRectangle from client coordinates to screen coordinates.</summary>
		public abstract IRectangle RectangleToScreen(IRectangle r);
		/// <summary>Computes the location of the specified screen point into client coordinates.</summary>
		public abstract IPoint PointToClient(IPoint p);
		/// <summary>Computes the location of the specified client point into screen coordinates.</summary>
		public abstract IPoint PointToScreen(IPoint p);

		/// <summary>Raises the Closing event.</summary>
		public abstract void Close();
		/// <summary>Forces the control to redraw itself and all of its child controls within the invalidated region of the form.</summary>
		public abstract void Update();

		/// <summary>Sets the scaling position and size.</summary>
		public abstract void SetDesktopLocation(int x, int y);
		/// <summary>Sets the specified bounds of the IDocument.</summary>
		public abstract void SetDesktopBounds(int x, int y, int width, int height);
		/// <summary>Sets the specified bounds of the control to the specified location and size.</summary>
		public abstract void SetBounds(int x, int y, int width, int height);
		/// <summary>Sets the required size of the control by specifying the AutoScrollPosition.</summary>
		public abstract void SetAutoScrollMargin(int x, int y);
		/// <summary>Sets a specified ControlStyles flag to either true or false.</summary>
		public abstract void SetStyle(ControlStyles flag, bool value);

		/// <summary>Displays the form.</summary>
		public abstract void Show();
		/// <summary>Shows the IDocument with the specified owner to the user.</summary>
		public abstract DialogResult ShowDialog();
		/// <summary>Hides a control from the user.</summary>
		public abstract void Hide();
		/// <summary>Activates the IDocument.</summary>
		public abstract void Activate();

		/// <summary>Retrieves the IDocument with the current input focus.</summary>
		public abstract IControl ActiveControl{get; set;}
		/// <summary>Retrieves the active form.</summary>
		public abstract IDocument ActiveForm{get;}
		/// <summary>Gets the currently active multiple-document interface (MDI) child window.</summary>
		public abstract IDocument ActiveMdiChild{get;}

		/// <summary>Adds the specified form to the list of owned forms for this IDocument. </summary>
		public abstract void AddOwnedForm(IDocument ownedForm);
		/// <summary>Remove an owned form from this IDocument. </summary>
		public abstract void RemoveOwnedForm(IDocument ownedForm);

		/// <summary>Arranges the multiple-document interface (MDI) child forms within the MDI parent form.</summary>
		public abstract void LayoutMdi(MdiLayout value);

		/// <summary>
		/// Before the DocumentConatiner displays the IDocumentGraph in the DocumentContainer it shall call this method.
		/// Invalidate the context in order to get the latest saved content when the DocumentContainer initializes.
		/// </summary>
		public abstract void BeforeInitialize();

		/// <summary>
		/// Initializes the forms on the DocumentGraph and callsthe form initializer.
		/// </summary>
		public abstract void Initialize();
		/// <summary>Initializes the document on the specified canvas.</summary>
		public abstract void InitializePform(object aCanvas);
		/// <summary>Executes the specified delegate on the thread that owns the control's underlying window handle with the specified list of arguments.</summary>
		public abstract System.IAsyncResult BeginInvoke(Delegate method);
		/// <summary>Executes the specified delegate on the thread that owns the control's underlying window handle with the specified list of arguments.</summary>
		public abstract System.IAsyncResult BeginInvoke(Delegate method, object[] args);
		/// <summary>Executes the specified delegate on the thread that owns the control's underlying window handle with the specified list of arguments.</summary>
		public abstract object EndInvoke(System.IAsyncResult asyncResult);
		/// <summary>Invokes a given delegate.</summary>
		public abstract object Invoke(Delegate method);
		/// <summary>Invokes the delegate on the thread which owns the control's underlying window handle, with the given parameters.</summary>
		public abstract object Invoke(Delegate method, object[] args);
		/// <summary>Compares the IDocument on this object to a given object.</summary>
		public abstract bool CompareWithDocument(object comparedObject);

		/// <summary>Event generated by the application when the IDocument is activated.</summary>
		public abstract event EventActivated Activated;
		/// <summary>Occurs before the control becomes visible for the first time.</summary>
		public abstract event EventLoad Load;
		/// <summary>Occurs when the IDocument is closed.</summary>
		public abstract event EventClosed Closed;
		/// <summary>Occurs when the IDocument is closing.</summary>
		public abstract event EventClosing Closing;
		/// <summary>The event processing function responsible for handling the Click event.</summary>
		public abstract event EventClick Click;
		/// <summary>Event that is Occurs when the AutoSize property value has changed.</summary>
		public abstract event EventAutoSizeChanged AutoSizeChanged;
		/// <summary>Event that is raised when the AutoValidate property value changes.</summary>
		public abstract event EventAutoValidateChanged AutoValidateChanged;
		/// <summary>Event for when the BackColorChanged property changed.</summary>
		public abstract event EventBackColorChanged BackColorChanged;
		/// <summary>Event for when the BackgroundImageChanged property changed.</summary>
		public abstract event EventBackgroundImageChanged BackgroundImageChanged;
		/// <summary>Event for when the BackgroundImageLayoutChanged property changed.</summary>
		public abstract event EventBackgroundImageLayoutChanged BackgroundImageLayoutChanged;
		/// <summary>Event for when the BindingContextChanged property changed.</summary>
		public abstract event EventBindingContextChanged BindingContextChanged;
		/// <summary>Event for when the CausesValidationChanged property changed.</summary>
		public abstract event EventCausesValidationChanged CausesValidationChanged;
		/// <summary>Event for when the ClientSizeChanged property changed.</summary>
		public abstract event EventClientSizeChanged ClientSizeChanged;
		/// <summary>Event for when the ContextMenuChanged property changed.</summary>
		public abstract event EventContextMenuChanged ContextMenuChanged;
		/// <summary>Event for when the ContextMenuStripChanged property changed.</summary>
		public abstract event EventContextMenuStripChanged ContextMenuStripChanged;
		/// <summary>Event for when the Cursor property changed.</summary>
		public abstract event EventCursorChanged CursorChanged;
		/// <summary>Event for the Deactivate event.</summary>
		public abstract event EventDeactivate Deactivate;
		/// <summary>Event for when the control is disposed.</summary>
		public abstract event EventDisposed Disposed;
		/// <summary>Event for when the DockChanged property changed.</summary>
		public abstract event EventDockChanged DockChanged;
		/// <summary>Event for when the control is double-clicked.</summary>
		public abstract event EventDoubleClick DoubleClick;
		/// <summary>Event for when a drag-and-drop operation is completed.</summary>
		public abstract event EventDragDrop DragDrop;
		/// <summary>Event for when an object is dragged into the control's bounds.</summary>
		public abstract event EventDragEnter DragEnter;
		/// <summary>Event for when an object is dragged out of the control's bounds.</summary>
		public abstract event EventDragLeave DragLeave;
		/// <summary>Event for when an object is dragged over the control's bounds.</summary>
		public abstract event EventDragOver DragOver;
		/// <summary>Event for the Enter event.</summary>
		public abstract event EventEnter Enter;
		/// <summary>Event for when the EnabledChanged property changed.</summary>
		public abstract event EventEnabledChanged EnabledChanged;
		/// <summary>Event for when the ForeColorChanged event changed.</summary>
		public abstract event EventForeColorChanged ForeColorChanged;
		/// <summary>Gets or sets a value indicating whether the IDocument is displayed.</summary>
		public abstract bool Visible{get; set;}
		/// <summary>Event for when control visibility changed.</summary>
		public abstract event EventVisibleChanged  VisibleChanged;
		/// <summary>Event for <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.FormClosing"/></summary>
		public abstract event EventFormClosing FormClosing;
		/// <summary>Event for when the <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.FontChanged"/>event changed.</summary>
		public abstract event EventFontChanged FontChanged;
		/// <summary>Event for when the focus is received.</summary>
		public abstract event EventGotFocus GotFocus;
		/// <summary>Event for when <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.HandleCreated"/>event changed.</summary>
		public abstract event EventHandleCreated HandleCreated;
		/// <summary>Event for when <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.HandleDestroyed"/>event changed.</summary>
		public abstract event EventHandleDestroyed HandleDestroyed;
		/// <summary>Event for when <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.HelpButtonClicked"/>event changed.</summary>
		public abstract event EventHelpButtonClicked HelpButtonClicked;
		/// <summary>Event for when the ImeMode property changed.</summary>
		public abstract event EventImeModeChanged ImeModeChanged;
		/// <summary>Event KeyDown for when the KeyDown pressed.</summary>
		public abstract event EventKeyDown KeyDown;
		/// <summary>Event KeyPress for when the preview button pressed.</summary>
		public abstract event EventKeyPress KeyPress;
		/// <summary>Event for when the KeyUp released.</summary>
		public abstract event EventKeyUp KeyUp;
		/// <summary>Event for when the control loses focus.</summary>
		public abstract event EventLeave Leave;
		/// <summary>Event for when <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.LocationChanged"/>event changed.</summary>
		public abstract event EventLocationChanged LocationChanged;
		/// <summary>Event for when the control loses input focus.</summary>
		public abstract event EventLostFocus LostFocus;
		/// <summary>Event for when the <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.MarginChanged"/>event changed.</summary>
		public abstract event EventMarginChanged MarginChanged;
		/// <summary>Event for when the <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.MaximizedBoundsChanged"/>event changed.</summary>
		public abstract event EventMaximizedBoundsChanged MaximizedBoundsChanged;
		/// <summary>Event for when the <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.MaximumSizeChanged"/>event changed.</summary>
		public abstract event EventMaximumSizeChanged MaximumSizeChanged;
		/// <summary>Event for when a child form is activated, closed or created.</summary>
		public abstract event EventMdiChildActivate MdiChildActivate;
		/// <summary>Event for when the menu had completed.</summary>
		public abstract event EventMenuComplete MenuComplete;
		/// <summary>Event for when the <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.MenuStart"/>event changed.</summary>
		public abstract event EventMenuStart MenuStart;
		/// <summary>Event for when the capture of the mouse changed.</summary>
		public abstract event EventMouseCaptureChanged MouseCaptureChanged;
		/// <summary>Event MouseClick for when the mouse click.</summary>
		public abstract event EventMouseClick MouseClick;
		/// <summary>Event for whne <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.MouseDoubleClick"/> event changed.</summary>
		public abstract event EventMouseDoubleClick MouseDoubleClick;
		/// <summary>Event for when the MouseDown pressed.</summary>
		public abstract event EventMouseDown MouseDown;
		/// <summary>Event for when the MouseEnter change.</summary>
		public abstract event EventMouseEnter MouseEnter;
		/// <summary>Event for <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.MouseHover"/> hover event changed.</summary>
		public abstract event EventMouseHover MouseHover;
		/// <summary>Event for when the mouse leave the control.</summary>
		public abstract event EventMouseLeave MouseLeave;
		/// <summary>Event for when the MouseMove changed.</summary>
		public abstract event EventMouseMove MouseMove;
		/// <summary>Event for when <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.MouseUp"/> changed</summary>
		public abstract event EventMouseUp MouseUp;
		/// <summary>Event for the <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.MouseWheel"/> changed.</summary>
		public abstract event EventMouseWheel MouseWheel;
		/// <summary>Event for the <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.Move"/> changed.</summary>
		public abstract event EventMove Move;
		/// <summary>Event for the <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.PaddingChanged"/> changed.</summary>
		public abstract event EventPaddingChanged PaddingChanged;
		/// <summary>Event for the <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.Paint"/> changed.</summary>
		public abstract event EventPaint Paint;
		/// <summary>Event for <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.ParentChanged"/> changed.</summary>
		public abstract event EventParentChanged ParentChanged;
		/// <summary>Event for the <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.QueryContinueDrag"/> changed.</summary>
		public abstract event EventQueryContinueDrag QueryContinueDrag;
		/// <summary>Event for the <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.RegionChanged"/> changed.</summary>
		public abstract event EventRegionChanged RegionChanged;
		/// <summary>Event for the <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.RightToLeftChanged"/> changed.</summary>
		public abstract event EventRightToLeftChanged RightToLeftChanged;
		/// <summary>Event for the <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.RightToLeftLayoutChanged"/> changed.</summary>
		public abstract event EventRightToLeftLayoutChanged RightToLeftLayoutChanged;
		/// <summary>Event for the <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.Scroll"/> changed.</summary>
		public abstract event EventScroll Scroll;
		/// <summary>Gets or sets a value indicating whether an icon is displayed in the caption bar of the form.</summary>
		public abstract bool ShowIcon{get; set;}
		/// <summary>Gets or sets a value indicating whether the form is displayed in the Windows taskbar.</summary>
		public abstract bool ShowInTaskbar{get; set;}
		/// <summary>Event for the <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.Shown"/> changed.</summary>
		public abstract event EventShown Shown;
		/// <summary>Gets or sets a value indicating whether the rule control is displayed.</summary>
		public abstract bool ShowRuleControl{get; set;}
		/// <summary>Gets or sets the site of the component.</summary>
		public abstract System.ComponentModel.ISite Site{get; set;}
		/// <summary>Gets or sets the size of the form.</summary>
		public abstract ISize Size{get; set;}
		/// <summary>Event for the <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.SizeChanged"/> changed.</summary>
		public abstract event EventSizeChanged SizeChanged;
		/// <summary>Gets or sets the style of the size grip.</summary>
		public abstract SizeGripStyle SizeGripStyle{get; set;}
		/// <summary>Gets or sets the starting position of the form at run time.</summary>
		public abstract FormStartPosition StartPosition{get; set;}
		/// <summary>Event for the <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.StyleChanged"/> changed.</summary>
		public abstract event EventStyleChanged StyleChanged;
		/// <summary>Event for the <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.SystemColorsChanged"/> changed.</summary>
		public abstract event EventSystemColorsChanged SystemColorsChanged;
		/// <summary>Gets or sets the tab order of the control within its container.</summary>
		public abstract int TabIndex{get; set;}
		/// <summary>Event for the <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.TabIndexChanged"/> changed.</summary>
		public abstract event EventTabIndexChanged TabIndexChanged;
		/// <summary>Gets or sets a value indicating whether the user can give the focus to this control using the TAB key.</summary>
		public abstract bool TabStop{get; set;}
		/// <summary>Event for the <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.TabStopChanged"/> changed.</summary>
		public abstract event EventTabStopChanged TabStopChanged;
		/// <summary>Gets or sets the object that contains data about the control.</summary>
		public abstract object Tag{get; set;}
		/// <summary>Event for when the Form is about to resize due to the sizing of the spliter.</summary>
		public abstract event EventResize Resize;
		/// <summary>Event for when the resizing had commenced due to the sizing of the spliter.</summary>
		public abstract event EventResizeBegin ResizeBegin;
		/// <summary>Event for when the resizing had ended due to the sizing of the spliter.</summary>
		public abstract event EventResizeEnd ResizeEnd;
		///<summary> Gets or sets the text associated with this control.</summary>
		public abstract string Text{get;set;}
		/// <summary>Event for <see cref="GUIEngine.WorkBench.ControlContainer.IControlItem.TextChanged"/> changed.</summary>
		public abstract event EventTextChanged TextChanged;
		/// <summary>Gets or sets the top edge of the form.</summary>
		public abstract int Top{get;set;}
		/// <summary>Gets or sets the form level of the form that is displayed as a top-level form.</summary>
		public abstract bool TopLevel{get;set;}
		/// <summary>Gets the form that is the ultimate parent of the control.</summary>
		public abstract IControl TopLevelControl{get;}
		/// <summary>Gets or sets a value indicating whether the form should be displayed as the top-most form of the application.</summary>
		public abstract bool TopMost{get;set;}
		/// <summary>Gets or sets the transparency key of the form.</summary>
		public abstract IColor TransparencyKey{get;set;}
		/// <summary>Gets or sets the cursor that is displayed when the mouse pointer is over the control.</summary>
		public abstract bool UseWaitCursor{get; set;}
		/// <summary>Validates the button that currently has the focus.</summary>
		public abstract bool Validate();
		/// <summary>Validates the IDocument with the option to validate against Validating event handler.</summary>
		public abstract bool Validate(bool checkAutoValidate);
		/// <summary>Validates the button that currently has the focus.</summary>
		public abstract bool ValidateChildren();
		/// <summary>Validates the children based on the constraints.</summary>
		public abstract bool ValidateChildren(ValidationConstraints validationConstraints);
		/// <summary>Event handler for the validate event.</summary>
		public abstract event EventValidated Validated;
		/// <summary>Event handler.</summary>
		public abstract event EventValidating Validating;
		/// <summary>Gets or sets the width of the control.</summary>
		public abstract int Width{get;set;}
		/// <summary>Gets or sets the state of the window.</summary>
		public abstract FormWindowState WindowState{get;set;}
		/// <summary>Sizes the control to accommodate the specified scaling transpose.</summary>
		public abstract void Scale(ISizeF factor);
		/// <summary>Scales the entire control and any child controls.</summary>
		public abstract void Scale(float dx, float dy);
		/// <summary>Scales the control and any child controls by the specified scaling factor.</summary>
		public abstract void Scale(float ratio);
		/// <summary>Scrolls the specified child control into view.</summary>
		public abstract void ScrollControlIntoView(IControl activeControl);
		/// <summary>Brings a control to the front.</summary>
		public abstract void BringToFront();
		/// <summary>Puts a control at the back.</summary>
		public abstract void SendToBack();
		/// <summary>Retrieves the native canvas of the component.</summary>
		public abstract object CanvasObject{get;}
		/// <summary>Retrieves the native control/scroll object of the component.</summary>
		public abstract object ScrollControlObject{get;}		
	}
}
