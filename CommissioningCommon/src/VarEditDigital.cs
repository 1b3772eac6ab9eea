/*
 * Edits a 0/1 value with a check box drawn as a push button. SetVal shows zero as unchecked "0"
 * with the Off image and any non-zero value as checked "1" with the On image. GetVal reports 1
 * when checked and 0 otherwise. A click passes the new checked state back through SetVal so the
 * text and image follow.
 */
using System;
using System.Windows.Forms;

namespace CommissioningCommon
{
    public class VarEditDigital : VarEdit
    {
        public VarEditDigital()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base SetVal runs first. The plugin images are scaled to 16x16 thumbnails for the
        /// button.
        /// </summary>
        protected override void SetVal(int val)
        {
            base.SetVal(val);
            System.Drawing.Image oldImage = this.chkVal.Image;

            if (val == 0)
            {
                this.chkVal.Text = "0";
                this.chkVal.Checked = false;
                this.chkVal.Image = this.plugin.Images[ImageStore.ImageListEnum.Off].GetThumbnailImage(16, 16, null, IntPtr.Zero);
            }
            else
            {
                this.chkVal.Text = "1";
                this.chkVal.Checked = true;
                this.chkVal.Image = this.plugin.Images[ImageStore.ImageListEnum.On].GetThumbnailImage(16, 16, null, IntPtr.Zero);
            }
            if (oldImage != null)
            {
                oldImage.Dispose();
            }
        }

        /// <summary>
        /// The base result is discarded; only the checked state decides the returned value.
        /// </summary>
        protected override int GetVal()
        {
            base.GetVal();

            if (this.chkVal.Checked)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Click fires after Checked has already toggled, so the current state is the new value.
        /// </summary>
        private void chkVal_Click(object sender, EventArgs e)
        {
            if (chkVal.Checked)
            {
                this.SetVal(1);
            }
            else
            {
                this.SetVal(0);
            }
        }

        #region Inizializzazione componenti Windows
        private System.Windows.Forms.CheckBox chkVal;
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }        
        private void InitializeComponent()
        {
            this.chkVal = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chkVal
            // 
            this.chkVal.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkVal.Checked = true;
            this.chkVal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkVal.ImageKey = "On";
            this.chkVal.Location = new System.Drawing.Point(115, 30);
            this.chkVal.Name = "chkVal";
            this.chkVal.Size = new System.Drawing.Size(104, 24);
            this.chkVal.TabIndex = 2;
            this.chkVal.Text = "1";
            this.chkVal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkVal.UseVisualStyleBackColor = true;
            this.chkVal.Click += new System.EventHandler(this.chkVal_Click);
            // 
            // VarEditDigital
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(333, 118);
            this.Controls.Add(this.chkVal);
            this.Name = "VarEditDigital";
            this.Controls.SetChildIndex(this.chkVal, 0);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
