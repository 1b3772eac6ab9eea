namespace Starter.Splash
{
    partial class SplashScreen
    {
        /// <summary>
        /// Disposes of the component's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
	  try {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (!Disposing) base.Dispose(disposing);
	  } catch (System.Exception) {}
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
	    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreen));
            this.backPanel = new System.Windows.Forms.Panel();
            this.labelLicense = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblDot = new System.Windows.Forms.Label();
            this.lblLoading = new System.Windows.Forms.Label();
            this.pictureBoxHeader = new System.Windows.Forms.PictureBox();
            this.backPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // backPanel
            // 
            this.backPanel.BackColor = System.Drawing.Color.Transparent;
            this.backPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.backPanel.Controls.Add(this.labelLicense);
            this.backPanel.Controls.Add(this.lblVersion);
            this.backPanel.Controls.Add(this.lblDot);
            this.backPanel.Controls.Add(this.lblLoading);
            this.backPanel.Controls.Add(this.pictureBoxHeader);
            this.backPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backPanel.Location = new System.Drawing.Point(0, 0);
            this.backPanel.Name = "backPanel";
            this.backPanel.Size = new System.Drawing.Size(393, 322);
            this.backPanel.TabIndex = 4;
            // 
            // labelLicense
            // 
            this.labelLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLicense.ForeColor = System.Drawing.Color.Red;
            this.labelLicense.Location = new System.Drawing.Point(11, 62);
            this.labelLicense.Name = "labelLicense";
            this.labelLicense.Size = new System.Drawing.Size(371, 32);
            this.labelLicense.TabIndex = 5;
            this.labelLicense.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.Location = new System.Drawing.Point(-4, 286);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(393, 18);
            this.lblVersion.TabIndex = 4;
            this.lblVersion.Text = "..product version..";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDot
            // 
            this.lblDot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDot.BackColor = System.Drawing.Color.Transparent;
            this.lblDot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDot.Location = new System.Drawing.Point(11, 304);
            this.lblDot.Name = "lblDot";
            this.lblDot.Size = new System.Drawing.Size(33, 14);
            this.lblDot.TabIndex = 3;
            this.lblDot.Text = ".....";
            // 
            // lblLoading
            // 
            this.lblLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLoading.BackColor = System.Drawing.Color.Transparent;
            this.lblLoading.ForeColor = System.Drawing.Color.White;
            this.lblLoading.Location = new System.Drawing.Point(50, 304);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(332, 15);
            this.lblLoading.TabIndex = 3;
            this.lblLoading.Text = "Loading...";
            // 
            // pictureBoxHeader
            // 
            this.pictureBoxHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxHeader.Image = global::Starter.Properties.Resources.PriberoTopBar;
            this.pictureBoxHeader.Location = new System.Drawing.Point(-1, -1);
            this.pictureBoxHeader.Name = "pictureBoxHeader";
            this.pictureBoxHeader.Size = new System.Drawing.Size(397, 60);
            this.pictureBoxHeader.TabIndex = 2;
            this.pictureBoxHeader.TabStop = false;
            // 
            // SplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Starter.Properties.Resources._2005_ph_gamma_pCO;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(393, 322);
            this.ControlBox = false;
            this.Controls.Add(this.backPanel);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SplashScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Loading...";
            this.TopMost = true;
            this.backPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeader)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

       
        private const int dotLimit = 10;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel backPanel;
        private System.Windows.Forms.PictureBox pictureBoxHeader;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.Label lblDot;
        private System.Windows.Forms.Label labelLicense;
        private System.AppDomain loadingDomain;
        private DotShow dotUpdate;
        private AssemblyLoadDelegate ald;
        private delegate void AssemblyLoadDelegate(object sender, System.AssemblyLoadEventArgs args);
        private delegate void DotShow(int dots);

    }
}
