/*
 * Shows a workbench tab where the user picks a .dwl log file, by browse dialog or drag-and-drop,
 * and has the pCO middle-level driver convert it, with the result reported in a message box. The
 * constructor subscribes to the document container's page changed, close request and loaded
 * events. Each handler matches the tab name against plugin name, dot, DocName, then runs the
 * activate, close or load logic. ExitDoc detaches those handlers and removes the page.
 * ApplicativeClose decides whether to save, stop watching and disconnect before calling it, while
 * working blocks closing and isOnClose reports a close in progress.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using CommissioningCommon;
using GUIEngine.WorkBench.DocumentContainer;
using LogicPCO.blocks.constdecl;
using CommissioningPCO;
using LogicPCO.blocks;
using LogicPCO;
using LogicPCO.blocks.interfaces;
using LogicPCO.blocks.Variables;
using LogicPCO.blocks.BasicPortTypes;
using LogicPCO.blocks.UserControls;
using File2CFHelper;
using GUIEngine.WorkBench;
using GUIEngine.WorkBench.ControlEventArgs;
using CommissioningPCO.UserControls;
using CommissioningPCO.StationConfig;
using Commissioning.ReportClient;
using CommissioningPCO.NonLogicDocuments;


namespace CommissioningPCO.UsbLog
{
    public class UsbLogDocument : Panel, IDocumentView, ObjectStore.state.IManagedDocument, CommissioningCommon.IModule
    {
        /// <summary>
        /// Host plugin cast to OLPlugin; supplies the GUI engine, connection, variable manager,
        /// driver and menus used by every other member.
        /// </summary>
        OLPlugin plugin;
        /// <summary>
        /// Set when the save prompt of ApplicativeClose opens and cleared again if the user
        /// cancels; read back through IsOnClose.
        /// </summary>
        private bool isOnClose = false;
        /// <summary>
        /// While true, ApplicativeClose returns false so the tab stays open; IsWorking reports the
        /// same value.
        /// </summary>
        private bool working = false;
        
        public UsbLogDocument(Plugin.IPluginInterface plugin)
        {
            // In design mode the constructor returns before the cast and event wiring, so plugin
            // stays null and the child controls are not created.
            if(this.DesignMode)
                return;

            // The cast throws InvalidCastException if the host passes any plugin type other than
            // OLPlugin.
            this.plugin = (OLPlugin)plugin;
            InitializeComponent();
            grpBox.Text = T.Get("%USBLOG.SELECT_FILE%");
            // These container events fire for every tab, so each handler filters by tab name;
            // ExitDoc removes the same three subscriptions so a closed document stops reacting.
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageChanged += new EventPageChangedDelegate(DocumentContainer_PageChanged);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageCloseRequest += new EventPageCloseRequestDelegate(DocumentContainer_PageCloseRequest);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageLoaded += new EventPageLoadedDelegate(DocumentContainer_PageLoaded);
        }


        #region DocumentContainer event handling
        private void DocumentContainer_PageChanged(object sender, IEventElementParams otherElements)
        {
            // The tab identifier arrives under the NAME key; a value that is not a string makes
            // this cast throw.
            string tabId = (string)otherElements["NAME"];

            // Tab ids have the form plugin name, dot, DocName: a plugin named X gives X.UsbLog,
            // and only that tab triggers activation.
            if (plugin.Name + "." + this.DocName == tabId)
            {
                // Exceptions from activation are swallowed so they never propagate back into the
                // container's page switch.
                try
                {
                    UsbLogDocument_Activated(sender);
                }
                catch (System.Exception)
                {
                }
            }
        }

        private void DocumentContainer_PageCloseRequest(object sender, ITabControlCancelEventArgs e, IEventElementParams otherElements)
        {
            string tabId = (string)otherElements["NAME"];
            if (plugin.Name + "." + this.DocName == tabId)
            {
                // The cancel arguments are passed on unchanged, so a close requested through the
                // container is never vetoed here.
                UsbLogDocument_FormClosing(sender, e);
            }
        }

        private void DocumentContainer_PageLoaded(IEventElementParams otherElements)
        {
            string tabId = (string)otherElements["NAME"];
            if (plugin.Name + "." + this.DocName == tabId)
            {
                UsbLogDocument_Load();
            }
        }
        #endregion

        private void UsbLogDocument_Load()
        {
            if (this.DesignMode)
                return;

            InitUserControls();
        }

        private void UsbLogDocument_Activated(object sender)
        {
            // Passes the online service set when a connection exists and the offline one
            // otherwise.
            if (plugin.ConnectionIsEstablished())
                DisableFunctionality(plugin.OnLineServices);
            else
                DisableFunctionality(plugin.OffLineServices);

            // Switches the workbench menu to the log editor layout each time this tab becomes
            // active.
            plugin.SetMenu(OLPlugin.Win.logEditor);
        }

        private void UsbLogDocument_FormClosing(object sender, ITabControlCancelEventArgs e)
        {
            ExitDoc();
        }

        
        private void InitUserControls()
        {
        }

        private void ExitDoc()
        {
            // Removing a freshly created delegate works because delegate equality compares target
            // and method, so these lines undo the constructor's subscriptions.
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageChanged -= new EventPageChangedDelegate(DocumentContainer_PageChanged);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageCloseRequest -= new EventPageCloseRequestDelegate(DocumentContainer_PageCloseRequest);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageLoaded -= new EventPageLoadedDelegate(DocumentContainer_PageLoaded);
            // The page key is plugin.Context followed by .UsbLog, which differs from the
            // plugin-name-based id the handlers match.
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.Remove(plugin.Context, plugin.Context + ".UsbLog");
        }

        #region IDocumentView Members
        public IGUIEngine SetGUIEngine
        {
            set { throw new Exception("The method or operation is not implemented."); }
        }

        public object MdiParent
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// The container hosts the panel itself as the document content.
        /// </summary>
        public object InnerForm
        {
            get { return this; }
        }

        public int DocType
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public string DocName
        {
            // Fixed name that builds the tab id compared in all three container handlers.
            get { return "UsbLog"; }
        }

        public bool Modified
        {
            get
            {
                return true;
            }
            set
            {
            }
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

        public ObjectStore.state.GenericItemReference ItemReference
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

        public bool ApplicativeClose(bool onClose)
        {
            // An operation in progress blocks closing; false tells the caller the document stays
            // open.
            if (working)
                return false;

            // In 1tool mode closing needs no prompt: watching stops, the connection drops, the
            // shared event watch is disposed and the page is removed.
            if (plugin.Is1tool())
            {
                if (plugin.VarManager != null)
                    plugin.VarManager.WatchStop();
                plugin.Connection.Disconnect(true);
                if (EventWatch.Static.EventWatch != null)
                    EventWatch.Static.EventWatch.Dispose();

                ExitDoc();

                return true;
            }
            else
            {
                // Set before the modal prompt so IsOnClose reads true while the user is deciding.
                isOnClose = true;
                // Open a dialog box in order to ask user if he wants to save its work
                DialogResult mgr = MessageBox.Show
                (
                    T.Get("%FILEMANAGEMENT.SAVEBEFOREEXIT%", "Save project before exit?"),
                    T.Get("%FILEMANAGEMENT.SAVEPROJECT%", "Save project"),
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question
                );

                switch ((DialogResult)mgr)
                {
                    case DialogResult.Yes:
                        // Saves with argument false first, then runs the same shutdown sequence as
                        // the No branch.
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

                    case DialogResult.Cancel:
                        // Clearing the flag tells the container the close was abandoned.
                        isOnClose = false;
                        return false;

                    // Any other dialog result is handled like Cancel.
                    default:
                        isOnClose = false;
                        return false;
                }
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
        
        public bool CanClose()
        {
            return true;
        }

        public void Close()
        {
            ExitDoc();
            // ExitDoc runs before disposal so the container no longer calls into a disposed panel.
            Dispose(true);
        }

        public void UpdateWorkspace()
        {
        }

        public void UpdateUserRight()
        {
        }

        public void EnableHelp(Help help)
        {
            // Hands the whole panel to the help object so panel-level help is attached to it.
            help.EnablePanelHelp(this);
        }

        public void UpdateView()
        {
        }

        public void DisableFunctionality(CommissioningCommon.Services services)
        {
        }

        public bool IsWorking()
        {
            return working;
        }
        #endregion

        /// <summary>
        /// No hidden-column state is kept: the getter yields null and the setter discards its
        /// value.
        /// </summary>
        public bool[] ColsHidden
        {
            get { return null; }
            set { }
        }
        #region IModule Members

        public void UpdateFromOT()
        {
        }
        #endregion

        private void btnFileSel_Click(Object sender, EventArgs e)
        {
            // The filter, CheckFileExists and single selection together limit the dialog to
            // exactly one existing .dwl file.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Log file (*.dwl)|*.dwl";
            ofd.CheckFileExists = true;
            ofd.Multiselect = false;

            DialogResult dr = ofd.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // The path is shown before conversion; translateLog runs the driver call
                // synchronously, so the UI waits until it returns.
                this.txtFileSel.Text = ofd.FileName;
                translateLog(ofd.FileName);
            }
        }
        /// <summary>
        /// Converts only when plugin.Driver is the pCO middle-level driver; with any other driver
        /// nothing happens and no message is shown.
        /// </summary>
        private void translateLog(string fileName)
        {
            ushort res = 0;
            driver_pco_middlelevel.Driver prva = plugin.Driver as driver_pco_middlelevel.Driver;
            if (prva != null)
            {
                try
                {
                    // A return value of 0 means success; every other value is reported as failure.
                    res = prva.USB_LogConvert(fileName);
                }
                catch
                {
                    // Any exception becomes a non-zero code, so the finally block reports failure
                    // instead of letting the error escape.
                    res = 3;
                }
                finally
                {
                    // Because this runs in finally, exactly one result message appears whether the
                    // call returned or threw.
                    if (res == 0)
                        MessageBox.Show(T.Get("%USBLOG.CONV_SUCCESS%"),
                                        T.Get("%USBLOG.CONV_RESULT%"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                    else
                        MessageBox.Show(T.Get("%USBLOG.CONV_FAIL%"),
                                        T.Get("%USBLOG.CONV_RESULT%"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                }
            }
        }

        private void txtFileSel_DragDrop(object sender, DragEventArgs e)
        {

            // GetData yields null when the drop carries no file list, which the next check
            // handles.
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files == null || files.Length == 0)
                return;

            foreach (string file in files)
            {
                // Only the first path ending in .dwl, compared case-insensitively, is converted;
                // dropping a.txt and B.DWL converts B.DWL and ignores the rest.
                if (file.ToLowerInvariant().EndsWith(".dwl"))
                {
                    this.txtFileSel.Text = file;
                    translateLog(file);
                    break;
                }
            }
        }

        private void txtFileSel_DragEnter(object sender, DragEventArgs e)
        {
            // Any file drop is accepted as a copy here; the .dwl extension is checked only in the
            // drop handler.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
                return;
            }
            e.Effect = DragDropEffects.None;
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal and only if the container
            // was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpBox;
        private System.Windows.Forms.Button btnFileSel;
        private System.Windows.Forms.TextBox txtFileSel;


        #region IDocumentView Members


        /// <summary>
        /// Explicit interface implementation that forwards to the control's own Visible property.
        /// </summary>
        bool IDocumentView.Visible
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


        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpBox = new System.Windows.Forms.GroupBox();
            this.btnFileSel = new System.Windows.Forms.Button();
            this.txtFileSel = new System.Windows.Forms.TextBox();
            this.grpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBox
            // 
            this.grpBox.Controls.Add(this.btnFileSel);
            this.grpBox.Controls.Add(this.txtFileSel);
            this.grpBox.Location = new System.Drawing.Point(19, 12);
            this.grpBox.Name = "grpBox";
            this.grpBox.Size = new System.Drawing.Size(787, 310);
            this.grpBox.TabIndex = 0;
            this.grpBox.TabStop = false;
            this.grpBox.Text = "Please select a file ...";
            // 
            // btnFileSel
            // 
            this.btnFileSel.Location = new System.Drawing.Point(609, 40);
            this.btnFileSel.Name = "btnFileSel";
            this.btnFileSel.Size = new System.Drawing.Size(78, 26);
            this.btnFileSel.TabIndex = 1;
            this.btnFileSel.Text = "...";
            this.btnFileSel.UseVisualStyleBackColor = true;
            this.btnFileSel.Click += new System.EventHandler(this.btnFileSel_Click);
            // 
            // txtFileSel
            // 
            this.txtFileSel.AllowDrop = true;
            this.txtFileSel.Location = new System.Drawing.Point(31, 42);
            this.txtFileSel.Name = "txtFileSel";
            this.txtFileSel.Size = new System.Drawing.Size(571, 22);
            this.txtFileSel.TabIndex = 0;
            this.txtFileSel.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtFileSel_DragDrop);
            this.txtFileSel.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtFileSel_DragEnter);
            // 
            // UsbLogDocument
            // 
            this.Controls.Add(this.grpBox);
            this.Name = "UsbLogDocument";
            this.Size = new System.Drawing.Size(844, 633);
            this.grpBox.ResumeLayout(false);
            this.grpBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
