/*
 * Modal dialog that edits the description of a single variable. The Variable setter must be called
 * before the dialog is shown, because it fills the title and the text box. OK writes the edited
 * text straight back into that same VariableData object and closes with DialogResult.OK. Cancel
 * closes without touching the variable. InitLang replaces the placeholder captions when the form
 * loads.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using GUIEngine;

namespace CommissioningCommon
{
    public class VarEditDescription : Form
    {
        private IContainer components = null;
        private TextBox txtDescription;
        private Label lblDescription;

        private Button btnCancel;
        private Button btnOK;

        private VariableData var = null;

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
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(12, 25);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(376, 40);
            this.txtDescription.TabIndex = 0;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(12, 9);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(376, 13);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "*Description";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(313, 70);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 22);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "*Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(12, 70);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 22);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "*OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // VarEditDescription
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 98);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtDescription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "VarEditDescription";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.VarEditDescription_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Assigning these buttons lets Enter trigger OK and Esc trigger Cancel.
        /// </summary>
        public VarEditDescription()
        {
            InitializeComponent();

            this.CancelButton = this.btnCancel;
            this.AcceptButton = this.btnOK;
        }

        /// <summary>
        /// Setter only. A null value throws on the Name access.
        /// </summary>
        public VariableData Variable
        {
            set
            {
                this.var = value;
                this.Text = this.var.Name;

                this.txtDescription.Text = this.var.Description;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.OK();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Abort();
        }


        /// <summary>
        /// Setting DialogResult on a modal form closes it.
        /// </summary>
        private void OK()
        {
            this.var.Description = this.txtDescription.Text;
            this.DialogResult = DialogResult.OK;
        }

        private void Abort()
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void VarEditDescription_Load(object sender, EventArgs e)
        {
            this.InitLang();
        }


        private void InitLang()
        {
            this.btnOK.Text = T.Get("%COMMON.OK%", "OK");
            this.btnCancel.Text = T.Get("%COMMON.CANCEL%", "Cancel");

            this.lblDescription.Text = T.Get("%COMMON.DESCRIPTION%", "Description");
        }
    }
}
