namespace CommissioningPCO.AllVariables
{
    partial class AllVariablesDocument
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrDelay = new System.Windows.Forms.Timer(this.components);
            this.tsCategories = new System.Windows.Forms.ToolStrip();
            this.usrVarList = new CommissioningPCO.AllVariables.VarListAllVariablesControl();
            this.usrVarFilter = new CommissioningCommon.VarFilterControl();
            this.usrVarView = new CommissioningCommon.VarViewControl();
            this.SuspendLayout();
            // 
            // tmrDelay
            // 
            this.tmrDelay.Interval = 500;
            this.tmrDelay.Tick += new System.EventHandler(this.tmrDelay_Tick);
            // 
            // tsCategories
            // 
            this.tsCategories.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsCategories.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsCategories.Location = new System.Drawing.Point(0, 360);
            this.tsCategories.Name = "tsCategories";
            this.tsCategories.Size = new System.Drawing.Size(844, 25);
            this.tsCategories.TabIndex = 2;
            this.tsCategories.Text = "*Categorie";
            // 
            // usrVarList
            // 
            this.usrVarList.ColsHidden = new bool[] {
        false,
        false,
        false,
        false,
        false,
        false};
            this.usrVarList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usrVarList.EditInLine = false;
            this.usrVarList.Location = new System.Drawing.Point(0, 77);
            this.usrVarList.Margin = new System.Windows.Forms.Padding(4);
            this.usrVarList.Name = "usrVarList";
            this.usrVarList.Size = new System.Drawing.Size(844, 283);
            this.usrVarList.TabIndex = 0;
            this.usrVarList.OnSelectedVariable += new CommissioningPCO.AllVariables.VarListAllVariablesControl.OnSelectedVariableDelegate(this.usrVarList_OnSelectedVariable);
            // 
            // usrVarFilter
            // 
            this.usrVarFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.usrVarFilter.Location = new System.Drawing.Point(0, 0);
            this.usrVarFilter.Margin = new System.Windows.Forms.Padding(4);
            this.usrVarFilter.Name = "usrVarFilter";
            this.usrVarFilter.Size = new System.Drawing.Size(844, 77);
            this.usrVarFilter.TabIndex = 1;
            this.usrVarFilter.OnChangedFilter += new CommissioningCommon.OnChangeFilterDelegate(this.usrVarFilter_OnChangedFilter);
            // 
            // usrVarView
            // 
            this.usrVarView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.usrVarView.Location = new System.Drawing.Point(0, 385);
            this.usrVarView.Margin = new System.Windows.Forms.Padding(4);
            this.usrVarView.Name = "usrVarView";
            this.usrVarView.Size = new System.Drawing.Size(844, 83);
            this.usrVarView.TabIndex = 0;
            // 
            // AllVariablesDocument
            // 
            this.Controls.Add(this.usrVarList);
            this.Controls.Add(this.tsCategories);
            this.Controls.Add(this.usrVarView);
            this.Controls.Add(this.usrVarFilter);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AllVariablesDocument";
            this.Size = new System.Drawing.Size(844, 468);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AllVariablesDocument_KeyUp);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer tmrDelay;
        private CommissioningPCO.AllVariables.VarListAllVariablesControl usrVarList;
        private CommissioningCommon.VarViewControl usrVarView;
        private CommissioningCommon.VarFilterControl usrVarFilter;
        private System.Windows.Forms.ToolStrip tsCategories;
    }
}
