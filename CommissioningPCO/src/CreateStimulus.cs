/*
 * A Windows Forms dialog that builds a stimulus curve, plots it in a ZedGraph chart and exports it
 * to a file. The curve is either generated (sine, square or sawtooth, shaped by the numeric
 * controls) or loaded from an Excel sheet or from one variable of a CSV log. Every parameter
 * control routes through control_ValueChanged into UpdateWave(false). A wave-type change goes
 * through UpdateWave(true), which for file-based waves prompts for a file. The fields wave,
 * selectedWave, varType and decimals hold the state shared between these handlers, disableUpdate
 * suppresses re-entrant redraws, and saved drives the exit confirmation.
 */
using System;
using System.Windows.Forms;
using CommissioningCommon;
using System.IO;

namespace CommissioningPCO {
  public class CreateStimulus : Form {
    /// <summary>
    /// The numeric values are cast directly from cbxWaveType.SelectedIndex, so their order must
    /// match the item order added in InitWaveTypes.
    /// </summary>
    enum WaveType {
      Sin = 0,
      Square = 1,
      SawTooth = 2,
      Custom = 3,
      FromLog = 4
    }

    /// <summary>
    /// Integer, Analog and Digital match the cbxVarType item indices from InitVarTypes. Unknown is
    /// not a combo entry and only holds until InitVarTypes selects index 0.
    /// </summary>
    enum VariableType {
      Integer = 0,
      Analog = 1,
      Digital = 2,
      Unknown = 99
    }
    WaveType selectedWave;
    /// <summary>
    /// While true, UpdateWave returns immediately. This lets code write to controls whose change
    /// events would otherwise rebuild the curve.
    /// </summary>
    bool disableUpdate = false;

    private VariableType varType = VariableType.Unknown;

    /// <summary>
    /// Recreated on every update for generated waves; kept across updates for the file-based types
    /// so loaded data survives parameter redraws.
    /// </summary>
    Wave wave;
    /// <summary>
    /// Cleared by any parameter change and set only from the result of ExportFile in SaveCurve.
    /// </summary>
    bool saved = false;
    /// <summary>
    /// Decimal places for the value controls: 0 for Integer and Digital, 1 for Analog.
    /// </summary>
    private int decimals;

    String helpPath = "";

    public CreateStimulus() {
      Util.LogIt(Util.LogLevel.Debug1, "CreateStimulus Constructor");
      InitializeComponent();
    }

    public String HelpPath {
      set { this.helpPath = value; }
    }

    /// <summary>
    /// The order matters. InitWaveTypes selects index 0, which fires the first UpdateWave while
    /// varType is still Unknown and decimals is 0. InitVarTypes then fires another redraw with the
    /// Integer settings.
    /// </summary>
    private void CreateStimulus_Load(object sender, EventArgs e) {
      InitLang();
      InitWaveTypes();
      zed.GraphPane.BaseDimension = 5f;
      zed.GraphPane.Legend.IsVisible = false;
      zed.GraphPane.Title.Text = "";
      zed.GraphPane.XAxis.Title.Text = "";
      zed.GraphPane.YAxis.Title.Text = "";
      InitVarTypes();
    }

    private void cbxWaveType_SelectedIndexChanged(object sender, EventArgs e) {
      // selectedWave is updated only after ResetDefaults, so the value-change redraws triggered by
      // the resets still use the previous wave type with newCurve false. Because newCurve is
      // false, no file prompt is shown during those redraws.
      if ((int)selectedWave != cbxWaveType.SelectedIndex) {
        ResetDefaults();
      }
      selectedWave = (WaveType)cbxWaveType.SelectedIndex;
      UpdateWave();
    }

    void control_ValueChanged(object sender, EventArgs e) {
      // Caps phase at one period. Lowering Maximum below the current phase makes the NumericUpDown
      // clamp its value, which raises ValueChanged again.
      nudWavePhase.Maximum = nudWavePeriod.Value;
      UpdateWave(false);
      saved = false;
    }

    private void btnClose_Click(object sender, EventArgs e) {
      this.Close();
    }

