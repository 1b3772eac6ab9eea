using System;
using System.Collections.Generic;

namespace CommissioningPCO.LogEditor
{
    public class VarListLogEditorControl : CommissioningCommon.VarListControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Opcode
        public delegate void OnSelectedLogDelegate(LogData var);
        public event OnSelectedLogDelegate OnSelectedLog;
        public delegate void OnModifiedLogDelegate(int dim);
        public event OnModifiedLogDelegate OnModifiedLog;
        public delegate void OnUpdateDelegate();
        public event OnUpdateDelegate OnUpdate;

        private const int TABLE_NAME_INDEX = 0;
        // percorso help
        private string helpPath = "";
        #endregion

        #region Constructor
        public VarListLogEditorControl():base()
        {
            CommissioningCommon.Util.LogIt(CommissioningCommon.Util.LogLevel.DEBUG, "VarListLogEditorControl Created");
            InitializeComponent();
        }
        #endregion

        #region Init
        public void InitMenu()
        {
            CommissioningCommon.Util.LogIt(CommissioningCommon.Util.LogLevel.DEBUG,
                "VarListLogEditorControl.InitMenu");
            // aggiungo il menu contestuale (a prescindere se ci siano variabili o meno)
            System.Windows.Forms.ContextMenuStrip cms = new System.Windows.Forms.ContextMenuStrip();
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem(T.Get("%LOGEDITOR.EDIT%", "Edit"));
            //Menu new
            System.Windows.Forms.ToolStripMenuItem itemNew = new System.Windows.Forms.ToolStripMenuItem(T.Get("%LOGEDITOR.NEW%", "New"));
            itemNew.Click += new System.EventHandler(this.itemNew_Click);
            toolStripMenuItem.DropDownItems.Add(itemNew);
            cms.Items.Add(toolStripMenuItem);
            table.ContextMenuStrip = cms;

        }

        protected override void ClickOnCell(int row, int col)
        {
            CommissioningCommon.Util.LogIt(CommissioningCommon.Util.LogLevel.DEBUG,
                "VarListLogEditorControl.ClickOnCell");
            //se ho selezionato il nome della variabile non devo fare nulla
            // se ho selezioanto il tipo locale ho almeno 1 evento 
            // se ho selezioanto il tipo misure ho almeno 2 evento 
            base.ClickOnCell(row, col);
            LogData l = logManager.GetLogs()[this.tableModel.Rows[(row)].Cells[TABLE_NAME_INDEX].Text.ToString()];
            //Questo metodo deve innescare un refresh dell'editor di variabili
            OnSelectedLog(l);
        }
        #endregion

        #region Table
        protected override void InitTable()
        {
            CommissioningCommon.Util.LogIt(CommissioningCommon.Util.LogLevel.DEBUG,
                "VarListLogEditorControl.InitTable");
            base.InitTable();
            table.HeaderRenderer = new GUIEngine.WorkBench.ControlContainer.ListTable.Renderers.GradientHeaderRenderer();
            table.RowHotTracking = true;
            // definisco i tipi delle colonne della tabella e le relative intestazioni.
            // L'aspetto grafico e' gestito da metodi abstract nella classe base (VarListControl)
            GUIEngine.WorkBench.ControlContainer.ListTable.Models.Column col = null;
            col = new GUIEngine.WorkBench.ControlContainer.ListTable.Models.TextColumn(T.Get("%LOGEDITOR.NAME%", "Name"));
            // in sola lettura
            col.Editable = false;
            // aggiungo la colonna in fondo
            columnModel.Columns.Add(col);
            colsWidth = new int[1] { 100 };
        }

