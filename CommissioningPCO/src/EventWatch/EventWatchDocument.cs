/*
 * Hosts a workbench document that combines an event-watch list, a run/stop bar and a condition
 * selector, and wires them to the plugin's variable manager and to an EventWatchStore shared
 * through Static. The constructor subscribes to the document container's page events; each handler
 * acts only when the page NAME matches plugin.Name plus DocName, then routes to load, activation
 * or closing logic. ExitDoc is the common teardown: it stops the list, saves the sample-rate
 * option and the condition-enable state to shared storage, unsubscribes and removes the page.
 * Close and ApplicativeClose both go through ExitDoc. The run bar's before-run, run and stop
 * callbacks set the active condition, toggle commissioning areas and clear stored events before a
 * new run.
 */
namespace CommissioningPCO.EventWatch
{
  using System;
  using System.ComponentModel;
  using System.Windows.Forms;
  using GUIEngine;
  using GUIEngine.WorkBench;
  using GUIEngine.WorkBench.DocumentContainer;
  using GUIEngine.WorkBench.ControlEventArgs;
  using CommissioningCommon;

  using ObjectStore.state;
  using Plugin;
  using static LogicPCO.Config;

	/// <summary>
	/// Summary description for EventWatchDocument.
  /// / Riassunto descrizione per EventWatchDocument.
	/// </summary>
  public partial class EventWatchDocument: Panel, IDocumentView, IManagedDocument, IModule, System.ComponentModel.IContainer, System.IDisposable
  {
    /// <summary>
    /// Designer container that owns the tooltip; the explicit IContainer and IDisposable members
    /// below also operate on it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ToolTip tip;
    private CommissioningCommon.VarRunControl usrVarRun;
    private CommissioningPCO.EventWatch.ConditionControlPanel usrConditionControlPanel;
    private CommissioningPCO.EventWatch.EventWatchList usrEventWatchList;
    private OLPlugin plugin;
    private CommissioningCommon.Help help;

    /// <summary>
    /// Set while ApplicativeClose shows its save prompt, and cleared again if the user cancels;
    /// exposed through IsOnClose.
    /// </summary>
    private bool isOnClose;
    /// <summary>
    /// Read by IsWorking, and checked first by ApplicativeClose, which refuses to close while it is
    /// true.
    /// </summary>
    private bool working;
    /// <summary>
    /// Set on stop so that the next OnBeforeRun clears the store and the list once; results of the
    /// last run stay visible until a new run begins.
    /// </summary>
    private bool RememberToResetEventStorage;

