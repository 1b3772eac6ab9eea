/*
 * Hosts the variable watch page as a panel in the workbench document container, wiring the
 * plugin's variable manager and connection to four child controls: a table, a graphics view, a
 * detail view and a run bar. Container events arrive for every page and are acted on only when the
 * page name equals the plugin name plus ".Watch". Loading initialises the variable manager,
 * subscribes to disconnection and starts a one-shot delay timer that applies the user access level
 * and builds the watch groups. Samples from the run bar fan out to the table and the graphics
 * view, while run and stop toggle commissioning features and a static monitoring flag. The close
 * paths converge on ExitDoc, which stores the sample-rate choice, unsubscribes handlers and
 * removes the page.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ObjectStore.state;
using GUIEngine.WorkBench;
using CommissioningCommon;
using GUIEngine.WorkBench.DocumentContainer;
using static LogicPCO.Config;
using LogicPCO;

namespace CommissioningPCO.Watch
{
    public partial class WatchDocument : Panel/*Document*/, IDocumentView, IManagedDocument, IModule, IReadWriteVariable
    {
        private OLPlugin plugin;
        private CommissioningCommon.Help help;
        /// <summary>
        /// Static, so it is shared by every instance; a document created while another one is
        /// running starts with digital highlighting turned off.
        /// </summary>
        private static bool isMonitornig = false;
        bool isOnClose = false;
        bool working = false;

        public WatchDocument(Plugin.IPluginInterface plugin)
        {
            Util.LogIt(Util.LogLevel.LowLevel, "WatchDocument Created", null);
            // In design mode the constructor returns before the plugin is stored or any control or
            // subscription is created.
            if (this.DesignMode)
                return;
            this.plugin = (OLPlugin)plugin;
            InitializeComponent();
			
			// Mirrors the state left by the run and stop handlers, so a newly opened page matches
			// a watch that is already running.
			if (isMonitornig)
				usrWatchGraphics.disableHighLightDigital();
			else
				usrWatchGraphics.enableHighLightDigital();

			plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageChanged += new EventPageChangedDelegate(DocumentContainer_PageChanged);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageCloseRequest += new EventPageCloseRequestDelegate(DocumentContainer_PageCloseRequest);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageLoaded += new EventPageLoadedDelegate(DocumentContainer_PageLoaded);
            InitUserControls();
        }

        void DocumentContainer_PageChanged(object sender, IEventElementParams otherElements)
        {
            string name = (string)otherElements["NAME"];
            // Any exception thrown while activating is discarded, so a failed menu or service
            // update does not escape the container's event.
            if (plugin.Name + "." + DocName == name)
            {
                try
                {
                    WatchDocument_Activated(sender);
                }
                catch (Exception) { }
            }
        }

        void DocumentContainer_PageCloseRequest(object sender, GUIEngine.WorkBench.ControlEventArgs.ITabControlCancelEventArgs e, IEventElementParams otherElements)
        {
            string name = (string)otherElements["NAME"];
            if (plugin.Name + "." + DocName == name)
            {
                WatchDocument_FormClosing(sender, e);
            }
        }

        void DocumentContainer_PageLoaded(IEventElementParams otherElements)
        {
            string name = (string)otherElements["NAME"];
            if (plugin.Name + "." + DocName == name)
            {
                WatchDocument_Load();
            }
        }

        #region IDocumentView Members

        public GUIEngine.IGUIEngine SetGUIEngine
        {
            set { throw new Exception("The method or operation is not implemented."); }
        }

        public object MdiParent
        {
            get { return null; }
            set { }
        }

        public object InnerForm
        {
            get { return this; }
        }
        #endregion

        #region IDocument Members

        public int DocType
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public string DocName
        {
            get { return "Watch";}
        }

        public bool Modified
        {
            get { return true; }
            set { }
        }

        public string FileName
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public GenericItemReference ItemReference
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }
        #endregion

        #region ISaveManagement Members

        public bool ApplicativeClose(bool onClose)
        {
            // While working is set, the close is refused without any prompt.
            if (working)
            {
                return false;
            }
            else if (plugin.Is1tool())
            {
                if (plugin.VarManager != null)
                    plugin.VarManager.WatchStop();
                plugin.Connection.Disconnect(true);
                if (EventWatch.Static.EventWatch != null)
                    EventWatch.Static.EventWatch.Dispose();
                ExitDoc();
                return true;
            }
            // Set before the prompt so IsOnClose reports true while the dialog is open. Cancel,
            // and any other result through the default label, restore it to false and refuse the
            // close.
            isOnClose = true;
            DialogResult res = MessageBox.Show(T.Get("%FILEMANAGEMENT.SAVEBEFOREEXIT%", "Save project before exit?"), T.Get("%FILEMANAGEMENT.SAVEPROJECT%", "Save project"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            switch (res)
            {
                case DialogResult.Yes:
                    // Saves first, then follows the same shutdown steps as No.
                    plugin.Save2CW(false);
                    if (plugin.VarManager != null)
                        plugin.VarManager.WatchStop();
                    plugin.Connection.Disconnect(true);
                    if (EventWatch.Static.EventWatch != null)
                        EventWatch.Static.EventWatch.Dispose();
                    ExitDoc();
                    return true;
                case DialogResult.No:
                    if (plugin.VarManager != null)
                        plugin.VarManager.WatchStop();
                    plugin.Connection.Disconnect(true);
                    if (EventWatch.Static.EventWatch != null)
                        EventWatch.Static.EventWatch.Dispose();
                    ExitDoc();
                    return true;
                default:
                case DialogResult.Cancel:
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
            get { return false;}
        }

        public void ResetClosingStatus()
        {
        }

        public bool CanClose()
        {
            return true;
        }

        /// <summary>
        /// ExitDoc runs before Dispose because it still uses the child controls and the plugin's
        /// container to unsubscribe and remove the page.
        /// </summary>
        public void Close()
        {
            ExitDoc();
            Dispose(true);
        }
        #endregion
        
        #region ICommisssioningController Members
        public void UpdateWorkspace()
        {
            Util.LogIt(Util.LogLevel.MediumLevel, "WatchDocument.UpdateWorkspace", null);
            // Rebuilds the groups and the table only when the access level is valid; a negative
            // level closes the page instead.
            if (SetAccessLevel())
            {
                usrWatchTable.InitWatchGroups();
                usrWatchTable.FillTable();
            }
        }

        public void UpdateUserRight()
        {
            Util.LogIt(Util.LogLevel.MediumLevel, "WatchDocument.UpdateUserRight", null);
            // Unlike UpdateWorkspace, this rebuilds without checking the access level.
            usrWatchTable.InitWatchGroups();
            usrWatchTable.FillTable();
        }
        public void EnableHelp(CommissioningCommon.Help help)
        {
            Util.LogIt(Util.LogLevel.MediumLevel, "WatchDocument.UpdateUserRight", null);
            this.help = help;
            // The stored help object is what WatchDocument_KeyUp uses to show help on F1.
            help.EnablePanelHelp(this);
        }
        public void UpdateView()
        {
            usrWatchTable.FillTable();
        }

        public void DisableFunctionality(Services services)
        {
            usrWatchTable.DisableFunctionality(services);
        }

        public void EnableStep(bool enable)
        {
            usrVarRun.EnableStep(enable);
        }

        public bool IsWorking()
        {
            return working;
        }
        #endregion
        #region ICommissioningView Members
        public bool[] ColsHidden
        {
            get { return usrWatchTable.ColsHidden; }
            set { usrWatchTable.ColsHidden = value; }
        }

        public void UpdateFromOT()
        {
        }
        #endregion
        #region IReadWriteVariable Members

        public void ReadVars()
        {
            
        }

        public void WriteVars()
        {
            Util.LogIt(Util.LogLevel.MediumLevel, "WatchDocument.WriteVars", null);
            OptionsDialog options = new OptionsDialog();
            List<string> opts = new List<string>();
            opts.Add(T.Get("%WATCH.WRITEALLVARS%", "Write All Variables"));
            opts.Add(T.Get("%WATCH.WRITEMODVARS%", "Write All Modified Variables"));
            opts.Add(T.Get("%WATCH.WRITESELVARS%", "Write Only Selected Variables"));
            options.OptionsList = opts.ToArray();
            options.Text = T.Get("%WATCH.OPTIONWRITE%", "Write variable options");
            options.TopLevel = true;
            if (options.ShowDialog(this) == DialogResult.OK)
            {
                // Result is the index into opts: 0 writes all values, 1 writes only modified ones
                // through WriteValuesAll(true), and 2 writes the selected rows. Any other value
                // writes nothing.
                switch (options.Result)
                {
                    case 0:
                        usrWatchTable.WriteValuesAll(false);
                        break;
                    case 1:
                        usrWatchTable.WriteValuesAll(true);
                        break;
                    case 2:
                        usrWatchTable.WriteValuesSelected();
                        break;
                }
            }
        }

        public void UpdateVars()
        {
            Util.LogIt(Util.LogLevel.MediumLevel, "WatchDocument.UpdateVars", null);
            usrWatchTable.FillTable();
        }
        #endregion

        #region window
        void WatchDocument_Load()
        {
            Util.LogIt(Util.LogLevel.HighLevel, "WatchDocument_Load", null);
            if (this.DesignMode)
                return;
            // If the variable manager cannot be initialised, the page is closed and neither the
            // handler nor the timer is started.
            if (!plugin.InitVarManager())
            {
                Close();
                return;
            }

            // Removing before adding keeps exactly one subscription when the page is loaded more
            // than once, since delegates compare equal by target and method.
            plugin.Connection.OnDisconnected -= new CommissioningCommon.Connection.OnDisconnectedDelegate(Connection_OnDisconnected);
            plugin.Connection.OnDisconnected += new CommissioningCommon.Connection.OnDisconnectedDelegate(Connection_OnDisconnected);
            // wait for Context Menu Access utility to clean the xml file
            tmrDelay.Start();
        }

        void Connection_OnDisconnected()
        {
            // Acts only when the watch is not already stopped: it stops the manager and forces the
            // run bar back to its stopped state.
            if (plugin.VarManager.WatchGetStatus() != CommissioningCommon.WatchStatus.Stop)
            {
                plugin.VarManager.WatchStop(true);
                usrVarRun.ForceStop();
            }
        }

        void WatchDocument_Activated(object sender)
        {
            // Each time the page becomes current, the table is limited to the online or offline
            // services, depending on whether the connection is up.
            DisableFunctionality( plugin.ConnectionIsEstablished() ? plugin.OnLineServices : plugin.OffLineServices);
            plugin.SetMenu(OLPlugin.Win.Watch);
        }

        void usrVarList_OnSelectedVariable(VariableData var)
        {
            if (var != null)
                usrVarView.ShowRowInfo(var);
        }

        private void tmrDelay_Tick(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.HighLevel, "WatchDocument.tmrDelay_Tick", null);
            // Stopping on the first tick makes the timer fire once per Start. With the designer's
            // 500 ms interval, the groups are built half a second after load.
            tmrDelay.Stop();
            if (SetAccessLevel())
            {
                usrWatchTable.InitWatchGroups();
            }
        }

        private void usrVarRun_OnNewSampleArrived(int timeSample)
        {
            // Each sample goes to both views, including the hidden one.
            usrWatchTable.UpdateWatchedValues(timeSample);
			usrWatchGraphics.NewSampleArrived(timeSample);
        }
       
        private void WatchDocument_FormClosing(object sender, GUIEngine.WorkBench.ControlEventArgs.ITabControlCancelEventArgs e)
        {
            ExitDoc();
        }

        private void WatchDocument_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1 && help != null)
                help.ShowHelpControlUnderMouse(Control.MousePosition);
        }
        #endregion
        #region UserVar methods
        private void usrVarRun_OnGraphicsSelected()
        {            
            // The graphics view and the table swap visibility and which one fills the area; the
            // detail view is hidden together with the table.
            usrWatchGraphics.Visible = true;
            usrWatchTable.Visible = false;
            usrVarView.Visible = false;
			usrWatchGraphics.Dock = DockStyle.Fill;
			usrWatchTable.Dock = DockStyle.None;
        }

        private void usrVarRun_OnTableSelected()
        {
             usrWatchGraphics.Visible = false;
            usrWatchTable.Visible = true;
            usrVarView.Visible = true;
			usrWatchGraphics.Dock = DockStyle.None;
			usrWatchTable.Dock = DockStyle.Fill;
        }

        private void usrVarRun_OnBeforeRun()
        {
            // This is only a warning; the run still goes ahead.
            if (plugin.VarManager.GetLoggerStatus() == LoggerStatus.Disabled)
            {
                MessageBox.Show(
                    T.Get("%WATCH.MSGLOGDISABLED%", "The logger is disabled and variable's values will not be stored to log file because selected log path is invalid. Use menu Options to set a valid log filename"),
                    T.Get("%WATCH.LOGDISABLED%", "Logger disabled"),
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Warning);
            }
        }

        private void usrVarRun_OnRun()
        {
            // Differs from the call in usrVarRun_OnStop only in the sixth argument, which is false
            // while running.
            plugin.EnableCommissioning(true, true, true, true, true, false, true, true);
            usrWatchGraphics.disableHighLightDigital();
            // Recorded in the static field so that new instances start in the same highlight
            // state.
            isMonitornig = true;
                          
        }

        private void usrVarRun_OnStop()
        {
            plugin.EnableCommissioning(true, true, true, true, true, true, true, true);
            usrWatchGraphics.enableHighLightDigital();
            isMonitornig = false;
           
       }
        #endregion
        #region private methods
        /// <summary>
        /// initialize user controls
        /// </summary>
        private void InitUserControls()
        {
            Util.LogIt(Util.LogLevel.HighLevel, "WatchDocument.InitUserControls", null);
            usrWatchTable.Plugin = plugin;
            usrWatchTable.VarManager = plugin.VarManager;
            usrWatchTable.InitUserControls();

			usrWatchGraphics.Plugin = plugin;
			usrWatchGraphics.InitUserControls();
			
			usrVarRun.Plugin = plugin;
            usrVarRun.VarManager = plugin.VarManager;
            // A negative stored index, such as -1, is clamped to 0.
            usrVarRun.SelectedOption = Math.Max(0, ConfigStore.SampleRateSelectedIndex);

            usrVarView.Plugin = plugin;
        }

        private bool SetAccessLevel()
        {
            Util.LogIt(Util.LogLevel.HighLevel, "WatchDocument.SetAccessLevel", null);
            bool rv = false;
            // A negative level closes the page, which runs ExitDoc and removes it, and returns
            // false so that callers skip group setup.
            if (ConfigStore.UserAccessLevel < 0)
            {
                rv = false;
                this.Close();
            }
            else
            {
                plugin.VarManager.AccessLevel = ConfigStore.UserAccessLevel;
                rv = true;
            }
            return rv;
        }

        /// <summary>
        /// closing operations
        /// </summary>
        private void ExitDoc()
        {
            usrWatchTable.VarList.BeforeCloseOperations();
			
			//store latest selected sampling rate to configuration
            ConfigStore.SampleRateSelectedIndex = usrVarRun.SelectedOption;
            
            // Each removal uses a new delegate instance, which still detaches the handler because
            // delegate equality compares target and method.
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageChanged -= new EventPageChangedDelegate(DocumentContainer_PageChanged);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageCloseRequest -= new EventPageCloseRequestDelegate(DocumentContainer_PageCloseRequest);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageLoaded -= new EventPageLoadedDelegate(DocumentContainer_PageLoaded);
            usrVarRun.OnNewSampleArrived -= new CommissioningCommon.VarRunControl.OnNewSampleArrivedDelegate(usrVarRun_OnNewSampleArrived);
            plugin.Connection.OnDisconnected -= new CommissioningCommon.Connection.OnDisconnectedDelegate(Connection_OnDisconnected);
            // Removes the page registered under the plugin context plus ".Watch". Every close path
            // reaches this line: ApplicativeClose, Close and the container's close request.
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.Remove(plugin.Context, plugin.Context + ".Watch");
        }
        #endregion

        #region IGUIElement Members

        public void Print()
        {
            // Prints the table's variable list under the translated "Monitoring" title.
            usrWatchTable.VarList.Print(T.Get("%WATCH.PRINTTITLE%", "Monitoring"), null, false);
        }
        #endregion
		#region IGUIElement Members

		/// <summary>
		/// Explicit interface implementation that forwards to the panel's own Visible property.
		/// </summary>
		bool IDocumentView.Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}

		#endregion

        private delegate void EnableDelegate(bool enable);
	}
}
