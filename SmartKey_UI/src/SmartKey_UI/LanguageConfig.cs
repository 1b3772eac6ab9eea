/*
 * Lets the user pick the interface language from the language files in the current working
 * directory. The constructor collects the file names that start with LANGUAGE_FILE_NAME and takes
 * the two characters after that prefix as the language code. It asks ReadXml.readLanguage for a
 * display name from errorFileName and binds the code/name pairs to the combo box. LanguageValue
 * returns the chosen code. A close that does not come from Ok raises BtnExitSelected, so the owner
 * can treat it as a cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BrariTra.Projects.CommonLibraries.Files.XMLConfigFile;
using System.Data;
using System.IO;


namespace SmartKey_UI
{
	/// <summary>
	/// Form to manage language settings
	/// </summary>
	public class LanguageConfig : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ComboBox cbxLanguage;
        /// <summary>
        /// The two characters after this prefix are the language code: "SmartkeyUI_EN.XML" gives
        /// "EN". Initialize builds the same form of name from a stored code.
        /// </summary>
        public const string LANGUAGE_FILE_NAME = "SmartkeyUI_";
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Button btnOk;
		private System.Data.DataSet ds;
		private System.Windows.Forms.Button btnExit;
	    /// <summary>
	    /// Set only by Ok. The Closing handler uses it to tell an Ok close from any other close.
	    /// </summary>
	    private bool okSelected = false;
		private System.ComponentModel.Container components = null;

		public string LanguageDescription
		{
			get
			{
				return cbxLanguage.GetItemText(cbxLanguage.SelectedItem);
			}
			set
			{
				cbxLanguage.SelectedItem = value;
			}
		}

		public string LanguageValue
		{
			get
			{
                return cbxLanguage.SelectedValue.ToString();
			}
			set
			{
                cbxLanguage.SelectedValue = value;
			}
		}

		public string FormName
		{
			get
			{
				return this.Text;
			}
			set
			{
				this.Text = value;
			}
		}
		public string BtnOkText
		{
			get
			{
				return btnOk.Text;
			}
			set
			{
				btnOk.Text = value;
			}
		}
		public string BtnExitText
		{
			get
			{
				return btnExit.Text;
			}
			set
			{
				btnExit.Text = value;
			}
		}

		/**
		 * Constructor
		 */
		public LanguageConfig(string errorFileName)
		{
			InitializeComponent();
			// The list box stays hidden and only collects the matching file names for the loop
			// below.
			listBox1.Visible = false;

			DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);

			//create a name table
			foreach (FileInfo file in dir.GetFiles())
			{
				// The match is case-sensitive. A matching name shorter than the prefix plus two
				// characters, such as "SmartkeyUI_E", makes the Substring calls below throw.
				if (file.Name.ToString().StartsWith(LanguageConfig.LANGUAGE_FILE_NAME))
				{
					listBox1.Items.Add(file.Name.ToString());
				}
			}

			// MyColumn holds the display name and MyColumn2 the two-letter code. The combo box
			// shows the first and returns the second as SelectedValue.
			ds = new DataSet("MyDataSet");
			ds.Tables.Add("MyDataTable");
			ds.Tables["MyDataTable"].Columns.Add("MyColumn");
			ds.Tables["MyDataTable"].Columns.Add("MyColumn2");

			foreach (String s in listBox1.Items)
			{
				// An empty row is added first, and the lines below fill it through the last index.
				ds.Tables[0].Rows.Add(ds.Tables[0].NewRow());
				ds.Tables[0].Rows[ds.Tables[0].Rows.Count - 1]["MyColumn"] = ReadXml.readLanguage(errorFileName, s.Substring(LanguageConfig.LANGUAGE_FILE_NAME.Length, 2));
                ds.Tables[0].Rows[ds.Tables[0].Rows.Count - 1]["MyColumn2"] = s.Substring(LanguageConfig.LANGUAGE_FILE_NAME.Length, 2);
			}
			cbxLanguage.DataSource = ds.Tables["MyDataTable"];
			cbxLanguage.DisplayMember = "MyColumn";
            cbxLanguage.ValueMember = "MyColumn2";
		}	
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Designer generated code
		// <summary> 
		// Required method for Designer support -- do not modify 
		// the contents of this method with the code editor.
		// </summary>
		// 		 
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LanguageConfig));
			this.cbxLanguage = new System.Windows.Forms.ComboBox();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cbxLanguage
			// 
			this.cbxLanguage.Location = new System.Drawing.Point(72, 24);
			this.cbxLanguage.Name = "cbxLanguage";
			this.cbxLanguage.Size = new System.Drawing.Size(120, 21);
			this.cbxLanguage.TabIndex = 0;
			this.cbxLanguage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxLanguage_KeyDown);
			this.cbxLanguage.SelectedValueChanged += new System.EventHandler(this.cbxLanguage_SelectedValueChanged);
			// 
			// listBox1
			// 
			this.listBox1.Location = new System.Drawing.Point(72, 64);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(120, 95);
			this.listBox1.TabIndex = 1;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(48, 64);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(40, 23);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "Ok";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(160, 64);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(56, 23);
			this.btnExit.TabIndex = 3;
			this.btnExit.Text = "Exit";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// LanguageConfig
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(272, 103);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.cbxLanguage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "LanguageConfig";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "LanguageConfig";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.LanguageConfig_Closing);
			this.ResumeLayout(false);

		}
		#endregion
		private void cbxLanguage_SelectedValueChanged(object sender, System.EventArgs e)
		{
		}
		/**
		 * on user key action
		 */
		private void cbxLanguage_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Setting DialogResult closes the form when it was opened with ShowDialog;
			// okSelected is set first so that the Closing handler sees an Ok close.
			if(e.KeyData == Keys.Return)
			{
				okSelected = true;
				DialogResult = DialogResult.OK;
			}
		}
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Must be set before Close so that the Closing handler sees an Ok close.
			okSelected = true;
			Close();
		}

		public event EventHandler BtnExitSelected;

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			// The Closing handler raises BtnExitSelected, as for any close other than Ok.
			Close();
		}

		/// <summary>
		/// Runs on every close path, including the window's close box and the Return key.
		/// </summary>
		private void LanguageConfig_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// if the user close the language window forcing ok
			if(!okSelected && BtnExitSelected != null)
			{
				BtnExitSelected(this, EventArgs.Empty);
			}
		}

	}
}