    protected override void Dispose(bool disposing)
    {
      if(disposing)
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// / Metodo necessario per il Supporto di Progettazione - Non modificare
		/// il contenuto di questo metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventWatchDocument));
      this.tip = new System.Windows.Forms.ToolTip(this.components);
      this.usrVarRun = new CommissioningCommon.VarRunControl();
      this.usrConditionControlPanel = new CommissioningPCO.EventWatch.ConditionControlPanel();
      this.usrEventWatchList = new CommissioningPCO.EventWatch.EventWatchList();
      this.SuspendLayout();
      // 
      // usrVarRun
      // 
      this.usrVarRun.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.usrVarRun.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.usrVarRun.Location = new System.Drawing.Point(0, 423);
      this.usrVarRun.Name = "usrVarRun";
      this.usrVarRun.Size = new System.Drawing.Size(656, 36);
      this.usrVarRun.TabIndex = 1;
      this.usrVarRun.OnBeforeRun += new CommissioningCommon.VarRunControl.OnCommandDelegate(this.usrVarRun_OnBeforeRun);
      this.usrVarRun.OnRun += new CommissioningCommon.VarRunControl.OnCommandDelegate(this.usrVarRun_OnRun);
      this.usrVarRun.OnStop += new CommissioningCommon.VarRunControl.OnCommandDelegate(this.usrVarRun_OnStop);
      // 
      // usrConditionControlPanel
      // 
      this.usrConditionControlPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.usrConditionControlPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.usrConditionControlPanel.Location = new System.Drawing.Point(0, 0);
      this.usrConditionControlPanel.Name = "usrConditionControlPanel";
      this.usrConditionControlPanel.Size = new System.Drawing.Size(656, 34);
      this.usrConditionControlPanel.TabIndex = 2;
      this.usrConditionControlPanel.OnEnableDisable += new CommissioningPCO.EventWatch.ConditionControlPanel.OnEnableDisableDelegate(this.usrConditionControlPanel_OnEnableDisable);
      // 
      // usrEventWatchList
      // 
      this.usrEventWatchList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.usrEventWatchList.EventWatch = null;
      this.usrEventWatchList.Location = new System.Drawing.Point(0, 0);
      this.usrEventWatchList.Name = "usrEventWatchList";
      this.usrEventWatchList.Size = new System.Drawing.Size(656, 459);
      this.usrEventWatchList.TabIndex = 3;
      // 
      // EventWatchDocument
      // 
      this.Controls.Add(this.usrEventWatchList);
      this.Controls.Add(this.usrVarRun);
      this.Controls.Add(this.usrConditionControlPanel);
      this.Name = "EventWatchDocument";
      this.Size = new System.Drawing.Size(656, 459);
      this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.EventWatchDocument_KeyUp);
      this.ResumeLayout(false);
    }
		#endregion

    #region Constructor

    public EventWatchDocument(IPluginInterface plugin)
		{
      Util.LogIt(Util.LogLevel.INFO, "EventWatchDocument Created");

			// In design mode the constructor ends here, so plugin, help and the child controls are
			// never created.
			if (this.DesignMode)
				return;
			
			// The cast throws InvalidCastException if the caller passes a plugin that is not an
			// OLPlugin.
			this.plugin = (OLPlugin)plugin;
			this.help = this.plugin.HelpRef;

      this.components = new System.ComponentModel.Container();

      InitializeComponent();

      // set container event //
      this.plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageChanged += new EventPageChangedDelegate(DocumentContainer_PageChanged);
      // These container events fire for every page, not just this one, so each handler filters by
      // name; ExitDoc removes all three subscriptions.
      this.plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageCloseRequest += new EventPageCloseRequestDelegate(DocumentContainer_PageCloseRequest);
      this.plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageLoaded += new EventPageLoadedDelegate(DocumentContainer_PageLoaded);

      // The store lives in Static and is created only once, so a reopened document shows the same
      // stored events as the previous instance.
      if(Static.EventWatch == null)
        Static.EventWatch = new EventWatchStore(this.plugin.VarManager);
      usrEventWatchList.EventWatch = Static.EventWatch;
      usrVarRun.Plugin = this.plugin;
      usrVarRun.VarManager = this.plugin.VarManager;
      usrVarRun.ColoredBar = false;
			// Clamps a negative saved index to the first option; for example, a stored -1 becomes
			// 0.
			usrVarRun.SelectedOption = Math.Max(0, ConfigStore.SampleRateSelectedIndex);

      usrConditionControlPanel.Plugin = this.plugin;
      usrConditionControlPanel.ConditionList = this.plugin.VarManager.ConditionList;
      // Restores the enable state saved by ExitDoc or by the panel's OnEnableDisable handler.
      usrConditionControlPanel.Enable = Static.EventWatchEnable;
    }
    #endregion

    #region Event of Document container

    private void DocumentContainer_PageChanged(object sender, IEventElementParams otherElements)
    {
      string DocumentName = (string)otherElements["NAME"];
      // For a plugin named X the match is "X.EventWatch"; events for every other page are ignored.
      if (plugin.Name + "." + this.DocName == DocumentName )
      try
      {
        // Any exception raised during activation is swallowed, so a failed activation leaves the
        // menu and services unchanged without reporting an error.
        EventWatchDocument_Activated(sender);
      }
      catch(Exception)
      {
        //trap  to avoid poarent member not exist
        //traps at run gui call
      }
    }

