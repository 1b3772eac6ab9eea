namespace CommissioningCommon.Controls
{
    partial class DinamicGraph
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
            this.zed = new ZedGraph.ZedGraphControl();
            this.SuspendLayout();
            // 
            // zed
            // 
            this.zed.BackColor = System.Drawing.SystemColors.Control;
            this.zed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zed.IsShowPointValues = true;
            this.zed.Location = new System.Drawing.Point(0, 0);
            this.zed.Name = "zed";
            this.zed.ScrollMaxX = 0D;
            this.zed.ScrollMaxY = 0D;
            this.zed.ScrollMaxY2 = 0D;
            this.zed.ScrollMinX = 0D;
            this.zed.ScrollMinY = 0D;
            this.zed.ScrollMinY2 = 0D;
            this.zed.Size = new System.Drawing.Size(747, 178);
            this.zed.TabIndex = 1;
            // 
            // DinamicGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zed);
            this.Name = "DinamicGraph";
            this.Size = new System.Drawing.Size(747, 178);
            this.ResumeLayout(false);
        }

        #endregion

        private ZedGraph.ZedGraphControl zed;
    }
}