        protected override void  FillTableReal()
        {
            CommissioningCommon.Util.LogIt(CommissioningCommon.Util.LogLevel.DEBUG,
                "VarListLogEditorControl.FillTableReal");
            base.FillTableReal();
            Dictionary<string, LogData> logs = logManager.GetLogs();
            int rows = logs.Count;
            if (this.IsHandleCreated)
            {
                this.Invoke(new PerformActionDelegate(PerformAction), Actions.Begin, 0, rows, null);
            }
            else
            {
                ObjectStore.ui.Invoker.Instance.MainInvoke(new PerformActionDelegate(PerformAction), Actions.Begin, 0, rows, null);
            }
            
            int n = 0;
            foreach (string l in logs.Keys)
            {
                GUIEngine.WorkBench.ControlContainer.ListTable.Models.Row r = new GUIEngine.WorkBench.ControlContainer.ListTable.Models.Row();
                r.Cells.Add(new GUIEngine.WorkBench.ControlContainer.ListTable.Models.Cell(l));
                if (this.IsHandleCreated)
                {
                    this.Invoke(new PerformActionDelegate(PerformAction), Actions.Step, n, rows, r);
                }
                else
                {
                    ObjectStore.ui.Invoker.Instance.MainInvoke(new PerformActionDelegate(PerformAction), Actions.Step, n, rows, r);
                }
                n++;
            }

            if (this.IsHandleCreated)
            {
                this.Invoke(new PerformActionDelegate(PerformAction), Actions.End, rows, rows, null);
            }
            else
            {
                ObjectStore.ui.Invoker.Instance.MainInvoke(new PerformActionDelegate(PerformAction), Actions.End, rows, rows, null);
            }
            
        }

        public void ResizeGrid()
        {
            CommissioningCommon.Util.LogIt(CommissioningCommon.Util.LogLevel.DEBUG,
                "VarListLogEditorControl.Resize");
            if (colsWidth != null && colsWidth.Length >= columnModel.Columns.Count)
            {
                int wTotal = table.Width - 21;//la tabella restituisce una dimensione a cui occorre togliere 21 pixel per avere quella corretta
                for (int i = 0; i < columnModel.Columns.Count; i++)
                {
                    columnModel.Columns[i].Width = (wTotal * colsWidth[i]) / 100;
                }
            }

        }

        protected override void CellChanged(int row, int col)
        {
            base.CellChanged(row, col);
        }

        private void table_CellMouseDown(object sender, GUIEngine.WorkBench.ControlContainer.ListTable.Events.CellMouseEventArgs e)
        {
            CommissioningCommon.Util.LogIt(CommissioningCommon.Util.LogLevel.DEBUG,
                "VarListLogEditorControl.table_CellMouseDown");
            if (e.Cell.Row != null)
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    //Questo metodo deve innescare un refresh dell'editor di variabili
                    OnSelectedLog(logManager.GetLogs()[e.Table.TableModel.Rows[e.Row].Cells[TABLE_NAME_INDEX].Text.ToString()]);
                }
                else if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    //Storo LogData e la riga che sto selezionando per poi visualizzarli
                    //in modifica o basarmici in copia
                    this.logData = logManager.GetLogs()[e.Table.TableModel.Rows[e.Row].Cells[TABLE_NAME_INDEX].Text.ToString()];
                    this.rowIndex = e.Row;
                    // aggiungo il menu contestuale
                    table.ContextMenuStrip = null;
                    System.Windows.Forms.ContextMenuStrip cms = new System.Windows.Forms.ContextMenuStrip();
                    //Menu crea main
                    System.Windows.Forms.ToolStripMenuItem toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem(T.Get("%LOGEDITOR.EDIT%", "Edit"));
                    //Menu new
                    System.Windows.Forms.ToolStripMenuItem itemNew = new System.Windows.Forms.ToolStripMenuItem(T.Get("%LOGEDITOR.NEW%", "New"));
                    itemNew.Click += new System.EventHandler(this.itemNew_Click);
                    toolStripMenuItem.DropDownItems.Add(itemNew);
                    //Modify
                    System.Windows.Forms.ToolStripMenuItem itemModify = new System.Windows.Forms.ToolStripMenuItem(T.Get("%LOGEDITOR.MODIFY%", "Modify"));
                    itemModify.Click += new System.EventHandler(this.itemModify_Click);
                    toolStripMenuItem.DropDownItems.Add(itemModify);
                    //Copy
                    System.Windows.Forms.ToolStripMenuItem itemCopy = new System.Windows.Forms.ToolStripMenuItem(T.Get("%LOGEDITOR.COPY%", "Copy"));
                    itemCopy.Click += new System.EventHandler(this.itemCopy_Click);
                    toolStripMenuItem.DropDownItems.Add(itemCopy);
                    //Delete
                    System.Windows.Forms.ToolStripMenuItem itemDelete = new System.Windows.Forms.ToolStripMenuItem(T.Get("%LOGEDITOR.DELETE%", "Delete"));
                    itemDelete.Click += new System.EventHandler(this.itemDelete_Click);
                    toolStripMenuItem.DropDownItems.Add(itemDelete);

