/*
 * Lets the user choose the serial port used to reach the key, either from the virtual COM ports
 * found in the registry or, with Force COM checked, from a fixed list of COM1 to COM32. Both
 * constructors fill the two lists, preselect the port saved in the Initialize settings, and
 * disable OK when no port was found. After the dialog closes, callers read SerialPortValue,
 * ForcedSerialPortValue and Forced, and they can relabel every control through the text
 * properties. Closing the dialog any way other than OK or Enter raises BtnExitSelected.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using BrariTra.Projects.CommonLibraries.MessageHandlingUnicode;
using BrariTra.Projects.CommonLibraries.ErrorHandlingUnicode;

namespace SmartKey_UI
{
/// <summary>
/// Summary description for SerialPortConfig.
/// </summary>
public class SerialPortConfig : System.Windows.Forms.Form
{
	private System.Windows.Forms.Label lblSerialPortErr;
	private System.Windows.Forms.Label lblSerialPort;
	private System.Windows.Forms.ComboBox cbxSerialPort;
	private System.Windows.Forms.Button btnOk;
	private System.Windows.Forms.Button btnExit;
	private System.ComponentModel.Container components = null;
	private System.Windows.Forms.CheckBox cbxForceCOM;
	/// <summary>
	/// Fixed list of COM1 to COM32, kept hidden until Force COM is checked.
	/// </summary>
	private System.Windows.Forms.ComboBox cbxCOM;
	public string SerialPortValue
	{
		get { return cbxSerialPort.SelectedItem.ToString(); }
		set { cbxSerialPort.SelectedItem = value; }
	}

	public string ForcedSerialPortValue
	{
		get { return cbxCOM.SelectedItem.ToString(); }
		set { cbxCOM.SelectedItem = value; }
	}

	public bool Forced
	{
		get { if(cbxForceCOM.Checked) return true; else return false; }
		set { cbxForceCOM.Checked = value; }
	}
	public string LblSerialPortText
	{
		get { return lblSerialPort.Text; }
		set { lblSerialPort.Text = value; }
	}

	public string LblSerialPortErrorText
	{
		get { return lblSerialPortErr.Text; }
		set { lblSerialPortErr.Text = value; }
	}

	public string FormName
	{
		get { return this.Text; }
		set { this.Text = value; }
	}

	public string BtnOkText
	{
		get { return btnOk.Text; }
		set { btnOk.Text = value; }
	}

	public string BtnExitText
	{
		get { return btnExit.Text; }
		set { btnExit.Text = value; }
	}

	public string CbxForceCOMText
	{
		get { return cbxForceCOM.Text; }
		set { cbxForceCOM.Text=value; }
	}

	/// <summary>
	/// Set by OK or Enter before Close, so the Closing handler can tell a confirmed close from any
	/// other close.
	/// </summary>
	private bool okSelected = false;
	/// <summary>
	/// Raised when the dialog is left without confirming a port.
	/// </summary>
	public event EventHandler BtnExitSelected;

	public SerialPortConfig()
	{
		InitializeComponent();
		this.cbxCOM.Visible = false;
		loadComPort();
		loadCOM();
		Forced = cbxForceCOM.Checked;
		// When no port was detected there is nothing to confirm, so OK stays disabled until Force
		// COM is checked.
		if (cbxSerialPort.Items.Count == 0)
		{
			btnOk.Enabled = false;
			cbxSerialPort.Enabled = false;
		}
		else
		{
			btnOk.Enabled = true;
			cbxSerialPort.Enabled = true;
		}
	}

	public SerialPortConfig(bool PortaErrata)
	{
		InitializeComponent();
		this.cbxCOM.Visible = false;
		// Shows the warning label when the caller reports that the previous port was wrong; apart
		// from this, the two constructors do the same work.
		if (PortaErrata)
			lblSerialPortErr.Visible = true;
		loadComPort();
		loadCOM();
		Forced = cbxForceCOM.Checked;
		if (cbxSerialPort.Items.Count == 0)
		{
			btnOk.Enabled = false;
			cbxSerialPort.Enabled = false;
		}
		else
		{
			btnOk.Enabled = true;
			cbxSerialPort.Enabled = true;
		}
	}

	private void loadComPort()
	{
		COM_Port_Uti.COM_Port_Utility vcp_utility_obj = new COM_Port_Uti.COM_Port_Utility();
		System.Collections.ArrayList VCP_ports = null;

		// Probes five registry entries, so only virtual ports numbered 0 to 4 can be listed.
		vcp_utility_obj.Get_Available_VCP(5, out VCP_ports);
		ArrayList ports = new ArrayList();
		
		if (VCP_ports != null)
		{
			for(int i = 0; i < VCP_ports.Count; i++)
			{
				COM_Port_Uti.COM_Port_Utility.VCP_info struct1 = (COM_Port_Uti.COM_Port_Utility.VCP_info)VCP_ports[i];
				ports.Add(struct1.VCP_name);
			}
			cbxSerialPort.DataSource = ports;
		}
		Initialize cfg = Initialize.getInitializeIstance();
		// A saved port is preselected only when its text is not empty and it matches an entry in
		// the bound list.
		if (cfg.SerialPort != "")
			cbxSerialPort.SelectedItem = cfg.SerialPort;
	}

	private void loadCOM()
	{
		ArrayList listaCom = new ArrayList();
		// Builds 32 names, COM1 through COM32, whatever hardware is present.
		for(int i=1; i<=32; i++)
		{
			listaCom.Add("COM"+i.ToString());
		}
		cbxCOM.DataSource = listaCom;
	}
	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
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

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SerialPortConfig));
			this.lblSerialPortErr = new System.Windows.Forms.Label();
			this.lblSerialPort = new System.Windows.Forms.Label();
			this.cbxSerialPort = new System.Windows.Forms.ComboBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.cbxForceCOM = new System.Windows.Forms.CheckBox();
			this.cbxCOM = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// lblSerialPortErr
			// 
			this.lblSerialPortErr.Location = new System.Drawing.Point(8, 0);
			this.lblSerialPortErr.Name = "lblSerialPortErr";
			this.lblSerialPortErr.Size = new System.Drawing.Size(240, 32);
			this.lblSerialPortErr.TabIndex = 3;
			this.lblSerialPortErr.Text = "Serial Port not correct. Select Serial Port";
			this.lblSerialPortErr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblSerialPortErr.Visible = false;
			// 
			// lblSerialPort
			// 
			this.lblSerialPort.Location = new System.Drawing.Point(8, 40);
			this.lblSerialPort.Name = "lblSerialPort";
			this.lblSerialPort.Size = new System.Drawing.Size(80, 23);
			this.lblSerialPort.TabIndex = 4;
			this.lblSerialPort.Text = "Serial Port";
			this.lblSerialPort.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// cbxSerialPort
			// 
			this.cbxSerialPort.Location = new System.Drawing.Point(88, 40);
			this.cbxSerialPort.Name = "cbxSerialPort";
			this.cbxSerialPort.Size = new System.Drawing.Size(128, 21);
			this.cbxSerialPort.TabIndex = 5;
			this.cbxSerialPort.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxSerialPort_KeyDown);
			this.cbxSerialPort.SelectedIndexChanged += new System.EventHandler(this.cbxSerialPort_SelectedIndexChanged);
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(32, 112);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(40, 20);
			this.btnOk.TabIndex = 6;
			this.btnOk.Text = "Ok";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(184, 112);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(40, 20);
			this.btnExit.TabIndex = 14;
			this.btnExit.Text = "Exit";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// cbxForceCOM
			// 
			this.cbxForceCOM.Location = new System.Drawing.Point(24, 72);
			this.cbxForceCOM.Name = "cbxForceCOM";
			this.cbxForceCOM.Size = new System.Drawing.Size(88, 24);
			this.cbxForceCOM.TabIndex = 15;
			this.cbxForceCOM.Text = "Force COM";
			this.cbxForceCOM.CheckedChanged += new System.EventHandler(this.cbxForceCOM_CheckedChanged);
			// 
			// cbxCOM
			// 
			this.cbxCOM.Location = new System.Drawing.Point(120, 72);
			this.cbxCOM.Name = "cbxCOM";
			this.cbxCOM.Size = new System.Drawing.Size(96, 21);
			this.cbxCOM.TabIndex = 16;
			this.cbxCOM.SelectedIndexChanged += new System.EventHandler(this.cbxCOM_SelectedIndexChanged);
			// 
			// SerialPortConfig
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(266, 143);
			this.Controls.Add(this.cbxCOM);
			this.Controls.Add(this.cbxForceCOM);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.cbxSerialPort);
			this.Controls.Add(this.lblSerialPort);
			this.Controls.Add(this.lblSerialPortErr);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "SerialPortConfig";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SerialPortConfig";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.SerialPortConfig_Closing);
			this.ResumeLayout(false);

	}
	#endregion

	private void cbxSerialPort_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		this.SerialPortValue = cbxSerialPort.SelectedItem.ToString();
	}

	private void cbxSerialPort_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		// Pressing Enter in the port list confirms the choice, just as the OK button does.
		if (e.KeyData == Keys.Return) 
		{
			okSelected = true;
		  this.DialogResult = DialogResult.OK;
			this.Close ();				    
		}
	}

	private void btnOk_Click(object sender, System.EventArgs e)
	{
		okSelected = true;
		DialogResult = DialogResult.OK;
		Close ();
	}

	private void btnExit_Click(object sender, System.EventArgs e)
	{
		DialogResult = DialogResult.Cancel;
		Close();
	}

	private void SerialPortConfig_Closing(object sender, System.ComponentModel.CancelEventArgs e)
	{
		if (!okSelected && BtnExitSelected != null)
			BtnExitSelected( this, EventArgs.Empty );
	}

	private void cbxForceCOM_CheckedChanged(object sender, System.EventArgs e)
	{
		// Checking Force COM reveals the fixed list and enables OK even when no virtual port was
		// detected.
		if (cbxForceCOM.Checked)
		{
			this.cbxCOM.Visible = true;
			this.btnOk.Enabled = true;
			this.Forced = cbxForceCOM.Checked;
		}
		else
		{
			this.cbxCOM.Visible = false;
			this.btnOk.Enabled = cbxSerialPort.Items.Count != 0;
		}
	}

	private void cbxCOM_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		// A choice from the fixed list is only taken while Force COM is checked.
		if (cbxForceCOM.Checked)
		{
			this.ForcedSerialPortValue = cbxCOM.SelectedItem.ToString();
		}
	}

} //Fine classe SerialPortConfig
} //Fine namespace
