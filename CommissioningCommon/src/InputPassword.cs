/*
 * A login dialog that checks a username and password against a caller-supplied map of UserRight
 * entries. Setting RightsList fills the username combo box, so it must be set before the form is
 * shown. When Return is released in the password box, the typed password is compared with the
 * decrypted stored password for the chosen name. A match copies that entry's access level into
 * AccessLevel and closes with DialogResult.OK. A mismatch shows a translated message and clears
 * the password box.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace CommissioningCommon
{
    /// <summary>
    /// Dialog to input a username and a password.
    /// </summary>
    public class InputPassword : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblInputPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.ComboBox cbxUsername;

        #region Initialization

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblInputPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.cbxUsername = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblInputPassword
            // 
            this.lblInputPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInputPassword.ForeColor = System.Drawing.Color.White;
            this.lblInputPassword.Location = new System.Drawing.Point(1, 9);
            this.lblInputPassword.Name = "lblInputPassword";
            this.lblInputPassword.Size = new System.Drawing.Size(345, 23);
            this.lblInputPassword.TabIndex = 0;
            this.lblInputPassword.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Location = new System.Drawing.Point(82, 96);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(169, 26);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPassword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyUp);
            // 
            // lblMsg
            // 
            this.lblMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg.ForeColor = System.Drawing.Color.White;
            this.lblMsg.Location = new System.Drawing.Point(2, 136);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(344, 23);
            this.lblMsg.TabIndex = 2;
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbxUsername
            // 
            this.cbxUsername.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.cbxUsername.FormattingEnabled = true;
            this.cbxUsername.Location = new System.Drawing.Point(82, 62);
            this.cbxUsername.Name = "cbxUsername";
            this.cbxUsername.Size = new System.Drawing.Size(169, 28);
            this.cbxUsername.TabIndex = 3;
            // 
            // InputPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.OrangeRed;
            this.ClientSize = new System.Drawing.Size(348, 167);
            this.Controls.Add(this.cbxUsername);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblInputPassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "InputPassword";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.InputPassword_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// AccessLevel returns this value; it stays 255 unless a successful check replaces it with
        /// the matched entry's level, so a failed or abandoned login reports 255.
        /// </summary>
        private int accessLevel = 255;

        /// <summary>
        /// Constructor
        /// </summary>
        public InputPassword()
        {

            Util.LogIt(Util.LogLevel.RoutineDetails, "InputPassword Constructor");
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Set before the form is shown; only the successful branch of txtPassword_KeyUp
            // replaces it with OK.
            DialogResult = DialogResult.Abort;
        }

        private void InputPassword_Load(object sender, System.EventArgs e)
        {
            // The label is translated at Load rather than in the constructor, so the lookup
            // happens when the form is first shown.
            InitLang();
        }

        private void txtPassword_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                UserRight right;
                // The check fails if no map was set, if the combo text (picked or typed) is not an
                // exact key, or if the decrypted password differs; the null test keeps TryGetValue
                // from being called on a missing map.
                if (rightsList != null && rightsList.TryGetValue(cbxUsername.Text, out right)
                    && Util.DESDecrypt(right.Password) == txtPassword.Text)
                {
                    Util.LogIt(Util.LogLevel.RoutineDetails, "InputPassword.txtPassword_KeyUp Password OK!");
                    accessLevel = right.AccessLevel;
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    Util.LogIt(Util.LogLevel.RoutineDetails, "InputPassword.txtPassword_KeyUp Password Invalid");

                    // The message stays until the next non-Return key release in the password box
                    // clears it; clearing the password means the whole password must be typed
                    // again.
                    lblMsg.Text = T.Get("%COMMON.INVALIDPASSWORD%", "Invalid Password");
                    txtPassword.Text = "";
                }
            }
            else
                lblMsg.Text = "";
        }

        /// <summary>
        /// Returns the access level the user has logged in for.
        /// </summary>
        public int AccessLevel
        {
            get
            {
                return accessLevel;
            }
        }

        private Dictionary<string, UserRight> rightsList;
        
        /// <summary>
        /// Sets the mapping of username->password/accesslevel that this dialog uses for checks.
        /// </summary>
        public Dictionary<string, UserRight> RightsList
        {
            set
            {
                rightsList = value;

                // Names are appended to the combo box in the dictionary's enumeration order;
                // existing items are not removed.
                foreach (string username in rightsList.Keys)
                {
                    cbxUsername.Items.Add(username);
                }
            }
        }

        private void InitLang()
        {
            lblInputPassword.Text = T.Get("%COMMON.INPUTUSERNAMEPASSWORD%", "Input User name and Password");
        }
    }
}
