/*
 * Shows a fixed-size about dialog with the product name, version, user identification number,
 * license text and contact links. Each backing field starts at a constant default. Each IAboutDlg
 * setter turns null into that default and copies the value into its control. Callers set
 * properties after construction and then call ShowDialog. Link clicks pass a web URL or a mailto
 * URI to the shell.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OTForms;
using Crownwood.DotNetMagic.Common;

namespace Starter
{
    public class AboutDlg : OTForm, IAboutDlg
    {
        /// <summary>
        /// Getters return these constant defaults until a setter runs, even where the designer put
        /// different placeholder text on the control.
        /// </summary>
        private string title = _title;
        private string product = _product;
        private string version = _version;
        private string uin = _uin;
        private string licensesList = _licensesList;
        private string email = _email;

        #region Windows Form Designer generated code
        private IContainer components;
        private Button btnClose;
        private TextBox txtLicenses;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        private LinkLabel linkLblMail;
        private Label lblProduct;
        private Label lblCopyright;
        private Label lblVersion;
        private Label lblUIN;
        private Label label5;
        private Label lblVersion_Value;
        private Label lblUIN_Value;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            btnClose = new Button();
            txtLicenses = new TextBox();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            linkLabel1 = new LinkLabel();
            linkLabel2 = new LinkLabel();
            linkLblMail = new LinkLabel();
            lblProduct = new Label();
            lblCopyright = new Label();
            lblVersion = new Label();
            lblUIN = new Label();
            label5 = new Label();
            lblVersion_Value = new Label();
            lblUIN_Value = new Label();
            SuspendLayout();
            // 
            // btnClose
            // 
            btnClose.Location = new Point(167, 431);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(120, 23);
            btnClose.TabIndex = 0;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // txtLicenses
            // 
            txtLicenses.Location = new Point(12, 111);
            txtLicenses.Multiline = true;
            txtLicenses.Name = "txtLicenses";
            txtLicenses.ReadOnly = true;
            txtLicenses.ScrollBars = ScrollBars.Both;
            txtLicenses.Size = new Size(438, 210);
            txtLicenses.TabIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(9, 353);
            label1.Name = "label1";
            label1.Size = new Size(231, 13);
            label1.TabIndex = 2;
            label1.Text = "Tel. +1 555 0100 - Fax. +1 555 0101";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(9, 333);
            label2.Name = "label2";
            label2.Size = new Size(305, 13);
            label2.TabIndex = 2;
            label2.Text = "Vendor Industries - 1 Example Street - Example City";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(9, 401);
            label3.Name = "label3";
            label3.Size = new Size(35, 13);
            label3.TabIndex = 3;
            label3.Text = "Email:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(9, 377);
            label4.Name = "label4";
            label4.Size = new Size(33, 13);
            label4.TabIndex = 3;
            label4.Text = "Sites:";
            // 
            // linkLabel1
            // 
            linkLabel1.AutoSize = true;
            linkLabel1.Location = new Point(49, 377);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new Size(111, 13);
            linkLabel1.TabIndex = 4;
            linkLabel1.TabStop = true;
            linkLabel1.Tag = "http://www.vendor.example";
            linkLabel1.Text = "http://www.vendor.example";
            linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
            // 
            // linkLabel2
            // 
            linkLabel2.AutoSize = true;
            linkLabel2.Location = new Point(167, 377);
            linkLabel2.Name = "linkLabel2";
            linkLabel2.Size = new Size(104, 13);
            linkLabel2.TabIndex = 5;
            linkLabel2.TabStop = true;
            linkLabel2.Tag = "http://support.vendor.example";
            linkLabel2.Text = "http://support.vendor.example";
            linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel2_LinkClicked);
            // 
            // linkLblMail
            // 
            linkLblMail.AutoSize = true;
            linkLblMail.Location = new Point(51, 401);
            linkLblMail.Name = "linkLblMail";
            linkLblMail.Size = new Size(74, 13);
            linkLblMail.TabIndex = 6;
            linkLblMail.TabStop = true;
            linkLblMail.Text = "linkLabel_Mail";
            linkLblMail.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLblMail_LinkClicked);
            // 
            // lblProduct
            // 
            lblProduct.AutoSize = true;
            lblProduct.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblProduct.Location = new Point(13, 13);
            lblProduct.Name = "lblProduct";
            lblProduct.Size = new Size(67, 18);
            lblProduct.TabIndex = 7;
            lblProduct.Text = "Product";
            // 
            // lblCopyright
            // 
            lblCopyright.AutoSize = true;
            lblCopyright.Location = new Point(13, 41);
            lblCopyright.Name = "lblCopyright";
            lblCopyright.Size = new Size(163, 13);
            lblCopyright.TabIndex = 8;
            lblCopyright.Text = "Copyright (c) " + DateTime.Now.Year.ToString() + " Vendor Industries";
            // 
            // lblVersion
            // 
            lblVersion.AutoSize = true;
            lblVersion.Location = new Point(13, 65);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new Size(45, 13);
            lblVersion.TabIndex = 8;
            lblVersion.Text = "Version:";
            // 
            // lblUIN
            // 
            lblUIN.AutoSize = true;
            lblUIN.Location = new Point(13, 90);
            lblUIN.Name = "lblUIN";
            lblUIN.Size = new Size(132, 13);
            lblUIN.TabIndex = 8;
            lblUIN.Text = "User identification number:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(9, 353);
            label5.Name = "label5";
            label5.Size = new Size(231, 13);
            label5.TabIndex = 2;
            label5.Text = "Tel. +1 555 0100 - Fax. +1 555 0101";
            // 
            // lblVersion_Value
            // 
            lblVersion_Value.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblVersion_Value.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblVersion_Value.Location = new Point(292, 60);
            lblVersion_Value.Name = "lblVersion_Value";
            lblVersion_Value.Size = new Size(158, 23);
            lblVersion_Value.TabIndex = 9;
            lblVersion_Value.Text = "version";
            lblVersion_Value.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblUIN_Value
            // 
            lblUIN_Value.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblUIN_Value.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblUIN_Value.Location = new Point(213, 85);
            lblUIN_Value.Name = "lblUIN_Value";
            lblUIN_Value.Size = new Size(237, 23);
            lblUIN_Value.TabIndex = 9;
            lblUIN_Value.Text = "UIN";
            lblUIN_Value.TextAlign = ContentAlignment.MiddleRight;
            // 
            // AboutDlg
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(462, 465);
            Controls.Add(lblUIN_Value);
            Controls.Add(lblVersion_Value);
            Controls.Add(lblUIN);
            Controls.Add(lblVersion);
            Controls.Add(lblCopyright);
            Controls.Add(lblProduct);
            Controls.Add(linkLblMail);
            Controls.Add(linkLabel2);
            Controls.Add(linkLabel1);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label5);
            Controls.Add(label1);
            Controls.Add(txtLicenses);
            Controls.Add(btnClose);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutDlg";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Style = VisualStyle.Office2007Black;
            Text = _title;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        #region Constructors
        public AboutDlg()
        {
            InitializeComponent();
            // Running the Email setter here gives the mail link its displayed address and a mailto
            // Tag. The other labels keep their designer text until their setters are called.
            Email = email;
        }
        #endregion

        #region Event Handlers
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region IAboutDlg Members
        public string Title
        {
            get { return title; }
            set 
            {
                // A null value restores the default rather than clearing the title, and the window
                // caption always follows the stored title.
                title = value == null ? AboutDlg._title : value;
                Text = title;
            }
        }

        public string Product
        {
            get { return product; }
            set 
            {
                product = value == null ? AboutDlg._product : value;
                lblProduct.Text = product;
            }
        }

        public string Version
        {
            get { return version; }
            set 
            { 
                version = value == null ? AboutDlg._version : value;
                lblVersion_Value.Text = version;
            }
        }

        public string Uin
        {
            get { return uin; }
            set 
            {
                uin = value == null ? AboutDlg._uin : value;
                lblUIN_Value.Text = uin;
            }
        }

        public string LicensesList
        {
            get { return licensesList; }
            set 
            { 
                licensesList = value == null ? AboutDlg._licensesList : value;
                txtLicenses.Text = licensesList;
            }
        }

        public string Email
        {
            get { return email; }
            set 
            {
                email = value == null ? AboutDlg._email : value;
                linkLblMail.Text = email;
                // The Tag holds the URI handed to the shell. For example, "a@b" becomes
                // "mailto:a@b", while "MAILTO:a@b" is kept as is because the check lowercases the
                // text first. Since null was already replaced, email is never null here.
                linkLblMail.Tag = email.ToLowerInvariant().StartsWith("mailto:") ? email : "mailto:" + email;
            }
        }

        public Icon ProductIcon
        {
            // This property is write-only, and the value goes straight to the form's icon.
            set { Icon = value; }
        }

        /// <summary>
        /// The result of the modal loop is discarded, so OK is always returned. With no owner, the
        /// dialog is shown without a parent window.
        /// </summary>
        public DialogResult ShowDialog(Form owner)
        {
            if (owner != null)
            {
                base.ShowDialog(owner);
            }
            else
            {
                base.ShowDialog();
            }

            return DialogResult.OK;
        }

        #endregion

        #region Constants
        private const string _title = "About";
        private const string _product = "---";
        private const string _version = "---";
        private const string _uin = "---";
        private const string _licensesList = "";
        private const string _email = "info@vendor.example";
        #endregion

        #region Eventi
        
        #region private void ShowDefaultBrowser(string target)
        private void ShowDefaultBrowser(string target)
        {
            try
            {
                // Process.Start hands the target to the shell, which opens web URLs in the browser
                // and mailto URIs in the mail client.
                System.Diagnostics.Process.Start(target);
            }
            catch (System.ComponentModel.Win32Exception errorCode)
            {
                // Only a Win32 error carrying this exact code is reported. Other Win32 errors show
                // nothing, while any non-Win32 exception has its message shown.
                if (errorCode.ErrorCode == unchecked((int)0x80004005))
                {
                    MessageBox.Show(errorCode.Message);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link's Text is used, which matches its Tag for both web links.
            ShowDefaultBrowser((sender as LinkLabel).Text);
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowDefaultBrowser((sender as LinkLabel).Text);
        }

        private void linkLblMail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This uses the Tag rather than the Text, so the mailto prefix added by the Email
            // setter reaches the shell.
            ShowDefaultBrowser((sender as LinkLabel).Tag as string);
        }
        #endregion
    }
}
