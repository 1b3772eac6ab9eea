/*
 * Declares the delegate types that event handlers in this engine must match, grouped by argument
 * shape. Plain notifications take a sender and EventArgs, input and drawing events take argument
 * interfaces defined by the engine, and cancellable events take CancelEventArgs. Command-style
 * events add an IEventElementParams value for extra context. Each name is a distinct delegate
 * type, so two delegates with identical parameters still cannot be assigned to each other,
 * although one method can be attached to either. As multicast delegates, attached handlers run in
 * subscription order, and an exception in one stops the rest.
 */
using System;
using System.ComponentModel;

namespace GUIEngine.WorkBench.ControlContainer
{
    #region || GENERICS |||||||||||||||||||||||||||||||||||||||||||||||||||||||
    #region = Generic Event - EventArgs
    /// <summary>
    /// Plain notifications like this pass only the sender and EventArgs, so a handler reads any
    /// state from the sender, which is typed object and must be cast.
    /// </summary>
    public delegate void EventClick           (object sender, EventArgs e);
    /// <summary>
    /// The sender is typed IComboBox rather than object, so a handler can use it without a cast,
    /// but only methods whose first parameter accepts IComboBox can be attached.
    /// </summary>
    public delegate void EventDropDown        (IComboBox sender, EventArgs e);
    public delegate void EventEnter           (object sender, EventArgs e);
    /// <summary>
    /// The drawing, key, drag and mouse delegates from here on take argument interfaces from the
    /// engine's ControlEventArgs namespace in place of framework types, so handler code sees only
    /// those interfaces.
    /// </summary>
    public delegate void EventPaint           (object sender, GUIEngine.WorkBench.ControlEventArgs.IPaintEventArgs e);
    /// <summary>
    /// KeyDown and KeyUp share IKeyEventArgs while KeyPress takes IKeyPressEventArgs, so one method
    /// can be attached to both KeyDown and KeyUp but not to KeyPress.
    /// </summary>
    public delegate void EventKeyDown         (object sender, GUIEngine.WorkBench.ControlEventArgs.IKeyEventArgs e);
    public delegate void EventKeyPress        (object sender, GUIEngine.WorkBench.ControlEventArgs.IKeyPressEventArgs e);
    public delegate void EventKeyUp           (object sender, GUIEngine.WorkBench.ControlEventArgs.IKeyEventArgs e);
    /// <summary>
    /// Drop, enter and over carry IDragEventArgs, while the drag-leave delegate further down takes
    /// plain EventArgs and so gets no drag data.
    /// </summary>
    public delegate void EventDragDrop        (object sender, GUIEngine.WorkBench.ControlEventArgs.IDragEventArgs e);
    public delegate void EventDragEnter       (object sender, GUIEngine.WorkBench.ControlEventArgs.IDragEventArgs e);
    public delegate void EventDragOver        (object sender, GUIEngine.WorkBench.ControlEventArgs.IDragEventArgs e);
    public delegate void EventDrawItem        (object sender, GUIEngine.WorkBench.ControlEventArgs.IDrawItemEventArgs e);
    public delegate void EventQueryContinueDrag(object sender, GUIEngine.WorkBench.ControlEventArgs.IQueryContinueDragEventArgs e);
    public delegate void EventMouseCaptureChanged(object sender, EventArgs e);
    public delegate void EventMouseClick      (object sender, GUIEngine.WorkBench.ControlEventArgs.IMouseEventArgs e);
    public delegate void EventMouseDoubleClick(object sender, GUIEngine.WorkBench.ControlEventArgs.IMouseEventArgs e);
    public delegate void EventMouseDown       (object sender, GUIEngine.WorkBench.ControlEventArgs.IMouseEventArgs e);
    /// <summary>
    /// Enter, hover and leave take plain EventArgs and carry no pointer position, unlike the click,
    /// down, move, up and wheel delegates around them, which all share IMouseEventArgs, so a single
    /// method can serve that whole group.
    /// </summary>
    public delegate void EventMouseEnter      (object sender, EventArgs e);
    public delegate void EventMouseHover      (object sender, EventArgs e);
    public delegate void EventMouseLeave      (object sender, EventArgs e);
    public delegate void EventMouseMove       (object sender, GUIEngine.WorkBench.ControlEventArgs.IMouseEventArgs e);
    public delegate void EventMouseUp         (object sender, GUIEngine.WorkBench.ControlEventArgs.IMouseEventArgs e);
    public delegate void EventMouseWheel      (object sender, GUIEngine.WorkBench.ControlEventArgs.IMouseEventArgs e);
    public delegate void EventScroll          (object sender, GUIEngine.WorkBench.ControlEventArgs.IScrollEventArgs e);
    #endregion
    #region = Generic Event - CancelEventArgs
    /// <summary>
    /// These take CancelEventArgs, whose Cancel flag a handler may set; each handler sees the flag
    /// as earlier handlers left it, so a later one can clear it again, and acting on it is up to
    /// the raising code.
    /// </summary>
    public delegate void EventHelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e);
    public delegate void EventClosing(object sender, CancelEventArgs e);
    public delegate void EventFileOk(object sender, System.ComponentModel.CancelEventArgs e);
    public delegate void EventValidating(object sender, System.ComponentModel.CancelEventArgs e);
    #region = CMD
    /// <summary>
    /// There is no sender parameter: handlers get only the args and the IEventElementParams value,
    /// so any reference to the disposed control has to come from those two.
    /// </summary>
    public delegate void EventControlDisposed            (GUIEngine.WorkBench.ControlEventArgs.IEventArgs e,                                IEventElementParams otherElements);
    public delegate void EventLibraryViewElementAdd      (object sender, GUIEngine.WorkBench.ControlEventArgs.IEventArgs e,                 IEventElementParams otherElements);
    /// <summary>
    /// Before delegates take ITreeViewCancelEventArgs and the matching After delegates take
    /// ITreeViewEventArgs; every tree delegate with an args object also appends IEventElementParams
    /// as its third argument.
    /// </summary>
    public delegate void EventTreeViewBeforeExpand       (object sender, GUIEngine.WorkBench.ControlEventArgs.ITreeViewCancelEventArgs e,   IEventElementParams otherElements);
    public delegate void EventTreeViewBeforeCollapse     (object sender, GUIEngine.WorkBench.ControlEventArgs.ITreeViewCancelEventArgs e,   IEventElementParams otherElements);
    public delegate void EventTreeViewBeforeSelect       (object sender, GUIEngine.WorkBench.ControlEventArgs.ITreeViewCancelEventArgs e,   IEventElementParams otherElements);
    public delegate void EventTreeViewBeforeCheck        (object sender, GUIEngine.WorkBench.ControlEventArgs.ITreeViewCancelEventArgs e,   IEventElementParams otherElements);
    public delegate void EventTreeViewAfterExpand        (object sender, GUIEngine.WorkBench.ControlEventArgs.ITreeViewEventArgs e,         IEventElementParams otherElements);
    public delegate void EventTreeViewAfterCollapse      (object sender, GUIEngine.WorkBench.ControlEventArgs.ITreeViewEventArgs e,         IEventElementParams otherElements);
    public delegate void EventTreeViewAfterSelect        (object sender, GUIEngine.WorkBench.ControlEventArgs.ITreeViewEventArgs e,         IEventElementParams otherElements);
    public delegate void EventTreeViewAfterCheck         (object sender, GUIEngine.WorkBench.ControlEventArgs.ITreeViewEventArgs e,         IEventElementParams otherElements);
    /// <summary>
    /// Both label-edit delegates take INodeLabelEditEventArgs, so one handler method can be
    /// attached to the before and the after edit alike.
    /// </summary>
    public delegate void EventTreeViewBeforeLabelEdit    (object sender, GUIEngine.WorkBench.ControlEventArgs.INodeLabelEditEventArgs e,    IEventElementParams otherElements);
    public delegate void EventTreeViewAfterLabelEdit     (object sender, GUIEngine.WorkBench.ControlEventArgs.INodeLabelEditEventArgs e,    IEventElementParams otherElements);
    public delegate void EventTreeViewMouseDown          (object sender, GUIEngine.WorkBench.ControlEventArgs.IMouseEventArgs e,            IEventElementParams otherElements);
    public delegate void EventTreeViewMouseMove          (object sender, GUIEngine.WorkBench.ControlEventArgs.IMouseEventArgs e,            IEventElementParams otherElements);
    public delegate void EventTreeViewMouseUp            (object sender, GUIEngine.WorkBench.ControlEventArgs.IMouseEventArgs e,            IEventElementParams otherElements);
    public delegate void EventTreeViewKeyDown            (object sender, GUIEngine.WorkBench.ControlEventArgs.IKeyEventArgs e,              IEventElementParams otherElements);
    public delegate void EventTreeViewKeyPress           (object sender, GUIEngine.WorkBench.ControlEventArgs.IKeyPressEventArgs e,         IEventElementParams otherElements);
    public delegate void EventTreeViewKeyUp              (object sender, GUIEngine.WorkBench.ControlEventArgs.IKeyEventArgs e,              IEventElementParams otherElements);
    /// <summary>
    /// The focus delegates pass only the sender, with no args object and no extra parameters.
    /// </summary>
    public delegate void EventTreeViewGotFocus           (object sender);
    public delegate void EventTreeViewLostFocus          (object sender);
    #endregion
    #endregion
    #region = Generic Event - PropertyChangedEventArgs
    /// <summary>
    /// The sender is typed IControlItem_PropertyGrid, so attached methods need that parameter type
    /// or a base of it; the change and click delegates differ only in the args interface they
    /// carry.
    /// </summary>
    public delegate void EventPropertyGridChangedDelegate(IControlItem_PropertyGrid sender, GUIEngine.WorkBench.ControlEventArgs.IPropertyValueChangedEventArgs e, IEventElementParams otherElements);
    public delegate void EventPropertyGridClickDelegate  (IControlItem_PropertyGrid sender, GUIEngine.WorkBench.ControlEventArgs.IEventArgs e,                       IEventElementParams otherElements);
    #endregion
    #region = CUSTOM
    /// <summary>
    /// Unlike the other custom delegates, this one has no IEventElementParams parameter and passes
    /// only the sender and IControlEventArgs.
    /// </summary>
    public delegate void EventControlAdded               (object sender,   GUIEngine.WorkBench.ControlEventArgs.IControlEventArgs e);
    /// <summary>
    /// This delegate and EventVisibleChangedDelegate further down have the same parameters but are
    /// separate types, so a variable of one cannot hold an instance of the other without wrapping.
    /// </summary>
    public delegate void EventControlVisibleChangedDelegate(object sender, GUIEngine.WorkBench.ControlEventArgs.IEventArgs e, IEventElementParams otherElements);
    public delegate void EventGroupClickDelegate         (object sender,   GUIEngine.WorkBench.ControlEventArgs.IEventArgs e, IEventElementParams otherElements);
    /// <summary>
    /// EventItemClick further down has exactly these parameters, yet the two types are not
    /// interchangeable, so events declared with one reject instances of the other.
    /// </summary>
    public delegate void EventItemClickDelegate          (object sender,   GUIEngine.WorkBench.ControlEventArgs.IEventArgs e, IEventElementParams otherElements);
    public delegate void EventItemDoubleClickDelegate    (object sender,   GUIEngine.WorkBench.ControlEventArgs.IEventArgs e, IEventElementParams otherElements);
    #endregion
    #endregion
    #region |||||||||||||||||||||||||||||||||||||||||||||||||||||||||||||||||||

    #region = WinForm = System.Windows.Forms
    #region = Control
    /// <summary>
    /// Most delegates in this region share the (object, EventArgs) shape and differ only by type
    /// name, which is what stops an event declared with one from accepting an instance of another.
    /// </summary>
    public delegate void EventAcceptsTabChanged(object sender, EventArgs e);
    public delegate void EventActivated(object sender, EventArgs e);
    public delegate void EventAutoSizeChanged(object sender, EventArgs e);
    public delegate void EventAutoValidateChanged(object sender, EventArgs e);
    public delegate void EventBackColorChanged(object sender, EventArgs e);
    public delegate void EventBackgroundImageChanged(object sender, EventArgs e);
    public delegate void EventBackgroundImageLayoutChanged(object sender, EventArgs e);
    public delegate void EventBindingContextChanged(object sender, EventArgs e);
    public delegate void EventBorderStyleChanged(object sender, EventArgs e);
    public delegate void EventCausesValidationChanged(object sender, EventArgs e);
    public delegate void EventClientSizeChanged(object sender, EventArgs e);
    public delegate void EventClosed(object sender, EventArgs e);
    public delegate void EventCollapse(object sender, EventArgs e);
    public delegate void EventContextMenuChanged(object sender, EventArgs e);
    public delegate void EventContextMenuStripChanged(object sender, EventArgs e);
    public delegate void EventCursorChanged(object sender, EventArgs e);
    public delegate void EventDeactivate(object sender, EventArgs e);
    public delegate void EventDoubleClick(object sender, EventArgs e);
    public delegate void EventDisposed(object sender, EventArgs e);
    public delegate void EventDockChanged(object sender, EventArgs e);
    public delegate void EventDragLeave           (object sender, EventArgs e);
    public delegate void EventDropDownClosed(object sender, EventArgs e);
    public delegate void EventDropDownStyleChanged(object sender, EventArgs e);
    public delegate void EventDisplayMemberChanged(object sender, EventArgs e);
    public delegate void EventEnabledChanged(object sender, EventArgs e);
    public delegate void EventFontChanged(object sender, EventArgs e);
    public delegate void EventForeColorChanged(object sender, EventArgs e);
    /// <summary>
    /// Form closing takes IDocumentClosingEventArgs rather than the CancelEventArgs that
    /// EventClosing uses, so handlers for the two cannot share a method.
    /// </summary>
    public delegate void EventFormClosing(object sender, GUIEngine.WorkBench.ControlEventArgs.IDocumentClosingEventArgs e);
    public delegate void EventGotFocus(object sender, EventArgs e);
    public delegate void EventHandleCreated(object sender, EventArgs e);
    public delegate void EventHandleDestroyed(object sender, EventArgs e);
    public delegate void EventHideSelectionChanged(object sender, EventArgs e);
    public delegate void EventImeModeChanged(object sender, EventArgs e);
    /// <summary>
    /// The item mouse delegates add IEventElementParams after IMouseEventArgs, so methods written
    /// for EventMouseDown or EventMouseUp cannot be attached to them.
    /// </summary>
    public delegate void EventItemMouseDown(object sender, GUIEngine.WorkBench.ControlEventArgs.IMouseEventArgs e, IEventElementParams otherElements);
    public delegate void EventItemMouseUp(object sender, GUIEngine.WorkBench.ControlEventArgs.IMouseEventArgs e, IEventElementParams otherElements);
    public delegate void EventLoad(object sender, EventArgs e);
    /// <summary>
    /// Load completion uses AsyncCompletedEventArgs, so a handler can check its Error and Cancelled
    /// properties before relying on any loaded result.
    /// </summary>
    public delegate void EventLoadCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// ProgressChangedEventArgs gives the handler ProgressPercentage and UserState.
    /// </summary>
    public delegate void EventLoadProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e);
    public delegate void EventLocationChanged(object sender, EventArgs e);
    public delegate void EventLeave(object sender, EventArgs e);
    public delegate void EventLostFocus(object sender, EventArgs e);
    public delegate void EventMarginChanged(object sender, EventArgs e);
    public delegate void EventMaximizedBoundsChanged(object sender, EventArgs e);
    public delegate void EventMaximumSizeChanged(object sender, EventArgs e);
    public delegate void EventMdiChildActivate(object sender, EventArgs e);
    public delegate void EventMenuComplete(object sender, EventArgs e);
    public delegate void EventMenuStart(object sender, EventArgs e);
    public delegate void EventMinimumSizeChanged(object sender, EventArgs e);
    public delegate void EventMove(object sender, EventArgs e);
    public delegate void EventMultilineChanged(object sender, EventArgs e);
    public delegate void EventPaddingChanged(object sender, EventArgs e);
    public delegate void EventParentChanged(object sender, EventArgs e);
    public delegate void EventPopup(object sender, EventArgs e);
    public delegate void EventReadOnlyChanged(object sender, EventArgs e);
    public delegate void EventRegionChanged(object sender, EventArgs e);
    public delegate void EventResize(object sender, EventArgs e);
    public delegate void EventResizeBegin(object sender, EventArgs e);
    public delegate void EventResizeEnd(object sender, EventArgs e);
    public delegate void EventRightToLeftChanged(object sender, EventArgs e);
    public delegate void EventRightToLeftLayoutChanged(object sender, EventArgs e);
    public delegate void EventSelect(object sender, EventArgs e);
    public delegate void EventSelectedIndexChanged(object sender, EventArgs e);
    public delegate void EventSelectedValueChanged(object sender, EventArgs e);
    public delegate void EventSelectionChangeCommitted(object sender, EventArgs e);
    public delegate void EventShown(object sender, EventArgs e);
    public delegate void EventSizeChanged(object sender, EventArgs e);
    public delegate void EventSizeModeChanged(object sender, EventArgs e);
    public delegate void EventStyleChanged(object sender, EventArgs e);
    public delegate void EventSystemColorsChanged(object sender, EventArgs e);
    public delegate void EventTabIndexChanged(object sender, EventArgs e);
    public delegate void EventTabStopChanged(object sender, EventArgs e);
    public delegate void EventTextAlignChanged(object sender, EventArgs e);
    public delegate void EventTextChanged(object sender, EventArgs e);
    public delegate void EventTextUpdate(object sender, EventArgs e);
    public delegate void EventValidated(object sender, EventArgs e);
    public delegate void EventValueMemberChanged(object sender, EventArgs e);
    public delegate void EventVisibleChanged(object sender, EventArgs e);
    #region = CUSTOM
    public delegate void EventVisibleChangedDelegate(object sender, GUIEngine.WorkBench.ControlEventArgs.IEventArgs e, IEventElementParams otherElements);
    #endregion

    #endregion

    #region = ToolStrip_ToolStripItem
    /// <summary>
    /// Tool strip item clicks share the (object, IEventArgs, IEventElementParams) shape with the
    /// item-selection, tab-selection and status strip panel and strip delegates below.
    /// </summary>
    public delegate void EventItemClick(object sender, GUIEngine.WorkBench.ControlEventArgs.IEventArgs e, IEventElementParams otherElements);
    #endregion

    #region = ComboBox
    public delegate void EventItemSelectionChanged(object sender, GUIEngine.WorkBench.ControlEventArgs.IEventArgs e, IEventElementParams otherElements);
    #endregion

    #region = TabControl -> TabPage
    public delegate void EventTabSelectionChanged(object sender, GUIEngine.WorkBench.ControlEventArgs.IEventArgs e, IEventElementParams otherElements);
    #endregion

    #region = MainForm
    /// <summary>
    /// The main-form delegates receive the form as object and no args object, only the
    /// IEventElementParams value.
    /// </summary>
    public delegate void EventFloatingFormActivated(object form, IEventElementParams otherElements);
    public delegate void EventControlWindowsActivated(object form, IEventElementParams otherElements);
    #endregion

    #region = StatusStrip
    public delegate void EventStatusStripPanelClickDelegate(object sender, GUIEngine.WorkBench.ControlEventArgs.IEventArgs e, IEventElementParams otherElements);
    /// <summary>
    /// Item clicks here pass the item's key as a string instead of an args object, so handlers
    /// identify the item only by that key; a null or unknown key reaches the handler unchanged.
    /// </summary>
    public delegate void EventStatusStripItemClickDelegate(object sender, string ItemKey);
    public delegate void EventStatusStripClickDelegate(object sender, GUIEngine.WorkBench.ControlEventArgs.IEventArgs e, IEventElementParams otherElements);
    #endregion
    #endregion
    #endregion

}