    private void DocumentContainer_PageCloseRequest(object sender, ITabControlCancelEventArgs e, IEventElementParams otherElements)
    {
      string DocumentName = (string)otherElements["NAME"];
      if (plugin.Name + "." + this.DocName == DocumentName)
      {
        // The request is never cancelled; the document tears itself down and lets the page close.
        EventWatchDocument_FormClosing(sender, e);
      }
    }

    private void DocumentContainer_PageLoaded(IEventElementParams otherElements)
    {
      string DocumentName = (string)otherElements["NAME"];
      if (plugin.Name + "." + this.DocName == DocumentName)
      {
        EventWatchDocument_Load();
      }
    }
    #endregion

    #region      Interfaccia IDocumentView

    public bool CanClose()
    {
      return true;
    }

    /// <summary>
    /// ExitDoc runs first so the watch is stopped and the container handlers are detached before
    /// the list is cleared and the controls are disposed.
    /// </summary>
    public void Close()
    {
      ExitDoc();
      usrEventWatchList.ResetList();
      Dispose(true);
    }

    public void UpdateWorkspace()
    {
    }

    public void UpdateUserRight()
    {
    }

    public void UpdateView()
    {
    }

    /// <summary>Events are watched through the controller's sampling service.</summary>
    public void DisableFunctionality(CommissioningCommon.Services services)
    {
      // Called on every activation with either the online or the offline service set, so the run
      // bar follows the current connection state.
      usrVarRun.Enabled = services.CommissioningVariableSampling;
    }

    public void EnableHelp(CommissioningCommon.Help help)
    {
      Util.LogIt(Util.LogLevel.DEBUG, "HomePageDocument.EnableHelp");
      // Uses the help instance passed in as the argument, not the help field.
      help.EnablePanelHelp(this);
    }

    public bool IsWorking()
    {
      return working;
    }

    public bool[] ColsHidden
    {
      get { return null;}
      set { ;} 
    }

    public void UpdateFromOT()
    {
    }

    #endregion

    #region Interfaccia IManagedDocument

    public IGUIEngine SetGUIEngine
    {
      // Assigning this property always throws.
      set { throw new Exception ("The method or operation is not implemented."); }
    }

    public object MdiParent
    {
      get {return null;}
      set {;} 
    }

    public object InnerForm
    {
      get { return this;}
    }

    public int DocType
    {
      get { return 1;}
    }

    public string DocName
    {
      get { return "EventWatch";}
    }

    public bool Modified
    {
      // Always reports true, and assignments are ignored.
      get { return true;}
      set {;}
    }

    public string FileName
    {
      get {return string.Empty; }
      set {;} 
    }

    public GenericItemReference ItemReference
    {
      get { return null; }
      set  { ; }
    }
    #endregion

