namespace CommissioningPCO.Watch
{
    partial class WatchDocument
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrDelay = new System.Windows.Forms.Timer(this.components);
            this.usrVarView = new VarViewWatchControl();
            this.usrVarRun = new VarRunWatch();
            this.usrWatchTable = new WatchTable();
            this.usrWatchGraphics = new WatchGraphics();
            this.SuspendLayout();
            // 
            // tmrDelay
            // 
            this.tmrDelay.Interval = 500;
            this.tmrDelay.Tick += new System.EventHandler(this.tmrDelay_Tick);
            // 
            // usrVarView
            // 
            this.usrVarView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.usrVarView.Location = new System.Drawing.Point(0, 321);
            this.usrVarView.Margin = new System.Windows.Forms.Padding(5);
            this.usrVarView.Name = "usrVarView";
            this.usrVarView.Size = new System.Drawing.Size(844, 147);
            this.usrVarView.TabIndex = 0;
            // 
            // usrVarRun
            // 
            this.usrVarRun.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.usrVarRun.ColoredBar = false;
            this.usrVarRun.ColoredBarVisible = false;
            this.usrVarRun.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.usrVarRun.Location = new System.Drawing.Point(0, 289);
            this.usrVarRun.Margin = new System.Windows.Forms.Padding(5);
            this.usrVarRun.Name = "usrVarRun";
            this.usrVarRun.SelectedOption = 0;
            this.usrVarRun.Size = new System.Drawing.Size(844, 32);
            this.usrVarRun.TabIndex = 3;
            this.usrVarRun.OnGraphicsSelected += new VarRunWatch.OnViewSelectedDelegate(this.usrVarRun_OnGraphicsSelected);
            this.usrVarRun.OnStop += new CommissioningCommon.VarRunControl.OnCommandDelegate(this.usrVarRun_OnStop);
            this.usrVarRun.OnRun += new CommissioningCommon.VarRunControl.OnCommandDelegate(this.usrVarRun_OnRun);
            this.usrVarRun.OnTableSelected += new VarRunWatch.OnViewSelectedDelegate(this.usrVarRun_OnTableSelected);
            this.usrVarRun.OnNewSampleArrived += new CommissioningCommon.VarRunControl.OnNewSampleArrivedDelegate(this.usrVarRun_OnNewSampleArrived);
            this.usrVarRun.OnBeforeRun += new CommissioningCommon.VarRunControl.OnCommandDelegate(this.usrVarRun_OnBeforeRun);
            // 
            // usrWatchTable
            // 
            this.usrWatchTable.ColsHidden = new bool[] {
        false,
        false,
        true,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false};
            this.usrWatchTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usrWatchTable.Location = new System.Drawing.Point(0, 0);
            this.usrWatchTable.Margin = new System.Windows.Forms.Padding(4);
            this.usrWatchTable.Name = "usrWatchTable";
            this.usrWatchTable.Plugin = null;
            this.usrWatchTable.Size = new System.Drawing.Size(844, 289);
            this.usrWatchTable.TabIndex = 4;
            this.usrWatchTable.VarManager = null;
            this.usrWatchTable.OnSelectedVariable += new WatchTable.OnSelectedVariableDelegate(this.usrVarList_OnSelectedVariable);
            // 
            // usrWatchGraphics
            // 
            this.usrWatchGraphics.AutoScroll = true;
            this.usrWatchGraphics.AutoScrollMinSize = new System.Drawing.Size(650, 600);
            this.usrWatchGraphics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usrWatchGraphics.Location = new System.Drawing.Point(0, 0);
            this.usrWatchGraphics.Margin = new System.Windows.Forms.Padding(4);
            this.usrWatchGraphics.Name = "usrWatchGraphics";
            this.usrWatchGraphics.Plugin = null;
            this.usrWatchGraphics.Size = new System.Drawing.Size(844, 289);
            this.usrWatchGraphics.TabIndex = 5;
            // 
            // WatchDocument
            // 
            this.Controls.Add(this.usrWatchTable);
            this.Controls.Add(this.usrWatchGraphics);
            this.Controls.Add(this.usrVarView);
            this.Controls.Add(this.usrVarRun);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "WatchDocument";
            this.Size = new System.Drawing.Size(844, 468);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.WatchDocument_KeyUp);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer tmrDelay;
        private VarViewWatchControl usrVarView;
        private VarRunWatch usrVarRun;
        private WatchTable usrWatchTable;
        private WatchGraphics usrWatchGraphics;
    }
}
