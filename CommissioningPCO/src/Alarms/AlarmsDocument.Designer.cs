namespace CommissioningPCO.Alarms
{
    partial class AlarmsDocument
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
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.tsContainer = new System.Windows.Forms.ToolStripContainer();
            this.usrVarList = new VarListAlarmsControl();
            this.usrVarFilter = new VarFilterAlarmControl();
            this.usrVarView = new CommissioningCommon.VarViewControl();
            this.tsContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmrDelay
            // 
            this.tmrDelay.Interval = 500;
            this.tmrDelay.Tick += new System.EventHandler(this.tmrDelay_Tick);
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Interval = 5000;
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // tsContainer
            // 
            // 
            // tsContainer.ContentPanel
            // 
            this.tsContainer.ContentPanel.Size = new System.Drawing.Size(844, 4);
            this.tsContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsContainer.Location = new System.Drawing.Point(0, 359);
            this.tsContainer.Name = "tsContainer";
            this.tsContainer.Size = new System.Drawing.Size(844, 29);
            this.tsContainer.TabIndex = 3;
            this.tsContainer.Text = "toolStripContainer1";
            // 
            // usrVarList
            // 
            this.usrVarList.ColsHidden = new bool[] {
        false,
        false,
        false,
        false};
            this.usrVarList.DisableReset = false;
            this.usrVarList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usrVarList.EditInLine = false;
            this.usrVarList.Location = new System.Drawing.Point(0, 77);
            this.usrVarList.Margin = new System.Windows.Forms.Padding(4);
            this.usrVarList.Name = "usrVarList";
            this.usrVarList.Size = new System.Drawing.Size(844, 282);
            this.usrVarList.TabIndex = 0;
            this.usrVarList.OnSelectedVariable += new VarListAlarmsControl.OnSelectedVariableDelegate(this.usrVarList_OnSelectedVariable);
            // 
            // usrVarFilter
            // 
            this.usrVarFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.usrVarFilter.Location = new System.Drawing.Point(0, 0);
            this.usrVarFilter.Margin = new System.Windows.Forms.Padding(5);
            this.usrVarFilter.Name = "usrVarFilter";
            this.usrVarFilter.Size = new System.Drawing.Size(844, 77);
            this.usrVarFilter.TabIndex = 1;
            this.usrVarFilter.OnChangedFilter += new CommissioningCommon.OnChangeFilterDelegate(this.usrVarFilter_OnChangedFilter);
            // 
            // usrVarView
            // 
            this.usrVarView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.usrVarView.Location = new System.Drawing.Point(0, 388);
            this.usrVarView.Margin = new System.Windows.Forms.Padding(4);
            this.usrVarView.Name = "usrVarView";
            this.usrVarView.Size = new System.Drawing.Size(844, 80);
            this.usrVarView.TabIndex = 0;
            // 
            // AlarmsDocument
            // 
            this.Controls.Add(this.usrVarList);
            this.Controls.Add(this.tsContainer);
            this.Controls.Add(this.usrVarView);
            this.Controls.Add(this.usrVarFilter);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AlarmsDocument";
            this.Size = new System.Drawing.Size(844, 468);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AlarmsDocument_KeyUp);
            this.tsContainer.ResumeLayout(false);
            this.tsContainer.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Timer tmrDelay;
        private VarListAlarmsControl usrVarList;
        private CommissioningCommon.VarViewControl usrVarView;
        private VarFilterAlarmControl usrVarFilter;
        private System.Windows.Forms.Timer tmrRefresh;
        private System.Windows.Forms.ToolStripContainer tsContainer;
    }
}
