/*
 * Shows a fixed-size dialog of read-only firmware release, build date and baud rate boxes, whose
 * captions and contents the caller sets through string properties. Built with the bool
 * constructor, it also shows an Upgrade button. Clicking that button opens a FileSearch dialog,
 * and the file that dialog reports is passed on as FwFileSelectedEventArgs through the
 * BtnUpgradeClick event. Both constructors hide the serial number box and its label, and Exit
 * closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SmartKey_UI
{
  /// <summary>
  /// Signature for BtnUpgradeClick subscribers; the sender is the form and the args hold the chosen
  /// file name.
  /// </summary>
  public delegate void FwFileSelectedEventHandler(object sender, FwFileSelectedEventArgs e);
  
	public class FirmwareInfoForm : System.Windows.Forms.Form
	{
    private System.Windows.Forms.TextBox tbxFwRelease;
    private System.Windows.Forms.TextBox tbxBuildDate;
    private System.Windows.Forms.TextBox tbxBaudRate;
    private System.Windows.Forms.Label lblFwRelease;
    private System.Windows.Forms.Label lblBuildDate;
    private System.Windows.Forms.Label lblBaudRate;
    private System.Windows.Forms.TextBox tbxSerialNum;
    private System.Windows.Forms.Label lblSerialNum;
    private Button btnUpgrade;
    private OpenFileDialog openFileDialog1;
    private System.Windows.Forms.Button btnExit;
		// Required designer variable.
		private System.ComponentModel.Container components = null;

    /// <summary>
    /// Backing event that only fileSearch_fileSelected raises; outside code subscribes through
    /// BtnUpgradeClick.
    /// </summary>
    private event FwFileSelectedEventHandler BtnUpgradeClicked;

    /// <summary>
    /// These properties let the caller replace each label caption, such as "Firmware Release", and
    /// the matching read-only box contents.
    /// </summary>
    public string LblFwRelease
    {
      get { return this.lblFwRelease.Text; }
      set { this.lblFwRelease.Text = value; }
    }
    
    public string LblBuildDate
    {
      get { return this.lblBuildDate.Text; }
      set { this.lblBuildDate.Text = value; }
    }
    
    public string LblBaudRate
    {
      get { return this.lblBaudRate.Text; }
      set { this.lblBaudRate.Text = value; }
    }
    
     public string LblSerialNum
    {
      get { return this.lblSerialNum.Text; }
      set { this.lblSerialNum.Text = value; }
    }

    public string FwReleaseText
    {
      get { return this.tbxFwRelease.Text; }
      set { this.tbxFwRelease.Text = value; }
    }
    
    public string BuildDateText
    {
      get { return this.tbxBuildDate.Text; }
      set { this.tbxBuildDate.Text = value; }
    }
    
    public string BaudRateText
    {
      get { return this.tbxBaudRate.Text; }
      set { this.tbxBaudRate.Text = value; }
    }
    
    public string SerialNumText
    {
      get { return this.tbxSerialNum.Text; }
      set { this.tbxSerialNum.Text = value; }
    }
    
    public string BtnUpgradeText
    {
        get { return this.btnUpgrade.Text; }
        set { this.btnUpgrade.Text = value; }
    }
    
    public string BtnExitText
    {
        get { return this.btnExit.Text; }
        set { this.btnExit.Text = value; }
    }

    public string FormName
    {
      get { return this.Text; }
      set { this.Text = value; }
    }

    public event FwFileSelectedEventHandler BtnUpgradeClick
    {
      add { BtnUpgradeClicked += value; }
      remove { BtnUpgradeClicked -= value; }
    }
		/// <summary>
		/// Info-only variant. The Upgrade button is hidden, so BtnUpgradeClick cannot be raised
		/// from this form.
		/// </summary>
		public FirmwareInfoForm()
		{
			InitializeComponent();
      btnUpgrade.Visible = false;
      this.tbxSerialNum.Visible= false;
      this.lblSerialNum.Visible = false;
		}

    /// <summary>
    /// Choosing this overload is what shows the Upgrade button; the serial number row stays hidden
    /// as in the default constructor.
    /// </summary>
    public FirmwareInfoForm(bool upgrade)
    {
      InitializeComponent();
      btnUpgrade.Visible = true;
      this.tbxSerialNum.Visible = false;
      this.lblSerialNum.Visible = false;
    }
		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FirmwareInfoForm));
      this.tbxFwRelease = new System.Windows.Forms.TextBox();
      this.tbxBuildDate = new System.Windows.Forms.TextBox();
      this.tbxBaudRate = new System.Windows.Forms.TextBox();
      this.lblFwRelease = new System.Windows.Forms.Label();
      this.lblBuildDate = new System.Windows.Forms.Label();
      this.lblBaudRate = new System.Windows.Forms.Label();
      this.tbxSerialNum = new System.Windows.Forms.TextBox();
      this.lblSerialNum = new System.Windows.Forms.Label();
      this.btnUpgrade = new System.Windows.Forms.Button();
      this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
      this.btnExit = new System.Windows.Forms.Button();
      this.SuspendLayout();
      this.tbxFwRelease.Location = new System.Drawing.Point(120, 16);
      this.tbxFwRelease.Name = "tbxFwRelease";
      this.tbxFwRelease.ReadOnly = true;
      this.tbxFwRelease.TabIndex = 0;
      this.tbxFwRelease.Text = "";
      this.tbxBuildDate.Location = new System.Drawing.Point(120, 56);
      this.tbxBuildDate.Name = "tbxBuildDate";
      this.tbxBuildDate.ReadOnly = true;
      this.tbxBuildDate.TabIndex = 1;
      this.tbxBuildDate.Text = "";
      this.tbxBaudRate.Location = new System.Drawing.Point(120, 96);
      this.tbxBaudRate.Name = "tbxBaudRate";
      this.tbxBaudRate.ReadOnly = true;
      this.tbxBaudRate.TabIndex = 2;
      this.tbxBaudRate.Text = "";
      this.lblFwRelease.Location = new System.Drawing.Point(16, 16);
      this.lblFwRelease.Name = "lblFwRelease";
      this.lblFwRelease.TabIndex = 3;
      this.lblFwRelease.Text = "Firmware Release";
      this.lblBuildDate.Location = new System.Drawing.Point(16, 56);
      this.lblBuildDate.Name = "lblBuildDate";
      this.lblBuildDate.TabIndex = 4;
      this.lblBuildDate.Text = "Build Date";
      this.lblBaudRate.Location = new System.Drawing.Point(16, 96);
      this.lblBaudRate.Name = "lblBaudRate";
      this.lblBaudRate.Size = new System.Drawing.Size(100, 24);
      this.lblBaudRate.TabIndex = 5;
      this.lblBaudRate.Text = "Baud Rate";
      this.tbxSerialNum.Location = new System.Drawing.Point(120, 136);
      this.tbxSerialNum.Name = "tbxSerialNum";
      this.tbxSerialNum.ReadOnly = true;
      this.tbxSerialNum.TabIndex = 6;
      this.tbxSerialNum.Text = "";
      this.lblSerialNum.Location = new System.Drawing.Point(16, 136);
      this.lblSerialNum.Name = "lblSerialNum";
      this.lblSerialNum.TabIndex = 7;
      this.lblSerialNum.Text = "Serial Num";
      this.btnUpgrade.Location = new System.Drawing.Point(232, 16);
      this.btnUpgrade.Name = "btnUpgrade";
      this.btnUpgrade.TabIndex = 9;
      this.btnUpgrade.Text = "Upgrade";
      this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
      this.btnExit.Location = new System.Drawing.Point(240, 136);
      this.btnExit.Name = "btnExit";
      this.btnExit.Size = new System.Drawing.Size(48, 23);
      this.btnExit.TabIndex = 14;
      this.btnExit.Text = "Exit";
      this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(320, 175);
      this.Controls.Add(this.btnExit);
      this.Controls.Add(this.btnUpgrade);
      this.Controls.Add(this.lblSerialNum);
      this.Controls.Add(this.tbxSerialNum);
      this.Controls.Add(this.tbxBaudRate);
      this.Controls.Add(this.tbxBuildDate);
      this.Controls.Add(this.tbxFwRelease);
      this.Controls.Add(this.lblBaudRate);
      this.Controls.Add(this.lblBuildDate);
      this.Controls.Add(this.lblFwRelease);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.Name = "FirmwareInfoForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "FirmwareInfoForm";
      this.ResumeLayout(false);

    }
		#endregion

    /// <summary>
    /// A new FileSearch is created on each click, so its handler is attached once per dialog. The
    /// chosen file arrives through fileSelected rather than through ShowDialog's return value.
    /// </summary>
    private void btnUpgrade_Click(object sender, System.EventArgs e)
    {
      FileSearch fileSearch = new FileSearch();
      fileSearch.fileSelected += new FileSelectedEventHandler(fileSearch_fileSelected);
      fileSearch.ShowDialog();
      fileSearch.Dispose();
    }

    /// <summary>
    /// Forwards the selected name to BtnUpgradeClick subscribers; with no subscriber the selection
    /// is dropped.
    /// </summary>
    private void fileSearch_fileSelected(object sender, FileSelectedEventArgs e)
    {
      string fileSelected =  e.FileName;
      if (BtnUpgradeClicked != null)
        {
          BtnUpgradeClicked(this, new FwFileSelectedEventArgs(fileSelected));
        }
    }

    private void btnExit_Click(object sender, System.EventArgs e)
    {
      this.Close();
    }


  }
}
