/*
 * Provides the log editor page: a panel that stacks the log type and memory control, the list of
 * logs and the detail view of the selected log, all fed from the plugin's LogManager. The
 * constructor subscribes to the workbench document container's page events and keeps only those
 * named plugin name + ".LogEditor"; a load fills the list and the memory gauge, an activation sets
 * the menu, and a close request runs ExitDoc. ExitDoc unsubscribes and removes the page.
 * ApplicativeClose handles application exit: after an optional save it stops the watch,
 * disconnects and disposes the event watch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using CommissioningPCO;
using GUIEngine.WorkBench;
using CommissioningCommon;

namespace CommissioningPCO.LogEditor
{
    /// <summary>
    /// Oggetto che permette la configurazione e la gestione dei file di log.
    /// </summary>
    public class LogEditorDocument : System.Windows.Forms.Panel, GUIEngine.WorkBench.DocumentContainer.IDocumentView, ObjectStore.state.IManagedDocument, CommissioningCommon.IModule, IReadWriteVariable
    {
        #region variabili pubbliche e costanti
        /// <summary>
        /// Dimensione in caratteri della stringa contenete il nome del log
        /// </summary>
        public const int DIM_OF_LOG_NAME = 40;

        /// <summary>
        /// Struttura che definisce le informazioni sulle variabili pubblicate usate dal logEditor
        /// </summary>
        public struct varpub_info_struct
        {
            #region variabili pubbliche
            public byte[] VARPUB_NOME;
            public UInt16 CODICE;
            public string VARPUB_STRINGA;
            #endregion
        }

        #endregion
        // campi 
        private System.ComponentModel.IContainer components;
        private LogEditor.LogTypeControl usrLogType;
        private LogEditor.VarListLogEditorControl usrVarList;
        private LogEditor.LogViewControl usrLogView;

        /// <summary>
        /// Struttura contenente le info sulle variabili del logEditor
        /// </summary>
        public LogEditorDocument.varpub_info_struct[] public_vars;

        /// <summary>
        /// Plugin di appartenenza
        /// </summary>
        private OLPlugin plugin;
        // Flag che indica se è in chiusura o no
        private bool isOnClose;
        /// <summary>
        /// While this is true, ApplicativeClose refuses to close, and IsWorking reports its value.
        /// </summary>
        private bool working;

        private Hashtable hTable = new Hashtable();

        /// <summary>
        /// Rilascia le risorse usate
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// usrVarList is added first, so it docks last and fills the space between usrLogType
        /// docked at the top and usrLogView docked at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.usrLogType = new LogEditor.LogTypeControl();
            this.usrVarList = new LogEditor.VarListLogEditorControl();
            this.usrLogView = new LogEditor.LogViewControl();
            this.SuspendLayout();
            // 
            // usrLogType
            // 
            this.usrLogType.Dock = System.Windows.Forms.DockStyle.Top;
            this.usrLogType.Location = new System.Drawing.Point(0, 0);
            this.usrLogType.Name = "usrLogType";
            this.usrLogType.Size = new System.Drawing.Size(844, 77);
            this.usrLogType.TabIndex = 0;
            this.usrLogType.OnChangedLogType += new LogEditor.LogTypeControl.OnChangeLogTypeDelegate(this.usrLogType_OnChangedLogType);
            // 
            // usrVarList
            // 
            this.usrVarList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usrVarList.Location = new System.Drawing.Point(0, 77);
            this.usrVarList.Name = "usrVarList";
            this.usrVarList.Size = new System.Drawing.Size(844, 454);
            this.usrVarList.TabIndex = 0;
            this.usrVarList.OnSelectedLog += new LogEditor.VarListLogEditorControl.OnSelectedLogDelegate(this.usrVarList_OnSelectedLog);
            this.usrVarList.OnUpdate += new LogEditor.VarListLogEditorControl.OnUpdateDelegate(this.usrVarList_OnUpdate);
            this.usrVarList.OnModifiedLog += new LogEditor.VarListLogEditorControl.OnModifiedLogDelegate(this.usrVarList_OnModifiedLog);
            // 
            // usrLogView
            // 
            this.usrLogView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.usrLogView.Location = new System.Drawing.Point(0, 515);
            this.usrLogView.Name = "usrLogView";
            this.usrLogView.Size = new System.Drawing.Size(844, 118);
            this.usrLogView.TabIndex = 0;
            // 
            // LogEditorDocument
            // 
            this.ClientSize = new System.Drawing.Size(844, 633);
            this.Controls.Add(this.usrVarList);
            this.Controls.Add(this.usrLogView);
            this.Controls.Add(this.usrLogType);
            this.Name = "LogEditorDocument";
            this.Text = "*Log Editor";
            this.ResumeLayout(false);
        }

        #region costruttore

        /// <summary>
        /// Costruttore
        /// </summary>
        /// <param name="plugin">puntatore al plugin di riferimento</param>
        public LogEditorDocument(Plugin.IPluginInterface plugin)
        {
            Util.LogIt(Util.LogLevel.INFO, "LogEditorDocument Created");
            if (this.DesignMode)
                return;

            // The plugin must be an OLPlugin, because the cast throws otherwise; HelpPath is set
            // only after InitializeComponent has created usrVarList.
            this.plugin = (OLPlugin)plugin;
            InitializeComponent();
            this.usrVarList.HelpPath = this.plugin.HelpRef.GetHelpPath();
            GUIEngine.WorkBench.DocumentContainer.IDocumentContainer container = plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer;
            // The container raises these events for every page, so each handler compares the page
            // name with its own name. ExitDoc removes them again with new delegates of the same
            // target and method, and such delegates count as equal when removed.
            container.PageChanged += new GUIEngine.WorkBench.DocumentContainer.EventPageChangedDelegate(DocumentContainer_PageChanged);
            container.PageCloseRequest += new GUIEngine.WorkBench.DocumentContainer.EventPageCloseRequestDelegate(DocumentContainer_PageCloseRequest);
            container.PageLoaded += new GUIEngine.WorkBench.DocumentContainer.EventPageLoadedDelegate(DocumentContainer_PageLoaded);
        }

        void DocumentContainer_PageChanged(object sender, IEventElementParams otherElements)
        {
            string name = (string)otherElements["NAME"];
            if (this.plugin.Name + "." + this.DocName == name)
            {
                // An exception thrown while switching to this page is swallowed, so a failing menu
                // or services update does not interrupt the page change.
                try
                {
                    this.LogEditorDocument_Activated(sender);
                }
                catch (Exception)
                {
                }
            }
        }
        void DocumentContainer_PageCloseRequest(object sender, GUIEngine.WorkBench.ControlEventArgs.ITabControlCancelEventArgs e, IEventElementParams otherElements)
        {
            string name = (string)otherElements["NAME"];
            if (this.plugin.Name + "." + this.DocName == name)
            {
                // The cancel arguments are passed on but never changed, so a close request for
                // this page is not cancelled here.
                this.LogEditorDocument_FormClosing(sender, e);
            }
        }

        void DocumentContainer_PageLoaded(IEventElementParams otherElements)
        {
            string name = (string)otherElements["NAME"];
            if (this.plugin.Name + "." + this.DocName == name)
            {
                this.LogEditorDocument_Load();
            }
        }
        /// <summary>
        /// InitUserControls runs first so that the list control holds the LogManager and the plugin
        /// before FillTable. When LogManager is null, the list and the memory gauge are simply left
        /// untouched.
        /// </summary>
        private void LogEditorDocument_Load()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "LogEditorDocument.LogEditorDocument_Load");

            if (this.DesignMode)
                return;

            InitUserControls();
            if (plugin.LogManager != null)
            {
                // Mostra le var di log nella lista
                this.usrVarList.FillTable();
                this.usrVarList.ResizeGrid();
                this.usrLogType.ShowLogType(plugin.LogManager.LogDim);
                this.usrLogType.ShowMemory(plugin.LogManager.OccFlash);
            }
        }
        private void LogEditorDocument_Activated(object sender)
        {
            // The services are chosen by the connection state at the moment of activation; in this
            // class DisableFunctionality has an empty body, so only the menu changes take effect.
            DisableFunctionality(plugin.ConnectionIsEstablished() ? plugin.OnLineServices : plugin.OffLineServices);
            plugin.SetMenu(OLPlugin.Win.logEditor);
        }
        private void usrVarList_OnSelectedLog(LogData var)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "LogEditorDocument.usrVarList_OnSelectedLog");
            this.usrLogView.ShowRowInfo(var);
        }
        /// <summary>
        /// The new size is stored in LogDim first, and then updateOccFlash returns the flash
        /// occupancy in f. A failed update or a value above 100 counts as full: the message is
        /// shown, and a 1 MB selection is switched to 2 MB. For example, f = 120 after picking 1 MB
        /// resets the choice to 2 MB.
        /// </summary>
        private void usrLogType_OnChangedLogType(UInt16 dim)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "LogEditorDocument.usrLogType_OnChangedLogType");
            int f = 0;
            plugin.LogManager.LogDim = dim;
            if (plugin.LogManager.updateOccFlash(ref f) && f <= 100)
            {
                this.usrLogType.ShowMemory(f);
            }
            else
            {
                MessageBox.Show(T.Get("%LOGEDITOR.FLASHFULL_EXTENDED%", "Flash Full. Reset to 2MB"));
                if (usrLogType.Rbn_1MB_Checked)
                    usrLogType.Rbn_2MB_Checked = true;
            }
        }

        /// <summary>
        /// The list control reports the new occupancy after a log was edited, and it is passed
        /// straight to the memory gauge.
        /// </summary>
        private void usrVarList_OnModifiedLog(int dim)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "LogEditorDocument.usrVarList_OnModifiedLog");
            this.usrLogType.ShowMemory(dim);
        }
        private void usrVarList_OnUpdate()
        {
            UpdateVars();
        }

        private void LogEditorDocument_FormClosing(object sender, GUIEngine.WorkBench.ControlEventArgs.ITabControlCancelEventArgs e)
        {
            ExitDoc();
        }
        private void InitUserControls()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "LogEditorDocument.InitUserControls");
            this.usrVarList.LogManager = this.plugin.LogManager;
            this.usrVarList.Plugin = (ICommissioningPlugin)this.plugin;
        }
        /// <summary>
        /// BeforeCloseOperations runs while the list control is still alive. The three handlers are
        /// then removed so that a closed page no longer reacts to container events, and removing
        /// them twice when ExitDoc runs again does nothing. Finally the page is removed from the
        /// container under the plugin's Context + ".LogEditor".
        /// </summary>
        private void ExitDoc()
        {

            Util.LogIt(Util.LogLevel.DEBUG, "LogEditorDocument.LogEditorDocument_FormClosing");

            usrVarList.BeforeCloseOperations();
            GUIEngine.WorkBench.DocumentContainer.IDocumentContainer container = plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer;
            container.PageChanged -= new GUIEngine.WorkBench.DocumentContainer.EventPageChangedDelegate(DocumentContainer_PageChanged);
            container.PageCloseRequest -= new GUIEngine.WorkBench.DocumentContainer.EventPageCloseRequestDelegate(DocumentContainer_PageCloseRequest);
            container.PageLoaded -= new GUIEngine.WorkBench.DocumentContainer.EventPageLoadedDelegate(DocumentContainer_PageLoaded);
            container.Remove(plugin.Context, plugin.Context + ".LogEditor");
        }

        #endregion

        #region metodi per GUI engine


        public GUIEngine.IGUIEngine SetGUIEngine
        {
            set { throw new Exception("The method or operation is not implemented."); }
        }

        #endregion

        #region interfaccia IDocument
        /// <summary>
        /// per IDocument
        /// </summary>
        public object MdiParent
        {
            get { return null; }
            set { }
        }
        /// <summary>
        /// per IDocument
        /// </summary>
        public object InnerForm
        {
            // The workbench receives the panel itself as the form to host.
            get { return this; }
        }

        /// <summary>
        /// per IDocument
        /// </summary>
        public int DocType
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }
        /// <summary>
        /// per IDocument
        /// </summary>
        public string DocName
        {
            // This name is used in the plugin name + "." + DocName comparison that every container
            // event handler makes.
            get { return "LogEditor"; }
        }

        #endregion

        #region interfaccia ManagedDocument
        /// <summary>
        /// per ManagedDocument
        /// </summary>
        public bool Modified
        {
            // Always reports true, whatever is assigned.
            get { return true; }
            set { }
        }

        /// <summary>
        /// per ManagedDocument
        /// </summary>
        public string FileName
        {
            get { throw new Exception("The method or operation is not implemented."); }
            set { throw new Exception("The method or operation is not implemented."); }
        }

        /// <summary>
        /// per ManagedDocument
        /// </summary>
        public ObjectStore.state.GenericItemReference ItemReference
        {
            get { throw new Exception("The method or operation is not implemented."); }
            set { throw new Exception("The method or operation is not implemented."); }
        }

        /// <summary>
        /// per ManagedDocument
        /// </summary>
        public bool ApplicativeClose(bool onClose)
        {
            // Is1tool closes without asking to save. Every path that closes stops the variable
            // watch before disconnecting, disposes the static event watch if present and runs
            // ExitDoc; returning false keeps the application open.
            if (working)
                return false;
            if (plugin.Is1tool())
            {
                if (plugin.VarManager != null)
                {
                    plugin.VarManager.WatchStop();
                }
                plugin.Connection.Disconnect(true);
                if (CommissioningPCO.EventWatch.Static.EventWatch != null)
                {
                    CommissioningPCO.EventWatch.Static.EventWatch.Dispose();
                }
                ExitDoc();
                return true;
            }
            // isOnClose is true while the save question is open and is reset when the user
            // cancels, so IsOnClose reports a close in progress.
            this.isOnClose = true;
            DialogResult risp = MessageBox.Show(T.Get("%FILEMANAGEMENT.SAVEBEFOREEXIT%", "Save project before exit?"), T.Get("%FILEMANAGEMENT.SAVEPROJECT%", "Save project"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            switch (risp)
            {
                case DialogResult.Yes:
                    // Save2CW(false) runs before the disconnect, while the connection is still up.
                    this.plugin.Save2CW(false);
                    if (plugin.VarManager != null)
                    {
                        plugin.VarManager.WatchStop();
                    }
                    plugin.Connection.Disconnect(true);
                    if (CommissioningPCO.EventWatch.Static.EventWatch != null)
                    {
                        CommissioningPCO.EventWatch.Static.EventWatch.Dispose();
                    }
                    ExitDoc();
                    return true;
                case DialogResult.No:
                    if (plugin.VarManager != null)
                    {
                        plugin.VarManager.WatchStop();
                    }
                    plugin.Connection.Disconnect(true);
                    if (CommissioningPCO.EventWatch.Static.EventWatch != null)
                    {
                        CommissioningPCO.EventWatch.Static.EventWatch.Dispose();
                    }
                    ExitDoc();
                    return true;
                case DialogResult.Cancel:
                    this.isOnClose = false;
                    return false;
                default:
                    this.isOnClose = false;
                    return false;
            }
        }

        /// <summary>
        /// per ManagedDocument
        /// </summary>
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
        /// <summary>
        /// per ManagedDocument
        /// </summary>
        public bool CanClose()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "LogEditorDocument.CanClose");
            return true;
        }

        /// <summary>
        /// per ManagedDocument
        /// </summary>
        public void Close()
        {
            // ExitDoc unsubscribes and removes the page before Dispose releases the panel and its
            // components.
            ExitDoc();
            Dispose(true);
        }
        #endregion

        #region Metodi di Supporto riferiti a tabella var.lista
        public void UpdateWorkspace()
        {
        }

        public void UpdateUserRight()
        {
        }

        public void EnableHelp(CommissioningCommon.Help help)
        {
            help.EnablePanelHelp(this);
        }

        public void UpdateView()
        {
        }

        /// <param name="services"></param>
        public void DisableFunctionality(Services services)
        {
        }
        #endregion

        public bool IsWorking()
        {
            return working;
        }

        #region WorkBench
        public bool[] ColsHidden
        {
            get { return null; }
            set { }
        }
        #endregion

        #region Metodi e proprietà di CommissioningCommon.IModule
        /// <summary>
        /// per il modulo
        /// </summary>
        public void UpdateFromOT() { }

        /// <summary>
        /// Per il modulo
        /// </summary>
        public void ReadVars() { }

        /// <summary>
        /// per il modulo
        /// </summary>
        public void WriteVars()  { }

        /// <summary>
        /// per il modulo
        /// </summary>
        public void UpdateVars()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "LogEditorDocument.UpdateVars");
            // An empty LogData clears the detail view, because after a refresh no log is selected.
            // Unlike the load handler, this code dereferences LogManager without a null check.
            this.usrLogView.ShowRowInfo(new LogData("", "", 0, 0, 0, 0, 0, "", 0, new List<UInt16>()));
            this.usrVarList.FillTable();
            this.usrVarList.ResizeGrid();
            this.usrVarList.InitMenu();
            this.usrLogType.ShowLogType(plugin.LogManager.LogDim);
            this.usrLogType.ShowMemory(plugin.LogManager.OccFlash);
        }
        #endregion
        #region Metodi ausiliari per manovrare da menù
        public void openNewWizard()
        {
            this.usrVarList.openNewItem();
        }
        #endregion

        #region IDocumentView Members

        /// <summary>
        /// The explicit implementation maps the workbench's Visible onto the panel's own Visible.
        /// </summary>
        bool GUIEngine.WorkBench.DocumentContainer.IDocumentView.Visible
		{
            get
            {
                return this.Visible;
            }
            set 
            {
                this.Visible = value;
            }
        }

        #endregion
    }
}
