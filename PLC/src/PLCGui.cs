/*
 * Window where the user picks the log and result files, the date culture and the interface
 * language, and starts the conversion. It acts as the view. Every user edit is forwarded to the
 * control object, while the model calls OnUpdate after each property change so that updateGui
 * copies the model's paths and culture back into the controls. Labels are refilled from a language
 * file through setDescriptions, and messages and status text are shown when other code asks.
 * wireUpView must run before any combo box selection is set, because the selection events call
 * into the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.IO;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Forms;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;

namespace PLC
{
	/// <summary>
	/// Description of PLCGui.
	/// </summary>
	public class PLCGui :  DotNetMagicForm, IPLCGui
	{
		#region Constants	
		/// <summary>
		/// Both file dialogs compare against this lowercase extension.
		/// </summary>
		private const string EXT_CSV=".csv";
		/// <summary>
		/// Codes offered in the language list; the chosen one is passed unchanged to the control.
		/// </summary>
		private const string IT="IT";
		private const string EN="EN";
		#endregion
		
		#region Private fields
		/// <summary>
		/// Model this form is registered with; it is replaced or cleared only through wireUpView.
		/// </summary>
		private IPLCModel myModel;
		/// <summary>
		/// Receives every user action, so it must be set before any event handler runs.
		/// </summary>
		private IPLCControl myControl;
		#endregion
		
		#region GUI variables
		private IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblStatusInfo;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Label lblTopDescription;
		private System.Windows.Forms.TextBox txbxLogFile;
		private System.Windows.Forms.TextBox txbxResultFile;
		private System.Windows.Forms.Button btnChooseLogFile;
		private System.Windows.Forms.Button btnChooseResultFile;
		private System.Windows.Forms.Label lblLogFile;
		private System.Windows.Forms.Label lblResultFile;
		private System.Windows.Forms.ComboBox cbbxCulture;
		private System.Windows.Forms.Label lblCulture;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnConvert;
		private System.Windows.Forms.OpenFileDialog openfileDialog;
		private System.Windows.Forms.SaveFileDialog savefileDialog;
		/// <summary>
		/// Values match the int passed to showMessage: info is 0, error is 1.
		/// </summary>
		private enum messageTypes{info,error};
		private System.Windows.Forms.ComboBox cbbxLanguage;
		#endregion
		
		#region Constructors
		public PLCGui(IPLCModel model,IPLCControl contr)
		{
			InitializeComponent();
			// Runs before the combo boxes are filled, so myControl exists when setting the
			// language below raises SelectedIndexChanged. With no earlier model, this registers
			// the form without calling updateGui.
			wireUpView(model,contr);
			// Convert stays off until enableConvert is called by other code.
			disableConvert();
			
			//Fill culture combobox
			foreach (CultureInfo ci in CultureInfo.GetCultures(CultureTypes.AllCultures))
			{
				// The control receives English names and updateGui selects by English name, so
				// both sides must use EnglishName.
				cbbxCulture.Items.Add(ci.EnglishName);
			}
			
			//Fill language combobox
			cbbxLanguage.Items.Add(IT);
			// Selecting EN below raises SelectedIndexChanged, so the control receives the starting
			// language during construction.
			cbbxLanguage.Items.Add(EN);
			//Set current language
			cbbxLanguage.SelectedItem=EN;
		}
		#endregion
		
		#region Public methods
		/// <summary>
		/// Reads each caption by key from the PLCLABEL entries under PLCLABELS in the given file,
		/// replacing the window title, the labels and both button texts.
		/// </summary>
		public void setDescriptions(string languagefile)
		{
			this.Text=XmlReader.readDescription(languagefile,"PLCLABELS","PLCLABEL","title");
			lblTopDescription.Text=XmlReader.readDescription(languagefile,"PLCLABELS","PLCLABEL","topdescription");
			lblLogFile.Text=XmlReader.readDescription(languagefile,"PLCLABELS","PLCLABEL","logfile");
			lblResultFile.Text=XmlReader.readDescription(languagefile,"PLCLABELS","PLCLABEL","resultfile");;
			lblCulture.Text=XmlReader.readDescription(languagefile,"PLCLABELS","PLCLABEL","culture");;
			btnConvert.Text=XmlReader.readDescription(languagefile,"PLCLABELS","PLCLABEL","convertbutton");;
			btnCancel.Text=XmlReader.readDescription(languagefile,"PLCLABELS","PLCLABEL","cancelbutton");;
			lblInfo.Text=XmlReader.readDescription(languagefile,"PLCLABELS","PLCLABEL","info");
		}
		
		public void disableConvert()
		{
			btnConvert.Enabled=false;
		}
		
		public void enableConvert()
		{
			btnConvert.Enabled=true;
		}

		/// <summary>
		/// Any type other than 0 or 1 shows nothing.
		/// </summary>
		public void showMessage(int type,string message)
		{
			switch(type)
			{
					case(int)messageTypes.info:
					MessageBox.Show(message,"Info",MessageBoxButtons.OK,
					                MessageBoxIcon.Information);
					break;
				case (int)messageTypes.error:
					MessageBox.Show(message,"Error",MessageBoxButtons.OK,
					                MessageBoxIcon.Error);
					break;
				default:
					break;
			}
		}
		
		public void setStatusInfo(string status)
		{
			lblStatusInfo.Text=status;
		}
		
		public void OnUpdate(IPLCModel model)
		{
			updateGui(model);
		}
		
		/// <summary>
		/// Keeps the form registered with at most one model. An old model is unregistered before a
		/// new one is registered, and passing null only detaches. Only a swap between two models
		/// refreshes the controls at once; a first registration waits for the model's next change.
		/// </summary>
		public void wireUpView(IPLCModel model,IPLCControl control)
		{
			myControl=control;
			
			if( (myModel!=null)&&(model!=null) )
			{
				myModel.unregisterView(this);
				myModel=model;
				myModel.registerView(this);
				//Must update it for the new model
				updateGui(myModel);
			}
			else if( (myModel!=null)&&(model==null) )
				{
					myModel.unregisterView(this);
					myModel=model;
				}
			else
				if( (myModel==null)&&(model!=null) )
				{
					myModel=model;
					myModel.registerView(this);
				}
				else
					if(myModel==null)
					{
						//ok
					}
		}
		#endregion
		
		#region Private methods
		/// <summary>
		/// When a value differs from the text shown, setting it raises TextChanged, which passes
		/// the path back to the control.
		/// </summary>
		private void updateGui(IPLCModel model)
		{
			txbxLogFile.Text=model.LogFileNamePath;
			txbxResultFile.Text=model.ResultFileNamePath;
			cbbxCulture.SelectedItem=model.Culture.EnglishName;
		}
		#endregion

		#region Getters
		/// <summary>
		/// Returns an English name, matching the strings the list was filled with.
		/// </summary>
		public string getSelectedCulture()
		{
			return cbbxCulture.SelectedItem.ToString();
		}
		
		public string getLogFileName()
		{
			return txbxLogFile.Text;
		}
		
		public string getResultFileName()
		{
			return txbxResultFile.Text;
		}
		#endregion
		
		#region GUI methods
		private void btnChooseLogFile_Click(object sender, System.EventArgs e)
		{
			//Setting current log directory on openFileDialog
			try
			{
				// Path.GetDirectoryName throws on malformed text, hence the try; any failure falls
				// back to the application folder.
				if((txbxLogFile.Text!="")&&(Directory.Exists((Path.GetDirectoryName(txbxLogFile.Text)))))
				{
					openfileDialog.InitialDirectory=Path.GetDirectoryName(txbxLogFile.Text);
				}
				else
				{
					openfileDialog.InitialDirectory=AppDomain.CurrentDomain.BaseDirectory;
				}
			}
			catch (Exception)
			{
				openfileDialog.InitialDirectory=AppDomain.CurrentDomain.BaseDirectory; 
			}
			
			//Setting Filter ...
			openfileDialog.Filter=".csv files (*.csv)|*.csv";
			//Popout dialog
		        DialogResult dr =openfileDialog.ShowDialog();

		        if(dr == DialogResult.OK)
		        {
		        	// The path goes to the control rather than straight into the text box.
		        	// Clearing FileName keeps the next dialog from opening prefilled.
		        	myControl.setLogNamePath(openfileDialog.FileName);
		        	openfileDialog.FileName="";
		        }
		}
		
		private void btnChooseResultFile_Click(object sender, System.EventArgs e)
		{
			//Setting current result file directory on savefileDialog
			try
			{
				if((txbxResultFile.Text!="")&&(Directory.Exists((Path.GetDirectoryName(txbxResultFile.Text)))))
				{
					savefileDialog.InitialDirectory=Path.GetDirectoryName(txbxResultFile.Text);
				}
				else
				{
					savefileDialog.InitialDirectory=AppDomain.CurrentDomain.BaseDirectory;
				}
			}
			catch (Exception)
			{
				savefileDialog.InitialDirectory=AppDomain.CurrentDomain.BaseDirectory; 
			}
			
			// The extension is added by hand below. That check ignores case, so 'data'
			// becomes 'data.csv' and 'DATA.CSV' stays as it is.
			savefileDialog.AddExtension=false;
			savefileDialog.DefaultExt=EXT_CSV;
			//Setting Filter ...
			savefileDialog.Filter=".csv files (*.csv)|*.csv";
			savefileDialog.CheckPathExists=true;
			// No overwrite prompt here; the model truncates an existing result file when the
			// conversion starts.
			savefileDialog.OverwritePrompt=false;
			
			//Popout dialog
		        DialogResult dr =savefileDialog.ShowDialog(this);

		        if(dr == DialogResult.OK)
		        {
		        	string namepath=savefileDialog.FileName;
		        	//Force .csv ext
		        	if(!string.Equals(Path.GetExtension(namepath),EXT_CSV,StringComparison.OrdinalIgnoreCase))
		        		namepath+=EXT_CSV;
		        	myControl.setResultNamePath(namepath);
		        	savefileDialog.FileName="";
		        }
		}
		
		/// <summary>
		/// Fires on every keystroke, so the control also receives partial paths while the user
		/// types.
		/// </summary>
		private void txbxLogFile_TextChanged(object sender, System.EventArgs e)
		{
			myControl.setLogNamePath(txbxLogFile.Text);
		}
		
		
		private void txbxResultFile_TextChanged(object sender, System.EventArgs e)
		{
			myControl.setResultNamePath(txbxResultFile.Text);
		}
		
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		
		private void btnConvert_Click(object sender, System.EventArgs e)
		{
			myControl.convert();
		}
		
		private void cbbxLanguage_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedItem is one of the codes IT or EN added in the constructor.
			myControl.setCurrentLanguage(cbbxLanguage.SelectedItem.ToString());
		}

		private void cbbxCulture_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			myControl.setCulture(cbbxCulture.SelectedItem.ToString());
		}
		#endregion
		//DISPOSING METHODS SEE DOCUMEMTATION!
		protected override void Dispose(bool disposing)
		{
			// components holds the components the designer created; the base call releases the
			// form's controls.
			if(disposing && (components!=null))
			{
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PLCGui));
			this.openfileDialog = new System.Windows.Forms.OpenFileDialog();
			this.savefileDialog = new System.Windows.Forms.SaveFileDialog();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblStatusInfo = new System.Windows.Forms.Label();
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblTopDescription = new System.Windows.Forms.Label();
			this.txbxLogFile = new System.Windows.Forms.TextBox();
			this.txbxResultFile = new System.Windows.Forms.TextBox();
			this.btnChooseLogFile = new System.Windows.Forms.Button();
			this.btnChooseResultFile = new System.Windows.Forms.Button();
			this.lblLogFile = new System.Windows.Forms.Label();
			this.lblResultFile = new System.Windows.Forms.Label();
			this.cbbxCulture = new System.Windows.Forms.ComboBox();
			this.lblCulture = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnConvert = new System.Windows.Forms.Button();
			this.cbbxLanguage = new System.Windows.Forms.ComboBox();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.lblStatusInfo);
			this.panel1.Controls.Add(this.lblInfo);
			this.panel1.Location = new System.Drawing.Point(0, 170);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(547, 21);
			this.panel1.TabIndex = 0;
			// 
			// lblStatusInfo
			// 
			this.lblStatusInfo.AutoSize = true;
			this.lblStatusInfo.Location = new System.Drawing.Point(39, 0);
			this.lblStatusInfo.Name = "lblStatusInfo";
			this.lblStatusInfo.Size = new System.Drawing.Size(16, 17);
			this.lblStatusInfo.TabIndex = 1;
			this.lblStatusInfo.Text = "..";
			// 
			// lblInfo
			// 
			this.lblInfo.AutoSize = true;
			this.lblInfo.Location = new System.Drawing.Point(0, 0);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(35, 17);
			this.lblInfo.TabIndex = 10;
			this.lblInfo.Text = "Info:";

			// 
			// lblTopDescription
			// 
			this.lblTopDescription.AutoSize = true;
			this.lblTopDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTopDescription.Location = new System.Drawing.Point(6, 8);
			this.lblTopDescription.Name = "lblTopDescription";
			this.lblTopDescription.Size = new System.Drawing.Size(465, 17);
			this.lblTopDescription.TabIndex = 14;
			this.lblTopDescription.Text = "Convert data written in PcoManager log file into a tabular form.";
			// 
			// txbxLogFile
			// 
			this.txbxLogFile.Location = new System.Drawing.Point(113, 49);
			this.txbxLogFile.Name = "txbxLogFile";
			this.txbxLogFile.Size = new System.Drawing.Size(394, 22);
			this.txbxLogFile.TabIndex = 1;
			this.txbxLogFile.TextChanged += new System.EventHandler(this.txbxLogFile_TextChanged);
			// 
			// txbxResultFile
			// 
			this.txbxResultFile.Location = new System.Drawing.Point(113, 79);
			this.txbxResultFile.Name = "txbxResultFile";
			this.txbxResultFile.Size = new System.Drawing.Size(393, 22);
			this.txbxResultFile.TabIndex = 3;
			this.txbxResultFile.TextChanged += new System.EventHandler(this.txbxResultFile_TextChanged);
			// 
			// btnChooseLogFile
			// 
			this.btnChooseLogFile.Location = new System.Drawing.Point(513, 49);
			this.btnChooseLogFile.Name = "btnChooseLogFile";
			this.btnChooseLogFile.Size = new System.Drawing.Size(25, 20);
			this.btnChooseLogFile.TabIndex = 2;
			this.btnChooseLogFile.Text = "...";
			this.btnChooseLogFile.UseVisualStyleBackColor = true;
			this.btnChooseLogFile.Click += new System.EventHandler(this.btnChooseLogFile_Click);
			// 
			// btnChooseResultFile
			// 
			this.btnChooseResultFile.Location = new System.Drawing.Point(513, 79);
			this.btnChooseResultFile.Name = "btnChooseResultFile";
			this.btnChooseResultFile.Size = new System.Drawing.Size(25, 20);
			this.btnChooseResultFile.TabIndex = 4;
			this.btnChooseResultFile.Text = "...";
			this.btnChooseResultFile.UseVisualStyleBackColor = true;
			this.btnChooseResultFile.Click += new System.EventHandler(this.btnChooseResultFile_Click);
			// 
			// lblLogFile
			// 
			this.lblLogFile.AutoSize = true;
			this.lblLogFile.Location = new System.Drawing.Point(9, 53);
			this.lblLogFile.Name = "lblLogFile";
			this.lblLogFile.Size = new System.Drawing.Size(62, 17);
			this.lblLogFile.TabIndex = 13;
			this.lblLogFile.Text = "Log File:";
			// 
			// lblResultFile
			// 
			this.lblResultFile.AutoSize = true;
			this.lblResultFile.Location = new System.Drawing.Point(9, 83);
			this.lblResultFile.Name = "lblResultFile";
			this.lblResultFile.Size = new System.Drawing.Size(78, 17);
			this.lblResultFile.TabIndex = 12;
			this.lblResultFile.Text = "Result File:";
			// 
			// cbbxCulture
			// 
			this.cbbxCulture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbxCulture.FormattingEnabled = true;
			this.cbbxCulture.Location = new System.Drawing.Point(113, 109);
			this.cbbxCulture.Name = "cbbxCulture";
			this.cbbxCulture.Size = new System.Drawing.Size(198, 24);
			this.cbbxCulture.TabIndex = 5;
			this.cbbxCulture.SelectedIndexChanged += new System.EventHandler(this.cbbxCulture_SelectedIndexChanged);
			// 
			// lblCulture
			// 
			this.lblCulture.AutoSize = true;
			this.lblCulture.Location = new System.Drawing.Point(9, 112);
			this.lblCulture.Name = "lblCulture";
			this.lblCulture.Size = new System.Drawing.Size(57, 17);
			this.lblCulture.TabIndex = 11;
			this.lblCulture.Text = "Culture:";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(461, 140);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnConvert
			// 
			this.btnConvert.Location = new System.Drawing.Point(380, 140);
			this.btnConvert.Name = "btnConvert";
			this.btnConvert.Size = new System.Drawing.Size(75, 23);
			this.btnConvert.TabIndex = 6;
			this.btnConvert.Text = "Convert";
			this.btnConvert.UseVisualStyleBackColor = true;
			this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
			// 
			// cbbxLanguage
			// 
			this.cbbxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbxLanguage.FormattingEnabled = true;
			this.cbbxLanguage.Location = new System.Drawing.Point(494, 5);
			this.cbbxLanguage.Name = "cbbxLanguage";
			this.cbbxLanguage.Size = new System.Drawing.Size(44, 24);
			this.cbbxLanguage.TabIndex = 0;
			this.cbbxLanguage.SelectedIndexChanged += new System.EventHandler(this.cbbxLanguage_SelectedIndexChanged);
			// 
			// PLCGui
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(546, 192);
			this.Controls.Add(this.cbbxLanguage);
			this.Controls.Add(this.btnConvert);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblCulture);
			this.Controls.Add(this.cbbxCulture);
			this.Controls.Add(this.lblResultFile);
			this.Controls.Add(this.lblLogFile);
			this.Controls.Add(this.btnChooseResultFile);
			this.Controls.Add(this.btnChooseLogFile);
			this.Controls.Add(this.txbxResultFile);
			this.Controls.Add(this.txbxLogFile);
			this.Controls.Add(this.lblTopDescription);
			this.Controls.Add(this.panel1);
			this.DoubleBuffered = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PLCGui";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
			this.Text = "pCO Log Converter";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