                    cms.Items.Add(toolStripMenuItem);

                    ShowRowMenu(cms, e.Location);
                }
            }
        }
        #endregion

        #region Menu

        public void openNewItem()
        {
            LEWizard newLogEditor = null;

            logData = new LogData();
            newLogEditor = new LEWizard(logData);
            newLogEditor.HelpPath = helpPath;
            newLogEditor.VarList = new List<string>(logManager.GetLogs().Keys);
            newLogEditor.OnFinishClick += new LEWizard.OnFinishClickedDelegate(lewizard_OnFinishClickNew);
            newLogEditor.OnCancelClick += new LEWizard.OnCancelClickedDelegate(lewizard_OnCancelClickNew);
            newLogEditor.StartWizard();

            newLogEditor = null;
        }
        private void itemNew_Click(object sender, System.EventArgs e)
        {
            LEWizard newLogEditor = null;
            CommissioningCommon.Util.LogIt(CommissioningCommon.Util.LogLevel.DEBUG,
                "VarListLogEditorControl.itemNew_Click");

            logData = new LogData();
            if (LogManager.CalcolaIngombroFlash(ref logData))
            {
                newLogEditor = new LEWizard(logData);
                newLogEditor.HelpPath = helpPath;
                newLogEditor.OnFinishClick += new LEWizard.OnFinishClickedDelegate(lewizard_OnFinishClickNew);
                newLogEditor.OnCancelClick += new LEWizard.OnCancelClickedDelegate(lewizard_OnCancelClickNew);
                newLogEditor.StartWizard();

                newLogEditor = null;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(T.Get("%LOGEDITOR.FLASHFULL%", "Flash Full"));
            }
        }
        private void itemModify_Click(object sender, System.EventArgs e)
        {
            LEWizard newLogEditor = null;
            CommissioningCommon.Util.LogIt(CommissioningCommon.Util.LogLevel.DEBUG,
                "VarListLogEditorControl.itemModify_Click");

            oldLogData = (LogData)logData.Clone();
            
            //Rimuovo l'oggetto corrente che sto modificando dalla lista
            //In quanto lo rimpiazzerò con quello editato successivamente
            ((OLPlugin)plugin).LogManager.OccFlash -= logData.StoredMemory;
            logManager.RemoveItemFromLogList(logData);
            //...elimino la variabile da editare dalla lista in quanto il suo
            //ingombro farebbe negativo il controllo, verrà poi reinseirta se premo termina

            if (LogManager.CalcolaIngombroFlash(ref logData))
            {
                //Poichè abbiamo calcolato l'ingombro della nuova variabile modificata,
                //posso aprire il wizard...
                newLogEditor = new LEWizard(logData);
                newLogEditor.HelpPath = helpPath;
                newLogEditor.OnFinishClick += new LEWizard.OnFinishClickedDelegate(lewizard_OnFinishClickModify);
                newLogEditor.OnCancelClick += new LEWizard.OnCancelClickedDelegate(lewizard_OnCancelClickModify);
                newLogEditor.StartWizard();

                newLogEditor = null;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(T.Get("%LOGEDITOR.FLASHFULL%", "Flash Full"));
                ((OLPlugin)plugin).LogManager.OccFlash += oldLogData.StoredMemory;
                logManager.AddItemToLogList(oldLogData);
            }
        }
        private void itemCopy_Click(object sender, System.EventArgs e)
        {
            CommissioningCommon.Util.LogIt(CommissioningCommon.Util.LogLevel.DEBUG,
                "VarListLogEditorControl.itemCopy_Click");
            //logData punta ad un oggetto presente in memoria, occorre duplicarlo
            //se no sto sempre sullo stesso oggetto   
            LEWizard newLogEditor = null;
            LogData var = (LogData)logData.Clone();
            var.LogName = var.LogName + "&";

            newLogEditor = new LEWizard(var);
            newLogEditor.HelpPath = helpPath;
            newLogEditor.OnFinishClick += new LEWizard.OnFinishClickedDelegate(lewizard_OnFinishClickCopy);
            newLogEditor.OnCancelClick += new LEWizard.OnCancelClickedDelegate(lewizard_OnCancelClickCopy);
            newLogEditor.StartWizard();

            newLogEditor = null;

        }
        private void itemDelete_Click(object sender, System.EventArgs e)
        {
            CommissioningCommon.Util.LogIt(CommissioningCommon.Util.LogLevel.DEBUG,
                "VarListLogEditorControl.itemDelete_Click");
            // rimuovo la riga dalla tabella
            this.tableModel.Rows.RemoveAt(rowIndex);
            ((OLPlugin)plugin).LogManager.OccFlash -= logData.StoredMemory;       
            // rimuovo la var da ObjectStore
            logManager.RemoveItemFromLogList(logData);
            //Devo tornare al gestore log l'ingombro che è cambiato
            //in quanto una variabile non è più presente
            OnModifiedLog(((OLPlugin)plugin).LogManager.OccFlash);
            InitMenu();
        }
        #endregion

        #region LEWizard
        private void lewizard_OnFinishClickNew(LogData logData)
        {
            CommissioningCommon.Util.LogIt(CommissioningCommon.Util.LogLevel.DEBUG,
                "VarListLogEditorControl.lewizard_OnFinishClickNew");
            if (LogManager.CalcolaIngombroFlash(ref logData))
            {
                GUIEngine.WorkBench.ControlContainer.ListTable.Models.Row r = new GUIEngine.WorkBench.ControlContainer.ListTable.Models.Row();
                r.Cells.Add(new GUIEngine.WorkBench.ControlContainer.ListTable.Models.Cell(logData.LogName));
                this.tableModel.Rows.Add(r);
                if (logManager == null)
                {
                    logManager = new LogManager();
                    table.ContextMenuStrip = null;
                }
                logManager.AddItemToLogList(logData);
                //Devo tornare al gestore log l'ingombro che è cambiato
                //in quanto una variabile è stata aggiunta
                OnModifiedLog(((OLPlugin)plugin).LogManager.OccFlash);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(T.Get("%LOGEDITOR.FLASHFULL%", "Flash Full"));
            }
        }
        private void lewizard_OnFinishClickModify(LogData logData)
        {
            CommissioningCommon.Util.LogIt(CommissioningCommon.Util.LogLevel.DEBUG,
                "VarListLogEditorControl.lewizard_OnFinishClickModify");
            if (LogManager.CalcolaIngombroFlash(ref logData))
            {
                //modifico l'ingombro di flash sul plugin
                OnModifiedLog(((OLPlugin)plugin).LogManager.OccFlash);
                //riaggiungo alla lista la variabile editata in quanto la precedente
                //era stata eliminata all'inizio della modifica
                logManager.AddItemToLogList(logData);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(T.Get("%LOGEDITOR.FLASHFULL%", "Flash Full"));
                //Riaggiungo l'oggetto non modificato alla lista (per evitare di ripetere l'aggiunta
                //manualmente visto che ho tolto l'oggetto precedente nell'entrare in modifca)
                logManager.AddItemToLogList(oldLogData);
            }
          
            //Innesco refresh
            OnUpdate();
        }
        private void lewizard_OnFinishClickCopy(LogData logData)
        {
            CommissioningCommon.Util.LogIt(CommissioningCommon.Util.LogLevel.DEBUG,
                "VarListLogEditorControl.lewizard_OnFinishClickCopy");
            Dictionary<string, LogData> lDictionary = logManager.GetLogs();
            foreach (string l in lDictionary.Keys)
            {
                if (logData.LogName == l)
                {
                    System.Windows.Forms.MessageBox.Show(T.Get("%LOGEDITOR.NAMEALREADYPRESENT%", "File not saved: log name already present"));
                    return;
                }
            }
            if (LogManager.CalcolaIngombroFlash(ref logData))
            {
                GUIEngine.WorkBench.ControlContainer.ListTable.Models.Row r = new GUIEngine.WorkBench.ControlContainer.ListTable.Models.Row();
                r.Cells.Add(new GUIEngine.WorkBench.ControlContainer.ListTable.Models.Cell(logData.LogName));
                this.tableModel.Rows.Add(r);
                logManager.AddItemToLogList(logData);
                //Devo tornare al gestore log l'ingombro che è cambiato
                //in quanto una variabile è stata aggiunta
                OnModifiedLog(((OLPlugin)plugin).LogManager.OccFlash);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(T.Get("%LOGEDITOR.FLASHFULL%", "Flash Full"));
            }
        }
        private void lewizard_OnCancelClickModify()
        {
            //check se occupa più di quello effettivamente usato o meno
            if (LogManager.CalcolaIngombroFlash(ref oldLogData))
            {
                GUIEngine.WorkBench.ControlContainer.ListTable.Models.Row r = new GUIEngine.WorkBench.ControlContainer.ListTable.Models.Row();
                r.Cells.Add(new GUIEngine.WorkBench.ControlContainer.ListTable.Models.Cell(oldLogData.LogName));
                this.tableModel.Rows.Add(r);
                if (logManager == null)
                {
                    logManager = new LogManager();
                    table.ContextMenuStrip = null;
                }
                logManager.AddItemToLogList(oldLogData);
                //Innesco refresh
                OnUpdate();
            }
            //L'ingombro massimo dei log non è stato aggiornato in quanto
            //ho annullato la modifica e quindi non va nessuno sforamento non c'è
            //bisogno di inviare il messaggio per l'aggiornamento
        }
        private void lewizard_OnCancelClickNew()
        {
        }
        private void lewizard_OnCancelClickCopy()
        {
        }
        #endregion

        private void table_Click(object sender, EventArgs e)
        {
        }

        #region Public Methods
        public PublicVarManager PublicVarManager
        {
            set { publicVarManager = value; }
        }
        public LogManager LogManager
        {
            set { logManager = value; }
        }

        public string HelpPath
        {
            set { helpPath = value; }
        }
        #endregion

        #region Private variables
        private LogData logData;
        private LogData oldLogData;
        private int rowIndex;
        private PublicVarManager publicVarManager;
        private LogManager logManager;
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.table)).BeginInit();
            this.SuspendLayout();
            // 
            // table
            // 
            this.table.Size = new System.Drawing.Size(626, 400);
            this.table.Click += new System.EventHandler(this.table_Click);
            this.table.CellMouseDown += new GUIEngine.WorkBench.ControlContainer.ListTable.Events.CellMouseEventHandler(this.table_CellMouseDown);
            // 
            // VarListLogEditorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "VarListLogEditorControl";
            this.Size = new System.Drawing.Size(626, 444);
            ((System.ComponentModel.ISupportInitialize)(this.table)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
