namespace CommissioningPCO.Watch
{
    partial class WatchGraphics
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
            this.multipleGraph = new CommissioningCommon.Controls.MultipleFullVarGraph();
            this.SuspendLayout();
            //
            // multipleGraph
            //
            this.multipleGraph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.multipleGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multipleGraph.Location = new System.Drawing.Point(0, 0);
            this.multipleGraph.Margin = new System.Windows.Forms.Padding(4);
            this.multipleGraph.MinimumSize = new System.Drawing.Size(887, 600);
            this.multipleGraph.Name = "multipleGraph";
            this.multipleGraph.Size = new System.Drawing.Size(887, 600);
            this.multipleGraph.TabIndex = 0;
            this.multipleGraph.VarList = null;
            this.multipleGraph.VarManager = null;
            //
            // WatchGraphics
            //
            this.Controls.Add(this.multipleGraph);
            this.Name = "WatchGraphics";
            this.Size = new System.Drawing.Size(787, 531);
            this.ResumeLayout(false);

        }

        #endregion

        private CommissioningCommon.Controls.MultipleFullVarGraph multipleGraph;
        private OLPlugin plugin;
    }
}