    #region Interfaccia IModule
    /// <summary>
    /// Returns true only once the document has been torn down; returns false while working is set
    /// or when the user cancels the save prompt.
    /// </summary>
    public bool ApplicativeClose(bool onClose)
    {
      if (working)
        return false;

      // In this mode the document shuts down without asking to save: it stops watching,
      // disconnects, disposes the event log and exits.
      if (plugin.Is1tool())
      {
        if (plugin.VarManager != null)
          plugin.VarManager.WatchStop();
        plugin.Connection.Disconnect(true);

        // close log of eventwatch
        if (Static.EventWatch != null)
          Static.EventWatch.Dispose();

        ExitDoc();
        return true;
      }

      // Set before the dialog so that IsOnClose already reports true while the prompt is open.
      isOnClose = true;

      DialogResult res = MessageBox.Show(T.Get("%FILEMANAGEMENT.SAVEBEFOREEXIT%", "Save project before exit?"), T.Get("%FILEMANAGEMENT.SAVEPROJECT%", "Save project"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

      switch (res)
      {
        case DialogResult.Yes:
          // The project is saved first; the rest of the Yes branch is the same teardown as No.
          plugin.Save2CW(false);
          if (plugin.VarManager != null)
            plugin.VarManager.WatchStop();
          plugin.Connection.Disconnect(true);

          // close log of eventwatch
          if (Static.EventWatch != null)
            Static.EventWatch.Dispose();

          ExitDoc();
          return true;
        case DialogResult.No:
          if (plugin.VarManager != null)
            plugin.VarManager.WatchStop();
          plugin.Connection.Disconnect(true);

          // close log of eventwatch
          if (Static.EventWatch != null)
            Static.EventWatch.Dispose();

          ExitDoc();
          return true;
        case DialogResult.Cancel:
          isOnClose = false;
          return false;
        // Any other dialog result is treated like Cancel.
        default:
          isOnClose = false;
          return false;
      }
    }

    public bool IsOnClose
    {
      get { return isOnClose; }
    }

    public bool IsOnCancelClose
    {
      get { return false; }
    }

    public void ResetClosingStatus()
    {
    }
    #endregion

    #region Funzioni Private
    /// <summary>
    /// A negative user access level closes the document and returns false; otherwise the level is
    /// passed to the variable manager. The one caller, Load, ignores the result.
    /// </summary>
    private bool SetAccessLevel()
    {
			Util.LogIt(Util.LogLevel.VERBOSE, "EventWatchDocument.SetAccessLevel");
      bool res;
      int LogicLevel = ConfigStore.UserAccessLevel;

      if(LogicLevel < 0)
      {
        res = false;
        // Close disposes this panel, so nothing may use the document after this call.
        Close();
      }
      else
      {
        plugin.VarManager.AccessLevel = LogicLevel;
        res = true;
      }
      return res;
    }

    private delegate void EnableDelegate(bool enable);

    private void ExitDoc()
    {
			Util.LogIt(Util.LogLevel.INFO, "EventWatchDocument.ExitDoc");
		  usrEventWatchList.BeforeCloseOpration(); // garantisco anche la ferma del watch, in fase di progetto e non solo realtimerun

	    // Persisted here so that the next constructor can restore the same sampling option.
	    ConfigStore.SampleRateSelectedIndex = usrVarRun.SelectedOption;

      // Removing with a new delegate works because delegates compare equal when their target and
      // method match.
      plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageChanged -= new EventPageChangedDelegate(DocumentContainer_PageChanged);
      plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageCloseRequest -= new EventPageCloseRequestDelegate(DocumentContainer_PageCloseRequest);
      plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageLoaded -= new EventPageLoadedDelegate(DocumentContainer_PageLoaded);

      // to keep condition state if doc is only hidden and not destroyed
      Static.EventWatchEnable = usrConditionControlPanel.Enable;

      plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.Remove(plugin.Context, plugin.Context + ".EventWatch");
    }

    #endregion

    #region Funzioni Evento _ Load, Activate, FormClosing
    /// <summary>
    /// Evento del documento Load
    /// </summary>
    private void EventWatchDocument_Load()
    {
      Util.LogIt(Util.LogLevel.VERBOSE, "HomePageDocument_Load" );
      if (this.DesignMode)
				return;
      // The bool result is not used; a negative access level has already closed the document
      // inside SetAccessLevel.
      SetAccessLevel();
    }

    private void EventWatchDocument_Activated(object sender)
    {
      // Chooses the service set from the live connection state before the plugin menu is switched
      // to this window.
      this.DisableFunctionality(plugin.ConnectionIsEstablished() ? plugin.OnLineServices : plugin.OffLineServices);
      plugin.SetMenu(OLPlugin.Win.EventWatch);
    }

    private void EventWatchDocument_FormClosing(object sender, ITabControlCancelEventArgs e)
    {
      ExitDoc();
    }

    private void EventWatchDocument_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      // F1 shows help for whatever control is under the mouse pointer, not necessarily the focused
      // control.
      if(e.KeyCode == Keys.F1)
        help.ShowHelpControlUnderMouse(Control.MousePosition);
    }
    #endregion

    private void usrVarRun_OnStop()
    {
      // When the run stops, all eight commissioning areas are enabled again.
      plugin.EnableCommissioning(true, true, true, true, true, true, true, true);
			// Event storage is not cleared here; it is cleared when the next run starts.
			RememberToResetEventStorage = true;
      usrConditionControlPanel.Enabled = true;
      working = false;
    }

    private void usrVarRun_OnRun()
    {
      // While a run is active, only the sixth commissioning area is disabled and the condition
      // panel is locked.
      plugin.EnableCommissioning(true, true, true, true, true, false, true, true);
      usrConditionControlPanel.Enabled = false;
      working = false;
    }

    private void usrVarRun_OnBeforeRun()
    {
			// This is only a warning; the run still starts even if the logger is disabled.
			if (plugin.VarManager.GetLoggerStatus() == LoggerStatus.Disabled)
				MessageBox.Show(T.Get("%EVENTWATCH.MSGLOGDISABLED%", "The logger is disabled and variable's values will not be stored to log file because selected log path is invalid. Use menu Options to set a valid log filename"), T.Get("%EVENTWATCH.LOGDISABLED%", "Logger disabled"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
		
    	// The selected condition is used only if the panel is enabled; passing null clears any
    	// condition left from an earlier run.
    	if (usrConditionControlPanel.Enable)
        plugin.VarManager.SetCondition(usrConditionControlPanel.SelectedCondition);
      else
        plugin.VarManager.SetCondition(null);
			// Clears the store at most once after each stop, so a run started before any stop
			// keeps the existing entries.
			if (RememberToResetEventStorage) 
			{
				RememberToResetEventStorage = false;
				Static.EventWatch.ResetStorage();
				usrEventWatchList.ResetList();
			}
    }

    private void usrConditionControlPanel_OnEnableDisable()
    {
      // Keeps the shared flag current, so a new document instance picks up the latest panel state.
      Static.EventWatchEnable = usrConditionControlPanel.Enable;
    }

    #region Implement IContainer Members

    void System.ComponentModel.IContainer.Add(System.ComponentModel.IComponent component, string name)
    {
      components.Add(component, name);
    }

    void System.ComponentModel.IContainer.Add(System.ComponentModel.IComponent component)
    {
      components.Add(component);
    }

    System.ComponentModel.ComponentCollection System.ComponentModel.IContainer.Components
    {
      get
      {
        // Copies the components into a new array, so the returned collection is a snapshot that
        // later Add or Remove calls do not change.
        IComponent[] tmp = new IComponent[((IContainer)components).Components.Count];

        ((IContainer)components).Components.CopyTo(tmp, 0);
        return new ComponentCollection(tmp);
      }
    }

    void System.ComponentModel.IContainer.Remove(System.ComponentModel.IComponent component)
    {
      components.Remove(component);
    }

    #endregion

    #region Implement IDisposable Members

    void System.IDisposable.Dispose()
    {
      // Disposes the components held in the container and then swaps in an empty container; this
      // path does not dispose the panel itself.
      for (int i=0; i<((IContainer)components).Components.Count; i++)
      {
        IComponent iComponent = ((IContainer)components).Components[i];
        iComponent.Dispose();
      }
      components = new System.ComponentModel.Container();
    }

    #endregion

    /// <summary>
    /// Explicit interface property that simply forwards to Control.Visible.
    /// </summary>
    bool IDocumentView.Visible
    {
      get { return this.Visible; }
      set { this.Visible = value; }
    }
  }
}
