/*
 * Extends the run bar with two button-style radio buttons that switch between a table view and a
 * graphics view. Each click restyles both buttons and raises OnTableSelected or
 * OnGraphicsSelected. It also overrides registration of receiving events: every graph store the
 * plugin lists is detached while the base run control receives updates, and reattached when those
 * events are deregistered.
 */
namespace CommissioningPCO.Watch
{
	using System.Drawing;
  using System.ComponentModel;
	using System.Windows.Forms;

	using CommissioningCommon;
	using static LogicPCO.Config;
	/// <summary>
	/// Summary description for VarRunWatch.
	/// </summary>
	public class VarRunWatch : VarRunControl
	{

		/// <summary> 
		/// Variabile di progettazione necessaria.
		/// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Both buttons have their captions replaced with translated text in the Load handler.
    /// </summary>
    private System.Windows.Forms.RadioButton radGraphics;
    private System.Windows.Forms.RadioButton radTable;

    protected override void Dispose(bool disposing)
    {
      if(disposing)
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.radGraphics = new System.Windows.Forms.RadioButton();
      this.radTable = new System.Windows.Forms.RadioButton();
      this.SuspendLayout();
      // 
      // radGraphics
      // 
      this.radGraphics.Appearance = System.Windows.Forms.Appearance.Button;
      this.radGraphics.Location = new System.Drawing.Point(599, 2);
      this.radGraphics.Name = "radGraphics";
      this.radGraphics.Size = new System.Drawing.Size(70, 24);
      this.radGraphics.TabIndex = 36;
      this.radGraphics.Text = "*Graphics";
      this.radGraphics.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.radGraphics.UseVisualStyleBackColor = true;
      this.radGraphics.CheckedChanged += new System.EventHandler(this.radGraphics_CheckedChanged);
      // 
      // radTable
      // 
      this.radTable.Appearance = System.Windows.Forms.Appearance.Button;
      this.radTable.Checked = true;
      this.radTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radTable.ForeColor = System.Drawing.Color.MediumBlue;
      this.radTable.Location = new System.Drawing.Point(515, 2);
      this.radTable.Name = "radTable";
      this.radTable.Size = new System.Drawing.Size(78, 24);
      this.radTable.TabIndex = 37;
      this.radTable.TabStop = true;
      this.radTable.Text = "*Table";
      this.radTable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.radTable.UseVisualStyleBackColor = true;
      this.radTable.CheckedChanged += new System.EventHandler(this.radTable_CheckedChanged);
      // 
      // VarRunWatch
      // 
      this.ColoredBarVisible = true;
      this.Controls.Add(this.radTable);
      this.Controls.Add(this.radGraphics);
      this.Name = "VarRunWatch";
      this.Size = new System.Drawing.Size(859, 29);
      this.Load += new System.EventHandler(this.VarRunWatch_Load);
      this.Controls.SetChildIndex(this.radGraphics, 0);
      this.Controls.SetChildIndex(this.radTable, 0);
      this.ResumeLayout(false);

    }
		#endregion

		#region Events
    public delegate void OnViewSelectedDelegate();

    /// <summary>
    /// Raised only when the corresponding button becomes checked, never when it becomes unchecked.
    /// </summary>
    public event OnViewSelectedDelegate OnTableSelected;
    public event OnViewSelectedDelegate OnGraphicsSelected;
		#endregion 
		
    #region ctor

    public VarRunWatch()
    {
      InitializeComponent();
      ColoredBar = false;
    }
    #endregion

		#region user events
    private void radTable_CheckedChanged(object sender, System.EventArgs e)
    {
      // CheckedChanged fires on both buttons when the selection moves; this guard lets only the
      // newly checked button react.
      if (!this.radTable.Checked)
        return;
      this.radTable.ForeColor = System.Drawing.Color.MediumBlue;
      this.radGraphics.ForeColor = System.Drawing.Color.Black;
      SetButtonFontStyle(this.radTable, FontStyle.Bold);
      SetButtonFontStyle(this.radGraphics, FontStyle.Regular);
      if (this.OnTableSelected != null)
        this.OnTableSelected();
    }

    private void radGraphics_CheckedChanged(object sender, System.EventArgs e)
    {
      if (!this.radGraphics.Checked)
        return;
      this.radTable.ForeColor = System.Drawing.Color.Black;
      this.radGraphics.ForeColor = System.Drawing.Color.MediumBlue;
      SetButtonFontStyle(this.radTable, FontStyle.Regular);
      SetButtonFontStyle(this.radGraphics, FontStyle.Bold);
      if (this.OnGraphicsSelected != null)
        this.OnGraphicsSelected();
    }

    /// <summary>
    /// Builds a new font from the old one with the requested style. The old font is disposed only
    /// if it is not this control's own Font object, which may be the inherited font the button
    /// started with.
    /// </summary>
    private void SetButtonFontStyle(RadioButton rad, FontStyle style)
    {
      Font old = rad.Font;
      rad.Font = new System.Drawing.Font (old, style);
      if (!object.ReferenceEquals(old, this.Font))
        old.Dispose();
    }
		#endregion
		
    #region Funzioni VarRunWatch

    /// <summary>
    /// The view buttons stay clickable even when the base control is disabled.
    /// </summary>
    public override void Enable(bool enable)
    {
      base.Enable(enable);
      radTable.Enabled = true;
      radGraphics.Enabled = true;
    }

    #endregion

    private void VarRunWatch_Load(object sender, System.EventArgs e)
    {
      InitLang();
    }

    private void InitLang()
    {
      radGraphics.Text      = T.Get("%WATCH.RUN_GRAPHICS%", "Graphics");
      radTable.Text         = T.Get("%WATCH.RUN_TABLE%", "Table");
    }
  
    /// <summary>
    /// Overrides Availability of var logUpdated call backs
    /// </summary> 
    /// 
    /// Reimplements RealTimeRun to detach-atatch all graphTempStore registered
    /// Removes gragh callbacks
    /// restore VarRunControl callbacks
    /// Detach-atatch all graphTempStore registered before
    /// 
    protected override void RegisterReceivingEvent()
    {
      // Only stores that are currently attached are detached before the base registration runs.
      foreach (GraphTempStore graphTempStore in ((OLPlugin)plugin).GraphStoreList.Values)
      {
        if (graphTempStore.IsAttached())
          graphTempStore.Detach();
      }
      base.RegisterReceivingEvent();
    }

    protected override void DeregisterReceivingEvent()
    {
      // After the base deregistration, every listed store is attached, including any that were not
      // attached before registration.
      base.DeregisterReceivingEvent();
      foreach (GraphTempStore graphTempStore in ((OLPlugin)plugin).GraphStoreList.Values)
      {
        graphTempStore.Attach();
      }
    }
  }
}
