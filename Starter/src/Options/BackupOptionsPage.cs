/*
 * Options page that shows and edits the backup settings kept as keys in the appSettings section of
 * the executable's .config file: backup on save with an autosave switch, or a timed backup with
 * hours and minutes. The constructor parses the file, hides or fills controls depending on which
 * keys exist, and records the starting values. Control handlers only raise OptionModify.
 * ApplyChanges parses the file again, writes the control values into the existing keys, shows a
 * restart notice when a value differs from its starting one, and rewrites the whole file.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Text;
using System.IO;

using ObjectStore.configuration;
using ObjectStore.dictionary;
using ObjectStore.factory;
using ObjectStore.xml;
using ObjectStore.pluginbase;
using OTForms;
using GUIEngine;

using log4net;

namespace Starter.Options
{
	public class BackupOptionsPage : UserControl, IOptionsPage
	{
		public const string CHANGE_AUTOSAVE = "%OPTIONS.IDE_CHANGE_AUTOSAVE%";
		public const string AUTOSAVE = "OPTIONS.IDE_AUTOSAVE";
		public const string LBL_AUTOSAVE = "OPTIONS.LBL_BACKUP_SAVE";
		public const string LBL_CRON_AUTOSAVE = "OPTIONS.LBL_CRON_AUTOSAVE";
		public const string LBL_CRON_HOUR = "OPTIONS.LBL_CRON_HOUR";
		public const string LBL_CRON_MINUTE = "OPTIONS.LBL_CRON_MINUTE";
		public const string CHANGE_CRON_BACKUP = "%OPTIONS.IDE_CHANGE_CRON_BACKUP%";
		public const string CHANGE_LANG_MSG = "%OPTIONS.IDE_CHANGE_LANG_MSG%";

		// START CONFIGURATIONS FOR MODIFICATIONS
		private bool startAutoSave;
		/// <summary>
		/// Together with startAutoSave, these hold the values shown when the page was built;
		/// ApplyChanges compares the controls against them to decide whether to show the restart
		/// notice.
		/// </summary>
		private bool startCronBackup;
		private int startNumHours;
		private int startNumMinutes;

		private OptionModifyHandler optionModify;

		/// <summary>
		/// Add and remove are synchronized on the instance; every control handler below raises optionModify
		/// with this page as its argument.
		/// </summary>
		public event OptionModifyHandler OptionModify {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { optionModify += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { optionModify -= value; }
		}
		private string context = "GLOBAL_BCK";
		private string contextLabel = "GBK";
		private IOptionsContainer container;
		private ObjectStore.xml.IXMLNode AppNode;
		private string dictionaryPath;
		private NameValueCollection appSettings;
		private LocalizedDictionary Dictionary;
		private IGUIEngine UI;
		private System.Windows.Forms.GroupBox gbBackupOptions;
		private System.Windows.Forms.NumericUpDown numMinutes;
		private System.Windows.Forms.RadioButton rbBckpOnSave;
		private System.Windows.Forms.Label lblMinute;
		private System.Windows.Forms.CheckBox cbEnableAutosave;
		private System.Windows.Forms.Label lblHour;
		private System.Windows.Forms.RadioButton rbConfiguredBackup;
		private System.Windows.Forms.NumericUpDown numHours;
		private IContainer components;

		public BackupOptionsPage(
			NameValueCollection AppSettings,
			string DictionaryPath,
			LocalizedDictionary dictionary,
			IGUIEngine guiEngine)
		{
			InitializeComponent();

			dictionaryPath = DictionaryPath;
			appSettings = AppSettings;
			Dictionary = dictionary;
			this.UI = guiEngine;

			// The tree parsed here decides which controls show and what they start with;
			// ApplyChanges parses the file again instead of reusing it.
			AppNode = readFreshNode();

			rbBckpOnSave.Text = Dictionary.GetCompleteItem(LBL_AUTOSAVE);
			rbConfiguredBackup.Text = Dictionary.GetCompleteItem(LBL_CRON_AUTOSAVE);
			lblHour.Text =  Dictionary.GetCompleteItem(LBL_CRON_HOUR);
			lblMinute.Text = Dictionary.GetCompleteItem(LBL_CRON_MINUTE);
			
			if(HasNodeOption("AutosaveEnabled")) {
				ObjectStore.xml.IXMLNode n = AppNode.getNode("appSettings");
				if (n != null) {
					cbEnableAutosave.Text = Dictionary.GetCompleteItem(AUTOSAVE);
					// Convert.ToBoolean accepts True or False in any case; any other text throws
					// FormatException.
					cbEnableAutosave.Checked = Convert.ToBoolean(n.getNode("key","AutosaveEnabled").getAttribute("value"));
					startAutoSave = cbEnableAutosave.Checked;
				}
			} else {
				if (cbEnableAutosave != null)
					cbEnableAutosave.Visible = false;
				if (rbBckpOnSave != null)
					rbBckpOnSave.Visible = false;
				startAutoSave = false;
			}
			
			if(HasNodeOption("TimerBackupEnabled")) {
				ObjectStore.xml.IXMLNode n = AppNode.getNode("appSettings");
				if (n != null) {
					// When the stored value is true, checking rbConfiguredBackup unchecks
					// rbBckpOnSave in the same group box. That fires its handler, which sets hours
					// to 1 and minutes to 0 before the stored values below replace them.
					rbConfiguredBackup.Checked = Convert.ToBoolean(n.getNode("key","TimerBackupEnabled").getAttribute("value"));
					rbBckpOnSave.Checked = !rbConfiguredBackup.Checked;
					startCronBackup = rbConfiguredBackup.Checked;
					
					if (HasNodeOption("TimerBackupHours") && HasNodeOption("TimerBackupMinutes")) {
						// Stored values outside the spinner ranges (hours 0 to 23, minutes 0 to
						// 59) make the Value assignments below throw ArgumentOutOfRangeException.
						startNumHours = Convert.ToInt32(n.getNode("key","TimerBackupHours").getAttribute("value"));
						startNumMinutes = Convert.ToInt32(n.getNode("key","TimerBackupMinutes").getAttribute("value"));
						
						numHours.Value = startNumHours;
						numMinutes.Value = startNumMinutes;
					}
				}
				
			} else if (rbBckpOnSave != null)
				rbBckpOnSave.Checked = true;
			
			// In backup-on-save mode no interval applies, so both spinners are disabled and
			// zeroed.
			if(rbBckpOnSave != null && rbBckpOnSave.Checked) {
				numHours.Enabled = false;
				numMinutes.Enabled = false;
				
				numHours.Value = 0;
				numMinutes.Value = 0;
				startNumHours = 0;
				startNumMinutes = 0;
			}
			
		}

		/// <summary>
		/// Parses the executable's .config file with the XML factory named in the global
		/// configuration, or with the default one.
		/// </summary>
		private ObjectStore.xml.IXMLNode readFreshNode()
		{
			string fullPath = Application.ExecutablePath + ".config";
			IXMLNodeFactory factory = (IXMLNodeFactory) ObjectCreator.createObjectFromProperty(
				GlobalConfiguration.IMPL_XMLFACTORY, GlobalConfiguration.DEFAULT_IMPL_XMLFACTORY);
			return factory.parseFromFile(fullPath, false);
		}

		/// <summary>
		/// Working on a fresh parse keeps changes made to the file since the page was built, and
		/// only keys that already exist are written. MessageShowed is set only by the autosave
		/// notice, and it suppresses both timer notices.
		/// </summary>
		public void ApplyChanges(object sender)
		{
			AppNode = readFreshNode();
			Boolean MessageShowed = false;
			
			if (HasNodeOption("AutosaveEnabled")) {
				// The value is written as True or False, which Convert.ToBoolean reads back in the
				// constructor.
				AppNode.getNode("appSettings").getNode("key","AutosaveEnabled").setAttribute("value",cbEnableAutosave.Checked.ToString());
				
				//MESSAGGIO RELATIVO ALLREAVVIO
				if (this.startAutoSave != this.cbEnableAutosave.Checked) {
					OTMessageBox mBox = new OTMessageBox(Dictionary.GetCompleteItem(CHANGE_LANG_MSG),Dictionary.GetCompleteItem(CHANGE_AUTOSAVE),SystemIcons.Information);
					mBox.ShowDialog(this.Parent);
					MessageShowed = true;
				}	
			}
			
			if(HasNodeOption("TimerBackupEnabled")) {
				AppNode.getNode("appSettings").getNode("key","TimerBackupEnabled").setAttribute("value",rbConfiguredBackup.Checked.ToString());
				if (HasNodeOption("TimerBackupHours"))
					AppNode.getNode("appSettings").getNode("key","TimerBackupHours").setAttribute("value",numHours.Value.ToString());
				if (HasNodeOption("TimerBackupMinutes"))
					AppNode.getNode("appSettings").getNode("key","TimerBackupMinutes").setAttribute("value",numMinutes.Value.ToString());
				
				//MESSAGGIO RELATIVO ALLREAVVIO
				if ((this.startNumHours != this.numHours.Value) || (this.startNumMinutes != this.numMinutes.Value)) {
					if (!MessageShowed) {
						OTMessageBox mBox = new OTMessageBox(Dictionary.GetCompleteItem(CHANGE_LANG_MSG),Dictionary.GetCompleteItem(CHANGE_CRON_BACKUP),SystemIcons.Information);
						mBox.ShowDialog(this.Parent);
					}
				}
				if (this.startCronBackup != this.rbConfiguredBackup.Checked && !MessageShowed) {
					OTMessageBox mBox = new OTMessageBox(Dictionary.GetCompleteItem(CHANGE_LANG_MSG),Dictionary.GetCompleteItem(CHANGE_CRON_BACKUP),SystemIcons.Information);
					mBox.ShowDialog(this.Parent);
				}
			}
			
			string errMsg = null;
			// A non-null result is the error text from writing the file; the save is not retried.
			if ((errMsg = SaveGlobalConfiguration()) != null) {
				MessageBox.Show(
					this.Parent,
					errMsg,
					Path.GetFileName(Application.ExecutablePath) + ".config",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error
				);
			}
		}
		
		/// <summary>
		/// True only when the tree was parsed, has an appSettings node and getNode finds a key node
		/// for name; every key read and write on this page is guarded by it.
		/// </summary>
		private bool HasNodeOption(string name)
		{
			//NB: is possible that the configuration file has no 'appsettings'
			//section or that the desired key has not been found
			if (AppNode != null && AppNode.hasNode("appSettings")) {
				ObjectStore.xml.IXMLNode n = AppNode.getNode("appSettings");
				if (n != null) {
					return (n.getNode("key", name) != null);
				}
			}
			return false;
		}
				
		/// <summary>
		/// Serializes the whole tree with four-space indentation and overwrites the file in the
		/// encoding named by OutputEncoding. It returns the exception message if writing fails, or
		/// null on success. Exceptions from opening the file or resolving the encoding are not
		/// caught here.
		/// </summary>
		private string SaveGlobalConfiguration()
		{	
			string fullPath = Application.ExecutablePath + ".config";
			ObjectStore.xml.IXMLCustomFormatter formatter =
				new ObjectStore.xml.XMLIndentedFormatter(4, Environment.NewLine);
			StringBuilder sb = new StringBuilder();
			formatter.createString(AppNode, sb);

			if (fullPath != string.Empty) {
				FileStream fs = new FileStream(fullPath, FileMode.Create);
				if (fs != null) {
					StreamWriter writer = new StreamWriter(fs, System.Text.Encoding.GetEncoding(AppNode.OutputEncoding));
					try {
						writer.Write(sb.ToString());
					}
					catch (Exception exc) {
						return exc.Message;
					}
					finally {
						// Closing the writer also closes the stream, so the second Close has no
						// further effect.
						if (writer != null) writer.Close();
						if (fs != null) fs.Close();
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Like the other control handlers, this only tells subscribers that the page changed;
		/// nothing is saved until ApplyChanges.
		/// </summary>
		private void cbEnableAutosave_CheckedChanged(object sender, EventArgs e)
		{
			if (this.optionModify != null) {
				optionModify(this);
			}
		}

		private void rbConfiguredBackup_CheckedChanged(object sender, EventArgs e)
		{
			if (this.optionModify != null) {
				optionModify(this);
			}
		}

		/// <summary>
		/// Runs on both check and uncheck. Choosing the timer clears and disables the autosave box
		/// and sets a default interval of 1 hour 0 minutes; choosing backup on save zeroes the
		/// interval.
		/// </summary>
		private void rbBckpOnSave_CheckedChanged(object sender, EventArgs e)
		{
			//NB: Se viene data l'opzione di fare il backup a intervallo di tempo, 
			//disabilito le altre impostazioni
			if(rbBckpOnSave.Checked) {
				cbEnableAutosave.Enabled = true;
			
				numHours.Enabled = false;
				numMinutes.Enabled = false;
				
				numHours.Value = 0;
				numMinutes.Value = 0;
				
			} else {
				cbEnableAutosave.Enabled = false;
				cbEnableAutosave.Checked = false;
				
				numHours.Enabled = true;
				numMinutes.Enabled = true;
				
				numHours.Value = 1;
				numMinutes.Value = 0;
			}
			
			if (this.optionModify != null) {
				optionModify(this);
			}
		}
		
		
		private void numMinutes_ValueChanged(object sender, EventArgs e)
		{
			if (this.optionModify != null) {
				optionModify(this);
			}
		}
				
		private void numHours_ValueChanged(object sender, EventArgs e)
		{
			if (this.optionModify != null) {
				optionModify(this);
			}
		}
			
		public IOptionsContainer Container {
			set { container = value; }
		}
		
		public string Context {
			get { return context; }
			set { context = value; }
		}
		
		public string Contextlabel {
			get { return contextLabel; }
			set { contextLabel = value; }
		}
		
		/// <summary>
		/// ApplyChanges replaces AppNode with a fresh parse, so a tree set here is not the one that
		/// gets saved.
		/// </summary>
		public ObjectStore.xml.IXMLNode ConfigData {
			get { return AppNode; }
			set { AppNode = value; }
		}
		
		/// <summary>
		/// Only sets the controls; the defaults reach the file only through ApplyChanges.
		/// </summary>
		public void ResetDefaultValues() {
			this.rbBckpOnSave.Checked = true;
			this.cbEnableAutosave.Checked = true;
			this.rbConfiguredBackup.Checked = false;
			this.numHours.Value = 0;
			this.numMinutes.Value = 0;
		}
		#region Windows.Forms defined code

		/// <summary> 
		/// Pulire le risorse in uso.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Codice generato da Progettazione componenti

		/// <summary> 
		/// Metodo necessario per il supporto della finestra di progettazione. Non utilizzare l'editor di codice per modificare
		/// il contenuto di questo metodo.
		/// </summary>
		private void InitializeComponent()
		{
			gbBackupOptions = new System.Windows.Forms.GroupBox();
			numMinutes = new System.Windows.Forms.NumericUpDown();
			rbBckpOnSave = new System.Windows.Forms.RadioButton();
			lblMinute = new System.Windows.Forms.Label();
			cbEnableAutosave = new System.Windows.Forms.CheckBox();
			lblHour = new System.Windows.Forms.Label();
			rbConfiguredBackup = new System.Windows.Forms.RadioButton();
			numHours = new System.Windows.Forms.NumericUpDown();
			gbBackupOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(numMinutes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(numHours)).BeginInit();
			this.SuspendLayout();
			//
			// gbBackupOptions
			//
			gbBackupOptions.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			gbBackupOptions.Controls.Add(this.numMinutes);
			gbBackupOptions.Controls.Add(this.rbBckpOnSave);
			gbBackupOptions.Controls.Add(this.lblMinute);
			gbBackupOptions.Controls.Add(this.cbEnableAutosave);
			gbBackupOptions.Controls.Add(this.lblHour);
			gbBackupOptions.Controls.Add(this.rbConfiguredBackup);
			gbBackupOptions.Controls.Add(this.numHours);
			gbBackupOptions.Location = new System.Drawing.Point(12, 13);
			gbBackupOptions.Name = "gbBackupOptions";
			gbBackupOptions.Size = new System.Drawing.Size(345, 167);
			gbBackupOptions.TabIndex = 0;
			gbBackupOptions.TabStop = false;
			//
			// numMinutes
			//
			this.numMinutes.Enabled = false;
			this.numMinutes.Location = new System.Drawing.Point(202, 88);
			this.numMinutes.Maximum = new decimal(new int[] {
			59,
			0,
			0,
			0});
			this.numMinutes.Name = "numMinutes";
			this.numMinutes.Size = new System.Drawing.Size(47, 20);
			this.numMinutes.TabIndex = 19;
			this.numMinutes.ValueChanged += new System.EventHandler(this.numMinutes_ValueChanged);
			//
			// rbBckpOnSave
			//
			this.rbBckpOnSave.AutoSize = true;
			this.rbBckpOnSave.Checked = true;
			this.rbBckpOnSave.Location = new System.Drawing.Point(6, 19);
			this.rbBckpOnSave.Name = "rbBckpOnSave";
			this.rbBckpOnSave.Size = new System.Drawing.Size(113, 17);
			this.rbBckpOnSave.TabIndex = 14;
			this.rbBckpOnSave.TabStop = true;
			this.rbBckpOnSave.Text = "Backup on \"save\"";
			this.rbBckpOnSave.UseVisualStyleBackColor = true;
			this.rbBckpOnSave.CheckedChanged += new System.EventHandler(this.rbBckpOnSave_CheckedChanged);
			//
			// lblMinute
			//
			this.lblMinute.AutoSize = true;
			this.lblMinute.Location = new System.Drawing.Point(146, 90);
			this.lblMinute.Name = "lblMinute";
			this.lblMinute.Size = new System.Drawing.Size(50, 13);
			this.lblMinute.TabIndex = 18;
			this.lblMinute.Text = "Minutes :";
			//
			// cbEnableAutosave
			//
			this.cbEnableAutosave.AutoSize = true;
			this.cbEnableAutosave.Location = new System.Drawing.Point(26, 42);
			this.cbEnableAutosave.Name = "cbEnableAutosave";
			this.cbEnableAutosave.Size = new System.Drawing.Size(211, 17);
			this.cbEnableAutosave.TabIndex = 13;
			this.cbEnableAutosave.Text = "Create backup files when save solution";
			this.cbEnableAutosave.UseVisualStyleBackColor = true;
			this.cbEnableAutosave.CheckedChanged += new System.EventHandler(this.cbEnableAutosave_CheckedChanged);
			//
			// lblHour
			//
			this.lblHour.AutoSize = true;
			this.lblHour.Location = new System.Drawing.Point(23, 90);
			this.lblHour.Name = "lblHour";
			this.lblHour.Size = new System.Drawing.Size(41, 13);
			this.lblHour.TabIndex = 17;
			this.lblHour.Text = "Hours :";
			//
			// rbConfiguredBackup
			//
			this.rbConfiguredBackup.AutoSize = true;
			this.rbConfiguredBackup.Enabled = false;
			this.rbConfiguredBackup.Location = new System.Drawing.Point(6, 65);
			this.rbConfiguredBackup.Name = "rbConfiguredBackup";
			this.rbConfiguredBackup.Size = new System.Drawing.Size(154, 17);
			this.rbConfiguredBackup.TabIndex = 15;
			this.rbConfiguredBackup.Text = "Create backup files every ..";
			this.rbConfiguredBackup.UseVisualStyleBackColor = true;
			this.rbConfiguredBackup.CheckedChanged += new System.EventHandler(this.rbConfiguredBackup_CheckedChanged);
			//
			// numHours
			//
			this.numHours.Enabled = false;
			this.numHours.Location = new System.Drawing.Point(70, 88);
			this.numHours.Maximum = new decimal(new int[] {
			23,
			0,
			0,
			0});
			this.numHours.Name = "numHours";
			this.numHours.Size = new System.Drawing.Size(44, 20);
			this.numHours.TabIndex = 16;
			this.numHours.ValueChanged += new System.EventHandler(this.numHours_ValueChanged);
			//
			// BackupOptionsPage
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(gbBackupOptions);
			this.Name = "BackupOptionsPage";
			this.Size = new System.Drawing.Size(368, 196);
			gbBackupOptions.ResumeLayout(false);
			gbBackupOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(numMinutes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(numHours)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		#endregion
	}
}
