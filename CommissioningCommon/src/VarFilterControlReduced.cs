/*
 * Gives a single search box that writes its text into the variable manager's current filter and
 * raises OnChangedFilter on every edit. The label turns red while the filter is non-empty. Plugin
 * must be set before use to load the icon, and VarManager before the text first changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace CommissioningCommon
{
	public class VarFilterControlReduced : UserControl , IVarFilterControl
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.txtContaining = new System.Windows.Forms.TextBox();
            this.lblTextIcon = new System.Windows.Forms.Label();
            this.lblContaining = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtContaining
            // 
            this.txtContaining.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtContaining.Location = new System.Drawing.Point(120, 3);
            this.txtContaining.Name = "txtContaining";
            this.txtContaining.Size = new System.Drawing.Size(269, 20);
            this.txtContaining.TabIndex = 32;
            this.txtContaining.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtContaining.TextChanged += new System.EventHandler(this.txtContaining_TextChanged);
            // 
            // lblTextIcon
            // 
            this.lblTextIcon.ImageKey = "StartWith";
            this.lblTextIcon.Location = new System.Drawing.Point(19, 3);
            this.lblTextIcon.Name = "lblTextIcon";
            this.lblTextIcon.Size = new System.Drawing.Size(23, 23);
            this.lblTextIcon.TabIndex = 34;
            // 
            // lblContaining
            // 
            this.lblContaining.ImageKey = "StartWith";
            this.lblContaining.Location = new System.Drawing.Point(48, 0);
            this.lblContaining.Name = "lblContaining";
            this.lblContaining.Size = new System.Drawing.Size(66, 24);
            this.lblContaining.TabIndex = 35;
            this.lblContaining.Text = "*Containing:";
            this.lblContaining.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VarFilterControlReduced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTextIcon);
            this.Controls.Add(this.lblContaining);
            this.Controls.Add(this.txtContaining);
            this.Name = "VarFilterControlReduced";
            this.Size = new System.Drawing.Size(790, 27);
            this.Load += new System.EventHandler(this.VarFilterControl_Load);
            this.Resize += new System.EventHandler(this.VarFilterControl_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion


		public event OnChangeFilterDelegate OnChangedFilter;
        protected IVarManager varManager;
        /// <summary>
        /// True while the search text is non-empty, kept in step with the label colour.
        /// </summary>
        protected bool containing;
        protected ICommissioningPlugin plugin;
        private IContainer components;
        private TextBox txtContaining;
        private Label lblTextIcon;
        private Label lblContaining;

		public IVarManager VarManager
		{
			set { varManager = value; }
		}

		public ICommissioningPlugin Plugin
		{
			set 
			{
				// Setting the plugin loads the icon straight away, so the value must not be null.
				plugin = value;
				InitIcons();
			}
		}

		public VarFilterControlReduced()
		{
			InitializeComponent();
		}

        public virtual void InitIcons()
		{
			int size = 16;
			lblTextIcon.Image = plugin.Images[ImageStore.ImageListEnum.VarText].GetThumbnailImage(size, size, null, System.IntPtr.Zero);
		}


		#region Events
        private void VarFilterControl_Load(object sender, EventArgs e)
        {
            InitLang();
        }
		#endregion


        /// <summary>
        /// OnChangedFilter is raised without a null check, so a subscriber must exist before the
        /// first edit. The filter is updated before the event is raised, so handlers see the new
        /// text.
        /// </summary>
        private void txtContaining_TextChanged(object sender, EventArgs e)
        {
			// Filter
			varManager.CurrentFilter.Contain = txtContaining.Text;
			OnChangedFilter();
            // Indicate filter modification
			if (txtContaining.Text != "")
            {
                lblContaining.ForeColor = Color.Red;
				containing = true;
            }
            else
            {
				containing = false;
                lblContaining.ForeColor = Color.Black;
            }
        }

        private void VarFilterControl_Resize(object sender, EventArgs e)
        {
            // Stretches the text box to the right edge, leaving a 3-pixel margin.
            txtContaining.Width = Width - txtContaining.Left - 3;
        }

		private void InitLang()
		{
            // The label text set in the designer is replaced on Load by the translated text, with
            // "Search" as the fallback.
            lblContaining.Text = T.Get("%COMMON.FILTER_SEARCH%", "Search");
		}
	}
}
