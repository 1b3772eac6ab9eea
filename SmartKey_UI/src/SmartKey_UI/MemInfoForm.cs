/*
 * Shows read-only details of the key's NAND flash (maker, type, factory and total bad blocks,
 * empty blocks) and, in erase mode, lets the user erase it after a yes/no confirmation. Callers
 * fill the text boxes and labels through the string properties and then show the form. The
 * parameterless constructor gives a shorter, view-only dialog. The two-argument constructor shows
 * the Erase button and builds the message handler that supplies the confirmation text. Once the
 * user confirms, the erasure itself is left to whoever handles BtnEraseClick.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using BrariTra.Projects.CommonLibraries.MessageHandlingUnicode;
using BrariTra.Projects.CommonLibraries.ErrorHandlingUnicode;

namespace SmartKey_UI
{
/// <summary>
/// Summary description for MemInfoForm.
/// </summary>
public class MemInfoForm : System.Windows.Forms.Form
{
	private System.Windows.Forms.TextBox tbxNandMaker;
	private System.Windows.Forms.TextBox tbxNandType;
	private System.Windows.Forms.TextBox tbxFactoryBadBlocks;
	private System.Windows.Forms.TextBox tbxTotalBadBlocks;
	private System.Windows.Forms.TextBox tbxNumEmptyBlocks;

	private System.Windows.Forms.Label lblNandMaker;
	private System.Windows.Forms.Label lblNandType;
	private System.Windows.Forms.Label lblFactoryBadBlocks;
	private System.Windows.Forms.Label lblTotalBadBlocks;
	private System.Windows.Forms.Label lblNumEmptyBlocks;

	private System.Windows.Forms.Button btnErase;
	private System.Windows.Forms.Button btnExit;
	private System.ComponentModel.Container components = null;

	/// <summary>
	/// Created only by the erase-mode constructor, which is also the only one that shows the Erase
	/// button that uses it.
	/// </summary>
	public BrariTra.Projects.CommonLibraries.MessageHandlingUnicode.MessageHandler mHandler;

	public string LblNandMaker
	{
		get { return lblNandMaker.Text; }
		set { lblNandMaker.Text = value; }
	}
	public string LblNandType
	{
		get { return lblNandType.Text; }
		set { lblNandType.Text = value; }
	}

	public string LblFactoryBadBlocks
	{
		get { return lblFactoryBadBlocks.Text; }
		set { lblFactoryBadBlocks.Text = value; }
	}

	public string LblTotalBadBlocks
	{
		get { return lblTotalBadBlocks.Text; }
		set { lblTotalBadBlocks.Text = value; }
	}

	public string LblNumEmptyBlocks
	{
		get { return lblNumEmptyBlocks.Text; }
		set { lblNumEmptyBlocks.Text = value; }
	}

	public string NandMakerText
	{
		get { return tbxNandMaker.Text; }
		set { tbxNandMaker.Text = value; }
	}
	public string NandTypeText
	{
		get { return tbxNandType.Text; }
		set { tbxNandType.Text = value; }
	}

	public string FactoryBadBlocksText
	{
		get { return tbxFactoryBadBlocks.Text; }
		set { tbxFactoryBadBlocks.Text = value; }
	}

	public string TotalBadBlocksText
	{
		get { return tbxTotalBadBlocks.Text; }
		set { tbxTotalBadBlocks.Text = value; }
	}

	public string NumEmptyBlocksText
	{
		get { return tbxNumEmptyBlocks.Text; }
		set { tbxNumEmptyBlocks.Text = value; }
	}

	public string BtnEraseText
	{
		get { return btnErase.Text; }
		set { btnErase.Text = value; }
	}

	public string BtnExitText
	{
		get { return btnExit.Text; }
		set { btnExit.Text = value; }
	}

	public string FormName
	{
		get { return this.Text; }
		set { this.Text = value; }
	}

	/// <summary>
	/// Raised only after the user answers Yes to the erase confirmation; the form does no erasing
	/// itself.
	/// </summary>
	public event EventHandler BtnEraseClick;

	public MemInfoForm()
	{
		InitializeComponent();
		// View-only layout: Erase is hidden, the form shrinks to 240 pixels high, and Exit moves
		// up to y 176 to fill the gap.
		btnErase.Visible = false;
		this.Height = 240;
		btnExit.SetBounds(232, 176, 48, 23);
	}

	public MemInfoForm(bool erase, string infoMessages)
	{
		InitializeComponent();
		btnErase.Visible = true;
		// Erase layout: the form is 300 pixels high, with Exit at y 240 below the Erase button at
		// y 200.
		this.Height = 300;
		btnExit.SetBounds(232, 240, 48, 23);
		mHandler = new BrariTra.Projects.CommonLibraries.MessageHandlingUnicode.MessageHandler(infoMessages);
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
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MemInfoForm));
		this.tbxNandMaker = new System.Windows.Forms.TextBox();
		this.tbxNandType = new System.Windows.Forms.TextBox();
		this.tbxFactoryBadBlocks = new System.Windows.Forms.TextBox();
		this.tbxTotalBadBlocks = new System.Windows.Forms.TextBox();
		this.tbxNumEmptyBlocks = new System.Windows.Forms.TextBox();
		this.lblNandMaker = new System.Windows.Forms.Label();
		this.lblNandType = new System.Windows.Forms.Label();
		this.lblFactoryBadBlocks = new System.Windows.Forms.Label();
		this.lblTotalBadBlocks = new System.Windows.Forms.Label();
		this.lblNumEmptyBlocks = new System.Windows.Forms.Label();
		this.btnErase = new System.Windows.Forms.Button();
		this.btnExit = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// tbxNandMaker
		// 
		this.tbxNandMaker.Location = new System.Drawing.Point(144, 16);
		this.tbxNandMaker.Name = "tbxNandMaker";
		this.tbxNandMaker.ReadOnly = true;
		this.tbxNandMaker.TabIndex = 0;
		this.tbxNandMaker.Text = "";
		// 
		// tbxNandType
		// 
		this.tbxNandType.Location = new System.Drawing.Point(144, 48);
		this.tbxNandType.Name = "tbxNandType";
		this.tbxNandType.ReadOnly = true;
		this.tbxNandType.TabIndex = 1;
		this.tbxNandType.Text = "";
		// 
		// tbxFactoryBadBlocks
		// 
		this.tbxFactoryBadBlocks.Location = new System.Drawing.Point(144, 80);
		this.tbxFactoryBadBlocks.Name = "tbxFactoryBadBlocks";
		this.tbxFactoryBadBlocks.ReadOnly = true;
		this.tbxFactoryBadBlocks.TabIndex = 2;
		this.tbxFactoryBadBlocks.Text = "";
		// 
		// tbxTotalBadBlocks
		// 
		this.tbxTotalBadBlocks.Location = new System.Drawing.Point(144, 112);
		this.tbxTotalBadBlocks.Name = "tbxTotalBadBlocks";
		this.tbxTotalBadBlocks.ReadOnly = true;
		this.tbxTotalBadBlocks.TabIndex = 3;
		this.tbxTotalBadBlocks.Text = "";
		// 
		// tbxNumEmptyBlocks
		// 
		this.tbxNumEmptyBlocks.Location = new System.Drawing.Point(144, 144);
		this.tbxNumEmptyBlocks.Name = "tbxNumEmptyBlocks";
		this.tbxNumEmptyBlocks.ReadOnly = true;
		this.tbxNumEmptyBlocks.TabIndex = 4;
		this.tbxNumEmptyBlocks.Text = "";
		// 
		// lblNandMaker
		// 
		this.lblNandMaker.Location = new System.Drawing.Point(8, 16);
		this.lblNandMaker.Name = "lblNandMaker";
		this.lblNandMaker.Size = new System.Drawing.Size(128, 23);
		this.lblNandMaker.TabIndex = 5;
		this.lblNandMaker.Text = "NAND Maker";
		// 
		// lblNandType
		// 
		this.lblNandType.Location = new System.Drawing.Point(8, 48);
		this.lblNandType.Name = "lblNandType";
		this.lblNandType.Size = new System.Drawing.Size(128, 23);
		this.lblNandType.TabIndex = 6;
		this.lblNandType.Text = "NAND Type";
		// 
		// lblFactoryBadBlocks
		// 
		this.lblFactoryBadBlocks.Location = new System.Drawing.Point(8, 80);
		this.lblFactoryBadBlocks.Name = "lblFactoryBadBlocks";
		this.lblFactoryBadBlocks.Size = new System.Drawing.Size(128, 23);
		this.lblFactoryBadBlocks.TabIndex = 7;
		this.lblFactoryBadBlocks.Text = "Factory Bad Blocks";
		// 
		// lblTotalBadBlocks
		// 
		this.lblTotalBadBlocks.Location = new System.Drawing.Point(8, 112);
		this.lblTotalBadBlocks.Name = "lblTotalBadBlocks";
		this.lblTotalBadBlocks.Size = new System.Drawing.Size(128, 23);
		this.lblTotalBadBlocks.TabIndex = 8;
		this.lblTotalBadBlocks.Text = "Total Bad Blocks";
		// 
		// lblNumEmptyBlocks
		// 
		this.lblNumEmptyBlocks.Location = new System.Drawing.Point(8, 144);
		this.lblNumEmptyBlocks.Name = "lblNumEmptyBlocks";
		this.lblNumEmptyBlocks.Size = new System.Drawing.Size(128, 23);
		this.lblNumEmptyBlocks.TabIndex = 9;
		this.lblNumEmptyBlocks.Text = "Num Empty Blocks";
		// 
		// btnErase
		// 
		this.btnErase.Location = new System.Drawing.Point(104, 200);
		this.btnErase.Name = "btnErase";
		this.btnErase.TabIndex = 12;
		this.btnErase.Text = "Erase";
		this.btnErase.Click += new System.EventHandler(this.btnErase_Click);
		// 
		// btnExit
		// 
		this.btnExit.Location = new System.Drawing.Point(232, 240);
		this.btnExit.Name = "btnExit";
		this.btnExit.Size = new System.Drawing.Size(48, 23);
		this.btnExit.TabIndex = 13;
		this.btnExit.Text = "Exit";
		this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
		// 
		// MemInfoForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(292, 273);
		this.Controls.Add(this.btnExit);
		this.Controls.Add(this.btnErase);
		this.Controls.Add(this.lblNumEmptyBlocks);
		this.Controls.Add(this.lblTotalBadBlocks);
		this.Controls.Add(this.lblFactoryBadBlocks);
		this.Controls.Add(this.lblNandType);
		this.Controls.Add(this.lblNandMaker);
		this.Controls.Add(this.tbxNumEmptyBlocks);
		this.Controls.Add(this.tbxTotalBadBlocks);
		this.Controls.Add(this.tbxFactoryBadBlocks);
		this.Controls.Add(this.tbxNandType);
		this.Controls.Add(this.tbxNandMaker);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.Name = "MemInfoForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "MemInfoForm";
		this.ResumeLayout(false);

	}
	#endregion

	private void btnErase_Click(object sender, System.EventArgs e)
	{
		// Looks up the message keyed ConfirmErase, so the prompt text comes from the message set
		// passed to the constructor.
		mHandler.RaiseMessage("ConfirmErase");
		DialogResult result = MessageBox.Show(mHandler.MessageDescription, "", MessageBoxButtons.YesNo);
		
		if (result == DialogResult.Yes)
		{
			if (BtnEraseClick != null)
				BtnEraseClick( this, EventArgs.Empty );
		}
		// The form closes whether the user answered Yes or No.
		this.Close();
	}

	private void btnExit_Click(object sender, System.EventArgs e)
	{
		this.Close();
	}
}
}