    void btnSave_Click(object sender, EventArgs e) {
      SaveCurve();
    }

    /// <summary>
    /// Answering No cancels the close. The prompt appears whenever saved is false, including when
    /// nothing was ever edited.
    /// </summary>
    void CreateStimulus_FormClosing(object sender, FormClosingEventArgs e) {
      if (!saved) {
        DialogResult res = MessageBox.Show(T.Get("%STIMULUS.CURVENOTSAVED%", "Curve not saved"), T.Get("%STIMULUS.EXITWITHOUTSAVE%", "Exit without save?"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if (res == DialogResult.No) {
          e.Cancel = true;
        }
      }
    }

    void cbxVarTypes_SelectedIndexChanged(object sender, EventArgs e) {
      // Ranges per type: Integer allows -32768 to 32767, Analog allows -3276 to 3276, and Digital
      // pins Min to 0 and Max to 1. A value outside the new range is clamped by the control
      // itself.
      varType = (VariableType)cbxVarType.SelectedIndex;
      switch (varType) {
        case VariableType.Integer:
          this.decimals = 0;
          nudWaveMin.Minimum = -32768;
          nudWaveMin.Maximum = 32767;
          nudWaveMax.Minimum = -32768;
          nudWaveMax.Maximum = 32767;
          break;
        case VariableType.Analog:
          this.decimals = 1;
          nudWaveMin.Minimum = -3276;
          nudWaveMin.Maximum = 3276;
          nudWaveMax.Minimum = -3276;
          nudWaveMax.Maximum = 3276;
          break;
        case VariableType.Digital:
          nudWaveMin.Minimum = 0;
          nudWaveMin.Maximum = 0;
          nudWaveMax.Minimum = 1;
          nudWaveMax.Maximum = 1;
          this.decimals = 0;
          break;
      }
      // The step is one unit of the last decimal place: decimals 1 gives 0.1, decimals 0 gives 1.
      // If varType were outside the switch cases, the previous decimals would be kept.
      decimal D = (decimal)(1 / Math.Pow(10, decimals));
      nudWaveMax.DecimalPlaces = decimals;
      nudWaveMax.Increment = D;
      nudWaveMin.DecimalPlaces = decimals;
      nudWaveMin.Increment = D;
      nudWavePhase.DecimalPlaces = decimals;
      nudWavePhase.Increment = D;
      UpdateWave(false);
    }

    private void CreateStimulus_HelpRequested(object sender, HelpEventArgs hlpevent) {
      HelpContainingForm frm = new HelpContainingForm();
      frm.UrlString = Path.Combine(helpPath, "CreateStimulus.html");
      frm.Show();
    }

    private void InitLang() {
      this.Text = T.Get("%STIMULUS.CREATE%", "Create");
      chkPeriodic.Text = T.Get("%STIMULUS.PERIODIC%", "Periodic");
      lblWaveMax.Text = T.Get("%STIMULUS.WAVEMAX%", "Max");
      lblWaveMin.Text = T.Get("%STIMULUS.WAVEMIN%", "Min");
      lblWavePeriod.Text = T.Get("%STIMULUS.WAVEPERIOD%", "Period");
      lblWavePhase.Text = T.Get("%STIMULUS.WAVEPHASE%", "Phase");
      lblWaveType.Text = T.Get("%STIMULUS.WAVETYPE%", "Wave Type");
      lblVarType.Text = T.Get("%STIMULUS.VARTYPE%", "Variable Type");
      lblSampleRate.Text = T.Get("%STIMULUS.SAMPLERATE%", "Sample Rate");
      btnClose.Text = T.Get("%STIMULUS.BTNCLOSE%", "Close");
      btnSave.Text = T.Get("%STIMULUS.BTNSAVE%", "Save");
    }

    private void InitWaveTypes() {
      this.cbxWaveType.Items.Add(T.Get("%STIMULUS.SINUSOIDAL%", "Sinusoidal wave"));
      this.cbxWaveType.Items.Add(T.Get("%STIMULUS.SQUARE%", "Square wave"));
      this.cbxWaveType.Items.Add(T.Get("%STIMULUS.SAWTOOTH%", "Sawtooth wave"));
      this.cbxWaveType.Items.Add(T.Get("%STIMULUS.CUSTOM%", "Custom wave (.xls)"));
      this.cbxWaveType.Items.Add(T.Get("%STIMULUS.FROMLOG%", "From log wave (.csv)"));
      // Changing SelectedIndex from -1 to 0 raises SelectedIndexChanged, which draws the first
      // curve. selectedWave already defaults to Sin, so ResetDefaults is not called here.
      this.cbxWaveType.SelectedIndex = 0;
    }

    private void InitVarTypes() {
      cbxVarType.Items.Clear();
      cbxVarType.Items.Add(T.Get("%STIMULUS.INT0DEC%", "Integer (0 decimals)"));
      cbxVarType.Items.Add(T.Get("%STIMULUS.ANA1DEC%", "Analog (1 decimals)"));
      cbxVarType.Items.Add(T.Get("%STIMULUS.DIG%", "Digital (only 0/1 allow)"));
      cbxVarType.SelectedIndex = 0;
    }

    /// <summary>
    /// Each assignment raises ValueChanged, so every line here triggers its own redraw and clears
    /// saved.
    /// </summary>
    private void ResetDefaults() {
      FailSafeAssign(nudWaveMax, 50);
      FailSafeAssign(nudWaveMin, -50);
      FailSafeAssign(nudWavePeriod, 100);
      FailSafeAssign(nudWavePhase, 0);
      FailSafeAssign(nudSampleRate, 1);
      chkPeriodic.Checked = false;
    }

    private void UpdateWave() {
      UpdateWave(true);
    }

    /// <summary>
    /// newCurve is true only when the wave type itself changed. Only then do the file-based types
    /// ask for a file, so parameter tweaks redraw the existing data without prompting. success
    /// marks that a wave was built or loaded and decides which way values are copied between the
    /// controls and the wave.
    /// </summary>
    private void UpdateWave(bool newCurve) {
      if (disableUpdate) { return; }
      Boolean success = false;
      switch (selectedWave) {
        case WaveType.Sin:
          wave = new WaveSin();
          panControl.Enabled = true;
          chkPeriodic.Enabled = true;
          success = true;
          break;
        case WaveType.Square:
          wave = new WaveSquare();
          panControl.Enabled = true;
          chkPeriodic.Enabled = true;
          success = true;
          break;
        case WaveType.SawTooth:
          wave = new WaveSawTooth();
          panControl.Enabled = true;
          chkPeriodic.Enabled = true;
          success = true;
          break;
        case WaveType.Custom:
          // A Custom wave loaded earlier is reused, so a redraw with newCurve false keeps its
          // data.
          if (wave == null || (!(wave is WaveCustomXLS))) {
            wave = new WaveCustomXLS();
          }
          panControl.Enabled = false;
          chkPeriodic.Enabled = false;
          if (newCurve) {
            ((WaveCustomXLS)wave).Filename = Util.ChooseFile(false, T.Get("%STIMULUS.SELECTXLSFILE%", "Open custom Stimulus file"), "xls", true);
            if (((WaveCustomXLS)wave).Filename != "") {
              try {
                if (((WaveCustomXLS)wave).LoadFile()) {
                  success = true;
                } else {
                  MessageBox.Show(T.Get("%STIMULUS.MSGEXCELNOTVALID%", "This Excel file is not a valid stimulus template"), T.Get("%STIMULUS.EXCELNOTVALID%", "Invalid stimulus template"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
              } catch (Exception) {
                MessageBox.Show(T.Get("%STIMULUS.MSGEXCELNOTFOUND%", "Excel not installed or not working"), T.Get("%STIMULUS.EXCELNOTFOUND%", "Fail using Excel"), MessageBoxButtons.OK, MessageBoxIcon.Error);
              }
            }
          }
          break;
        case WaveType.FromLog:
          if (wave == null || (!(wave is WaveFromLog))) {
            wave = new WaveFromLog();
          }
          panControl.Enabled = false;
          chkPeriodic.Enabled = false;
          String myVar = "";
          if (newCurve) {
            ((WaveFromLog)wave).Filename = Util.ChooseFile(false, T.Get("%STIMULUS.SELECTCSVFILE%", "Open Log file"), "csv", true);
            if (((WaveFromLog)wave).Filename != "") {
              try {
                if (!((WaveFromLog)wave).LoadFile()) {
                  MessageBox.Show(T.Get("%STIMULUS.MSGLOGINVALID%", "This Log file is not valid"), T.Get("%STIMULUS.LOGINVALID%", "Invalid log file"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                  // This break leaves the switch, not the method. The existing wave is still
                  // plotted below, with success false.
                  break;
                }
              } catch (Exception) {
                MessageBox.Show(T.Get("%STIMULUS.MSGLOGINVALID%", "This Log file is not valid"), T.Get("%STIMULUS.LOGINVALID%", "Invalid log file"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                break;
              }
              // A log can hold several variables. The user picks one, and success is set only if
              // SetVariable accepts it. Cancelling the picker leaves success false.
              SimpleCombo frm = new SimpleCombo();
              frm.Options = ((WaveFromLog)wave).GetListOfVariables();
              frm.Question = T.Get("%STIMULUS.SELECTVARTOGETVALUES%", "Select variable to get vales from");
              frm.StartPosition = FormStartPosition.CenterParent;
              if (frm.ShowDialog(this) == DialogResult.OK) {
                myVar = frm.SelectedItem;
                if (((WaveFromLog)wave).SetVariable(myVar)) {
                  success = true;
                }
              }
            }
          }
          break;
      }
      wave.Decimals = decimals;
      // Control values are pushed into the wave only for generated types. File-based waves keep
      // the values they loaded.
      if (success && selectedWave != WaveType.Custom && selectedWave != WaveType.FromLog) {
        wave.Max = (double)nudWaveMax.Value;
        wave.Min = (double)nudWaveMin.Value;
        wave.Period = (int)nudWavePeriod.Value;
        wave.Periodic = chkPeriodic.Checked;
        wave.Phase = (double)nudWavePhase.Value;
      }

      ZedGraph.GraphPane graphPane = zed.GraphPane;
      // The single curve is created once and its points are replaced on each update, so
      // CurveList[0] is always the plotted wave.
      if (graphPane.CurveList.Count == 0) {
        var lineYWav = graphPane.AddCurve(cbxWaveType.Text, new ZedGraph.PointPairList(), System.Drawing.Color.Blue, ZedGraph.SymbolType.Default);
        lineYWav.Line.IsAntiAlias = true;
      }
      double[] wav = wave.Build();
      // For Digital, Build's output is passed through ResampleDigital before plotting.
      if (varType == VariableType.Digital) {
        wav = wave.ResampleDigital(wav);
      }
      // The X axis is the sample index times the sample rate. For example, rate 2 with 5 samples
      // gives 0, 2, 4, 6, 8. File-based waves use their own SampleRate; generated ones use the
      // control.
      double[] x = new double[wav.Length];
      for (int i = 0; i < wav.Length; i++) {
        if (selectedWave == WaveType.Custom || selectedWave == WaveType.FromLog) {
          x[i] = Convert.ToDouble(i * wave.SampleRate);
        } else {
          x[i] = Convert.ToDouble(i * nudSampleRate.Value);
        }
      }
      graphPane.CurveList[0].Points = new ZedGraph.PointPairList(x, wav);

      if (success) {
        if (selectedWave == WaveType.Custom || selectedWave == WaveType.FromLog) {
          // Mirrors the loaded wave's values into the controls. disableUpdate stops each write,
          // and the var-type change it can cause, from rebuilding the curve.
          disableUpdate = true;
          FailSafeAssign(nudWaveMax, wave.Max);
          FailSafeAssign(nudWaveMin, wave.Min);
          FailSafeAssign(nudWavePeriod, wave.Period);
          FailSafeAssign(nudWavePhase, wave.Phase);
          FailSafeAssign(nudSampleRate, wave.SampleRate);
          // Selects the var-type entry whose index equals wave.Decimals. This is skipped when
          // Digital is chosen and Decimals is 0, so Digital is not switched to Integer.
          if (!(varType == VariableType.Digital && wave.Decimals == 0)) { cbxVarType.SelectedIndex = wave.Decimals; }
          chkPeriodic.Checked = wave.Periodic;
          disableUpdate = false;
        }
      }
      zed.AxisChange();
      zed.Invalidate();
    }

    /// <summary>
    /// Clamps into the control's range instead of letting the assignment throw. For example, 5000
    /// on an Analog Max control becomes 3276.
    /// </summary>
    void FailSafeAssign(NumericUpDown nud, double val) {
      if (val > (double)nud.Maximum) {
        nud.Value = nud.Maximum;
        return;
      }
      if (val < (double)nud.Minimum) {
        nud.Value = nud.Minimum;
        return;
      }
      nud.Value = (decimal)val;
    }

    private void SaveCurve() {
      Util.LogIt(Util.LogLevel.Debug1, "CreateStimulus.SaveCurve");
      String file = Util.ChooseFile(true, T.Get("%STIMULUS.SAVECSVFILE%", "Save stimulus file"), "stm", false);
      // The cast to int drops any fraction of the control value. The generated waves get their
      // sample rate only at this point.
      wave.SampleRate = (int)nudSampleRate.Value;
      // varType.ToString() writes the enum name, for example "Analog".
      saved = wave.ExportFile(file, "ST0", "", varType.ToString());
    }

    /// <summary>
    /// Builds and lays out the controls. All five numeric controls and the Periodic checkbox share
    /// control_ValueChanged. Most starred placeholder texts are replaced by InitLang at load.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.cbxWaveType = new System.Windows.Forms.ComboBox();
      this.lblWaveType = new System.Windows.Forms.Label();
      this.nudWavePeriod = new System.Windows.Forms.NumericUpDown();
      this.lblWavePeriod = new System.Windows.Forms.Label();
      this.lblWaveMax = new System.Windows.Forms.Label();
      this.nudWaveMax = new System.Windows.Forms.NumericUpDown();
      this.lblWaveMin = new System.Windows.Forms.Label();
      this.nudWaveMin = new System.Windows.Forms.NumericUpDown();
      this.lblWavePhase = new System.Windows.Forms.Label();
      this.nudWavePhase = new System.Windows.Forms.NumericUpDown();
      this.chkPeriodic = new System.Windows.Forms.CheckBox();
      this.zed = new ZedGraph.ZedGraphControl();
      this.panMain = new System.Windows.Forms.Panel();
      this.lblVarType = new System.Windows.Forms.Label();
      this.panControl = new System.Windows.Forms.Panel();
      this.nudSampleRate = new System.Windows.Forms.NumericUpDown();
      this.lblSampleRate = new System.Windows.Forms.Label();
      this.btnSave = new System.Windows.Forms.Button();
      this.cbxVarType = new System.Windows.Forms.ComboBox();
      this.btnClose = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.nudWavePeriod)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudWaveMax)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudWaveMin)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudWavePhase)).BeginInit();
      this.panMain.SuspendLayout();
      this.panControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudSampleRate)).BeginInit();
      this.SuspendLayout();
      // 
      // cbxWaveType
      // 
      this.cbxWaveType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxWaveType.FormattingEnabled = true;
      this.cbxWaveType.Location = new System.Drawing.Point(119, 11);
      this.cbxWaveType.Name = "cbxWaveType";
      this.cbxWaveType.Size = new System.Drawing.Size(303, 21);
      this.cbxWaveType.TabIndex = 0;
      this.cbxWaveType.SelectedIndexChanged += new System.EventHandler(this.cbxWaveType_SelectedIndexChanged);
      // 
      // lblWaveType
      // 
      this.lblWaveType.Location = new System.Drawing.Point(13, 11);
      this.lblWaveType.Name = "lblWaveType";
      this.lblWaveType.Size = new System.Drawing.Size(100, 21);
      this.lblWaveType.TabIndex = 1;
      this.lblWaveType.Text = "*Wave type";
      this.lblWaveType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // nudWavePeriod
      // 
      this.nudWavePeriod.Location = new System.Drawing.Point(299, 2);
      this.nudWavePeriod.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
      this.nudWavePeriod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudWavePeriod.Name = "nudWavePeriod";
      this.nudWavePeriod.Size = new System.Drawing.Size(80, 20);
      this.nudWavePeriod.TabIndex = 2;
      this.nudWavePeriod.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
      this.nudWavePeriod.ValueChanged += new System.EventHandler(this.control_ValueChanged);
      // 
      // lblWavePeriod
      // 
      this.lblWavePeriod.Location = new System.Drawing.Point(182, 2);
      this.lblWavePeriod.Name = "lblWavePeriod";
      this.lblWavePeriod.Size = new System.Drawing.Size(111, 20);
      this.lblWavePeriod.TabIndex = 3;
      this.lblWavePeriod.Text = "*Period";
      this.lblWavePeriod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lblWaveMax
      // 
      this.lblWaveMax.Location = new System.Drawing.Point(3, 0);
      this.lblWaveMax.Name = "lblWaveMax";
      this.lblWaveMax.Size = new System.Drawing.Size(83, 20);
      this.lblWaveMax.TabIndex = 5;
      this.lblWaveMax.Text = "*Max value";
      this.lblWaveMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // nudWaveMax
      // 
      this.nudWaveMax.Location = new System.Drawing.Point(92, 2);
      this.nudWaveMax.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
      this.nudWaveMax.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
      this.nudWaveMax.Name = "nudWaveMax";
      this.nudWaveMax.Size = new System.Drawing.Size(81, 20);
      this.nudWaveMax.TabIndex = 4;
      this.nudWaveMax.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
      this.nudWaveMax.ValueChanged += new System.EventHandler(this.control_ValueChanged);
      // 
      // lblWaveMin
      // 
      this.lblWaveMin.Location = new System.Drawing.Point(2, 28);
      this.lblWaveMin.Name = "lblWaveMin";
      this.lblWaveMin.Size = new System.Drawing.Size(84, 20);
      this.lblWaveMin.TabIndex = 7;
      this.lblWaveMin.Text = "*Min value";
      this.lblWaveMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // nudWaveMin
      // 
      this.nudWaveMin.Location = new System.Drawing.Point(92, 28);
      this.nudWaveMin.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
      this.nudWaveMin.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
      this.nudWaveMin.Name = "nudWaveMin";
      this.nudWaveMin.Size = new System.Drawing.Size(81, 20);
      this.nudWaveMin.TabIndex = 6;
      this.nudWaveMin.Value = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
      this.nudWaveMin.ValueChanged += new System.EventHandler(this.control_ValueChanged);
      // 
      // lblWavePhase
      // 
      this.lblWavePhase.Location = new System.Drawing.Point(185, 54);
      this.lblWavePhase.Name = "lblWavePhase";
      this.lblWavePhase.Size = new System.Drawing.Size(108, 20);
      this.lblWavePhase.TabIndex = 9;
      this.lblWavePhase.Text = "*Phase";
      this.lblWavePhase.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // nudWavePhase
      // 
      this.nudWavePhase.Location = new System.Drawing.Point(299, 54);
      this.nudWavePhase.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
      this.nudWavePhase.Name = "nudWavePhase";
      this.nudWavePhase.Size = new System.Drawing.Size(80, 20);
      this.nudWavePhase.TabIndex = 8;
      this.nudWavePhase.ValueChanged += new System.EventHandler(this.control_ValueChanged);
      // 
      // chkPeriodic
      // 
      this.chkPeriodic.AutoSize = true;
      this.chkPeriodic.Location = new System.Drawing.Point(39, 57);
      this.chkPeriodic.Name = "chkPeriodic";
      this.chkPeriodic.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.chkPeriodic.Size = new System.Drawing.Size(68, 17);
      this.chkPeriodic.TabIndex = 15;
      this.chkPeriodic.Text = "*Periodic";
      this.chkPeriodic.UseVisualStyleBackColor = true;
      this.chkPeriodic.CheckedChanged += new System.EventHandler(this.control_ValueChanged);
      // 
      // zed
      // 
      this.zed.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.zed.Location = new System.Drawing.Point(34, 44);
      this.zed.Name = "zed";
      this.zed.ScrollMaxX = 0;
      this.zed.ScrollMaxY = 0;
      this.zed.ScrollMaxY2 = 0;
      this.zed.ScrollMinX = 0;
      this.zed.ScrollMinY = 0;
      this.zed.ScrollMinY2 = 0;
      this.zed.Size = new System.Drawing.Size(790, 350);
      this.zed.TabIndex = 10;
      // 
      // panMain
      // 
      this.panMain.Controls.Add(this.lblVarType);
      this.panMain.Controls.Add(this.panControl);
      this.panMain.Controls.Add(this.btnSave);
      this.panMain.Controls.Add(this.cbxVarType);
      this.panMain.Controls.Add(this.btnClose);
      this.panMain.Controls.Add(this.zed);
      this.panMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panMain.Location = new System.Drawing.Point(0, 0);
      this.panMain.Name = "panMain";
      this.panMain.Size = new System.Drawing.Size(836, 483);
      this.panMain.TabIndex = 16;
      // 
      // lblVarType
      // 
      this.lblVarType.Location = new System.Drawing.Point(502, 11);
      this.lblVarType.Name = "lblVarType";
      this.lblVarType.Size = new System.Drawing.Size(161, 21);
      this.lblVarType.TabIndex = 21;
      this.lblVarType.Text = "*Variable Type";
      this.lblVarType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // panControl
      // 
      this.panControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.panControl.Controls.Add(this.lblWavePeriod);
      this.panControl.Controls.Add(this.nudSampleRate);
      this.panControl.Controls.Add(this.nudWavePhase);
      this.panControl.Controls.Add(this.lblSampleRate);
      this.panControl.Controls.Add(this.chkPeriodic);
      this.panControl.Controls.Add(this.lblWavePhase);
      this.panControl.Controls.Add(this.lblWaveMin);
      this.panControl.Controls.Add(this.nudWaveMin);
      this.panControl.Controls.Add(this.lblWaveMax);
      this.panControl.Controls.Add(this.nudWaveMax);
      this.panControl.Controls.Add(this.nudWavePeriod);
      this.panControl.Location = new System.Drawing.Point(34, 400);
      this.panControl.Name = "panControl";
      this.panControl.Size = new System.Drawing.Size(388, 80);
      this.panControl.TabIndex = 20;
      // 
      // nudSampleRate
      // 
      this.nudSampleRate.Location = new System.Drawing.Point(299, 28);
      this.nudSampleRate.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
      this.nudSampleRate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudSampleRate.Name = "nudSampleRate";
      this.nudSampleRate.Size = new System.Drawing.Size(80, 20);
      this.nudSampleRate.TabIndex = 18;
      this.nudSampleRate.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudSampleRate.ValueChanged += new System.EventHandler(this.control_ValueChanged);
      // 
      // lblSampleRate
      // 
      this.lblSampleRate.Location = new System.Drawing.Point(179, 28);
      this.lblSampleRate.Name = "lblSampleRate";
      this.lblSampleRate.Size = new System.Drawing.Size(114, 20);
      this.lblSampleRate.TabIndex = 19;
      this.lblSampleRate.Text = "*Sample Rate (s)";
      this.lblSampleRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // btnSave
      // 
      this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnSave.Location = new System.Drawing.Point(749, 404);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(75, 35);
      this.btnSave.TabIndex = 17;
      this.btnSave.Text = "*Save...";
      this.btnSave.UseVisualStyleBackColor = true;
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // cbxVarType
      // 
      this.cbxVarType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxVarType.FormattingEnabled = true;
      this.cbxVarType.Location = new System.Drawing.Point(669, 12);
      this.cbxVarType.Name = "cbxVarType";
      this.cbxVarType.Size = new System.Drawing.Size(155, 21);
      this.cbxVarType.TabIndex = 20;
      this.cbxVarType.SelectedIndexChanged += new System.EventHandler(this.cbxVarTypes_SelectedIndexChanged);
      // 
      // btnClose
      // 
      this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnClose.Location = new System.Drawing.Point(749, 445);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(75, 35);
      this.btnClose.TabIndex = 16;
      this.btnClose.Text = "*Close";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // CreateStimulus
      // 
      this.AcceptButton = this.btnSave;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnClose;
      this.ClientSize = new System.Drawing.Size(836, 483);
      this.Controls.Add(this.lblWaveType);
      this.Controls.Add(this.cbxWaveType);
      this.Controls.Add(this.panMain);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.KeyPreview = true;
      this.MinimumSize = new System.Drawing.Size(780, 250);
      this.Name = "CreateStimulus";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "*Create Stimulus";
      this.Load += new System.EventHandler(this.CreateStimulus_Load);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CreateStimulus_FormClosing);
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.CreateStimulus_HelpRequested);
      ((System.ComponentModel.ISupportInitialize)(this.nudWavePeriod)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudWaveMax)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudWaveMin)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudWavePhase)).EndInit();
      this.panMain.ResumeLayout(false);
      this.panControl.ResumeLayout(false);
      this.panControl.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudSampleRate)).EndInit();
      this.ResumeLayout(false);

    }

    #region Windows Designer Generated Code

    /// <summary>
    /// Detaches every handler wired in InitializeComponent. Removing a new delegate works because
    /// delegates compare equal by target and method. It then disposes the component container.
    /// </summary>
    protected override void Dispose(bool disposing) {
      cbxWaveType.SelectedIndexChanged -= new System.EventHandler(this.cbxWaveType_SelectedIndexChanged);
      nudWavePeriod.ValueChanged -= new System.EventHandler(this.control_ValueChanged);
      nudWaveMax.ValueChanged -= new System.EventHandler(this.control_ValueChanged);
      nudWaveMin.ValueChanged -= new System.EventHandler(this.control_ValueChanged);
      nudWavePhase.ValueChanged -= new System.EventHandler(this.control_ValueChanged);
      chkPeriodic.CheckedChanged -= new System.EventHandler(this.control_ValueChanged);
      nudSampleRate.ValueChanged -= new System.EventHandler(this.control_ValueChanged);
      btnSave.Click -= new EventHandler(btnSave_Click);
      cbxVarType.SelectedIndexChanged -= new System.EventHandler(this.cbxVarTypes_SelectedIndexChanged);
      this.btnClose.Click -= new System.EventHandler(this.btnClose_Click);
      this.Load -= new EventHandler(CreateStimulus_Load);
      this.FormClosing -= new FormClosingEventHandler(CreateStimulus_FormClosing);
      this.HelpRequested -= new HelpEventHandler(CreateStimulus_HelpRequested);
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    System.Windows.Forms.ComboBox cbxWaveType;
    System.Windows.Forms.Label lblWaveType;
    System.Windows.Forms.NumericUpDown nudWavePeriod;
    System.Windows.Forms.Label lblWavePeriod;
    System.Windows.Forms.Label lblWaveMax;
    System.Windows.Forms.NumericUpDown nudWaveMax;
    System.Windows.Forms.Label lblWaveMin;
    System.Windows.Forms.NumericUpDown nudWaveMin;
    System.Windows.Forms.Label lblWavePhase;
    System.Windows.Forms.NumericUpDown nudWavePhase;
    System.Windows.Forms.CheckBox chkPeriodic;

    private System.ComponentModel.IContainer components = null;
    #endregion

    private ZedGraph.ZedGraphControl zed;
    private System.Windows.Forms.Panel panMain;
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.Button btnClose;
    private System.Windows.Forms.NumericUpDown nudSampleRate;
    private System.Windows.Forms.Label lblSampleRate;
    private System.Windows.Forms.Panel panControl;
    private System.Windows.Forms.Label lblVarType;
    private System.Windows.Forms.ComboBox cbxVarType;

  }
}
