/*
 * Lets the user choose any subset of the addresses 0 to 31, each shown as a checkbox created at
 * run time. The constructor that takes an address string checks the boxes it names. Ok writes the
 * checked numbers into a hidden text box as a comma-separated string, and the owner reads them
 * through pLanAddressList. The Select ALL and Unselect ALL buttons set every box at once.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SmartKey_UI
{
	public class PLanAddressSelect : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button btnOk;
		/// <summary>
		/// Invisible carrier of the result string, read and written through pLanAddressList.
		/// </summary>
		private System.Windows.Forms.TextBox tbxHidden;
		private System.Windows.Forms.Button btnSelectAll;
		private System.Windows.Forms.Button btnUnselectAll;
		/// <summary>
		/// The array index equals both the address and the box caption.
		/// </summary>
		private System.Windows.Forms.CheckBox[] checkBoxList;

		public string pLanAddressList
		{
			get
			{
				return this.tbxHidden.Text;
			}
			set
			{
				this.tbxHidden.Text = value;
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
		public string BtnSelectAllText
		{
			get
			{
				return btnSelectAll.Text;
			}
			set
			{
				btnSelectAll.Text = value;
			}
		}
		public string BtnUnselectAllText
		{
			get
			{
				return btnUnselectAll.Text;
			}
			set
			{
				btnUnselectAll.Text = value;
			}
		}

		/**
		 * Default Constructor
		 */
		public PLanAddressSelect()
		{
			InitializeComponent();
			this.tbxHidden.Visible = false;
			createCheckBoxList();
		}

		/**
		 * Constructor
		 */
		public PLanAddressSelect(string addressList)
		{
			InitializeComponent();
			this.tbxHidden.Visible = false;

			createCheckBoxList();
			string[] strArray = new string[ManageSmartKey.DIM_OF_PLAN_ADDR_LIST];
			int i = 0;
			// Worked example "1,5,12": "1" is taken and "5,12" remains, then "5" is taken and "12"
			// remains. "12" has no more than two characters, so it is taken whole and the loop
			// ends. An empty string checks nothing.
			while(addressList != "")
			{
				// Every item but the last must end with a comma. A remainder longer than two
				// characters with no comma, such as "123", makes IndexOf return -1 and Substring
				// throw.
				if(addressList.Length > 2)
				{
					strArray[i] = addressList.Substring(0, addressList.IndexOf(','));
					addressList = addressList.Substring(addressList.IndexOf(',') + 1);
				}
				else
				{
					strArray[i] = addressList;
					addressList = "";
				}
				i += 1;
			}
			int slotCount = strArray.Length;
			for(int j = 0; j < slotCount; j++)
			{
				// Unused slots stay null and are skipped. A number outside 0 to 31 indexes past
				// checkBoxList and throws.
				if(strArray[j] != null)
				{
					checkBoxList[Convert.ToInt32(strArray[j])].Checked = true;
				}
			}
		}

		/**
		 * provides to create a dynamic list of the checkboxes
		*/
		private void createCheckBoxList()
		{
			// Thirty-two boxes, one for each address 0 to 31.
			checkBoxList = new CheckBox[32];
			for(int i=0; i<checkBoxList.Length; i++)
			{
				checkBoxList[i] = new CheckBox();
				checkBoxList[i].Name = "cbxpLAN" + i;
				// Six boxes per row, 48 px apart horizontally and 40 px vertically. Box 13 is in
				// column 13 % 6 = 1 and row 13 / 6 = 2, so it sits at (56, 128).
				checkBoxList[i].Location = new System.Drawing.Point(8 + 48*(i%6), 48 + 40*(i/6));
				checkBoxList[i].Size = new System.Drawing.Size(48, 24);
				checkBoxList[i].Text = i.ToString();
				checkBoxList[i].CheckedChanged += new EventHandler(checkBoxList_CheckedChanged);
				// Adding each box to Controls makes it display with the form and be disposed with
				// it.
				this.Controls.Add(checkBoxList[i]);
			}			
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PLanAddressSelect));
			this.btnOk = new System.Windows.Forms.Button();
			this.tbxHidden = new System.Windows.Forms.TextBox();
			this.btnSelectAll = new System.Windows.Forms.Button();
			this.btnUnselectAll = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(224, 240);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(40, 23);
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "Ok";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// tbxHidden
			// 
			this.tbxHidden.Location = new System.Drawing.Point(112, 256);
			this.tbxHidden.Name = "tbxHidden";
			this.tbxHidden.TabIndex = 5;
			this.tbxHidden.Text = "";
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.Location = new System.Drawing.Point(24, 8);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new System.Drawing.Size(88, 23);
			this.btnSelectAll.TabIndex = 6;
			this.btnSelectAll.Text = "Select ALL";
			this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
			// 
			// btnUnselectAll
			// 
			this.btnUnselectAll.Location = new System.Drawing.Point(160, 8);
			this.btnUnselectAll.Name = "btnUnselectAll";
			this.btnUnselectAll.Size = new System.Drawing.Size(96, 23);
			this.btnUnselectAll.TabIndex = 7;
			this.btnUnselectAll.Text = "Unselect ALL";
			this.btnUnselectAll.Click += new System.EventHandler(this.btnUnselectAll_Click);
			// 
			// PLanAddressSelect
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Controls.Add(this.btnUnselectAll);
			this.Controls.Add(this.btnSelectAll);
			this.Controls.Add(this.tbxHidden);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "PLanAddressSelect";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PLanAddressSelect2";
			this.ResumeLayout(false);

		}
		#endregion
		/**
		 * If the checkbox is checked or unchecked, this method will be
		 * called and parses the plan-address of the checkbox
		 */
		private void checkBoxList_CheckedChanged(object sender, System.EventArgs e)
		{
			CheckBox cbx = (CheckBox)sender;
			int i = Convert.ToInt32(cbx.Text);
		}

		/**
		 * on Ok-Button a comma separated string of the currently selected
		 * plan-addresses is created
		*/
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			tbxHidden.Text = "";
			for(int i=0; i<checkBoxList.Length; i++)
			{
				if(checkBoxList[i].Checked)
				{
					// Numbers are appended in ascending order to the hidden box, which is emptied
					// first so that text set through pLanAddressList before Ok is replaced.
					tbxHidden.Text += i.ToString()+",";
				}
			}
			if(tbxHidden.Text.Length > 0)
			{
				// Drops the trailing comma: boxes 2 and 7 give "2,7," and then "2,7". With nothing
				// checked the text stays empty.
				tbxHidden.Text = tbxHidden.Text.Substring(0, tbxHidden.Text.Length-1);
			}
			Close();
		}

		private void btnSelectAll_Click(object sender, System.EventArgs e)
		{
			for(int i=0; i<checkBoxList.Length; i++)
			{
				checkBoxList[i].Checked = true;
			}
		}

		private void btnUnselectAll_Click(object sender, System.EventArgs e)
		{
			for(int i=0; i<checkBoxList.Length; i++)
			{
				checkBoxList[i].Checked = false;
			}
		}
    }
}
