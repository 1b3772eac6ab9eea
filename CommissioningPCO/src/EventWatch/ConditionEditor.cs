/*
 * Lets the user edit one watch condition in place: the caller sets VarManager and Condition, then
 * shows the form as a dialog. On Load, the labels are localized, the variable and operator lists
 * are filled, and any existing condition is copied into the controls. Picking the first variable
 * refills the second-operand lists with variables of the same type and sets up the constant boxes,
 * and picking an operator enables only the operand controls it uses. OK writes the choices back
 * into the same condition object and returns OK; any other way of closing leaves the result at
 * Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommissioningCommon;

namespace CommissioningPCO.EventWatch
{
    public class ConditionEditor : Form
    {
        #region Designer Fields
        private IContainer components;
        private ComboBox cbxVar1;
        private Label lblVar1;
        private ComboBox cbxOperator;
        private Label lblOperator;
        private Label lblVarConst2a;
        private ComboBox cbxVar2a;
        private Label lblVarConst2b;
        private ComboBox cbxVar2b;
        private RadioButton radVariable;
        private RadioButton radConstant;
        private AltNumericUpDown nudConst2a;
        private NumericUpDown nudConst2b;
        private Button btnOk;
        private Button btnCancel;
        #endregion

        #region Fields
        /// <summary>
        /// The object being edited; OK changes its fields directly instead of building a new
        /// condition.
        /// </summary>
        private ICondition condition;
        private IVarManager varManager;
        /// <summary>
        /// Sorted list in the same order as cbxVar1's items, so cbxVar1.SelectedIndex indexes it
        /// directly.
        /// </summary>
        private List<string> VarNames; 
        private List<string> OpNames; 
        /// <summary>
        /// Ops and OpNames are filled together, so an index in cbxOperator maps to the same index
        /// in Ops.
        /// </summary>
        private List<ConditionOpType> Ops; 
        #endregion

        #region Properties
        public IVarManager VarManager
        {
            get { return varManager; }
            set { varManager = value; }
        }
        public ICondition Condition
        {
            get { return condition; }
            set { condition = value; }
        }
        #endregion

        #region Constructors
        public ConditionEditor()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "ConditionEditor Constructor");
            InitializeComponent();

            VarNames = new List<string>();
            Ops = new List<ConditionOpType>();
            OpNames = new List<string>();

            // Set first so that closing the window any way other than OK reports Cancel.
            DialogResult = DialogResult.Cancel;
            // The widest range is needed because NumericUpDown throws when given a Value outside
            // Minimum..Maximum, and later code assigns variable defaults and stored constants.
            nudConst2a.Minimum = decimal.MinValue;
            nudConst2a.Maximum = decimal.MaxValue;
            nudConst2a.Value = 0;
            nudConst2b.Minimum = decimal.MinValue;
            nudConst2b.Maximum = decimal.MaxValue;
            nudConst2b.Value = 0;
        }
        #endregion

        #region Windows Form Designer generated code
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
            this.cbxVar1 = new ComboBox();
            this.lblVar1 = new Label();
            this.cbxOperator = new ComboBox();
            this.lblOperator = new Label();
            this.lblVarConst2a = new Label();
            this.cbxVar2a = new ComboBox();
            this.lblVarConst2b = new Label();
            this.cbxVar2b = new ComboBox();
            this.radVariable = new RadioButton();
            this.radConstant = new RadioButton();
            this.nudConst2a = new AltNumericUpDown(true, false);
            this.nudConst2b = new NumericUpDown();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            ((ISupportInitialize)(this.nudConst2a)).BeginInit();
            ((ISupportInitialize)(this.nudConst2b)).BeginInit();
            this.SuspendLayout();
            // 
            // cbxVar1
            // 
            this.cbxVar1.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cbxVar1.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbxVar1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxVar1.FormattingEnabled = true;
            this.cbxVar1.Location = new Point(118, 9);
            this.cbxVar1.Name = "cbxVar1";
            this.cbxVar1.Size = new Size(121, 21);
            this.cbxVar1.TabIndex = 0;
            this.cbxVar1.SelectedIndexChanged += new EventHandler(this.cbxVar1_SelectedIndexChanged);
            this.cbxVar1.DropDown += new EventHandler(this.cbx_DropDown);
            // 
            // lblVar1
            // 
            this.lblVar1.Location = new Point(12, 9);
            this.lblVar1.Name = "lblVar1";
            this.lblVar1.Size = new Size(100, 21);
            this.lblVar1.TabIndex = 1;
            this.lblVar1.Text = "*Variable";
            this.lblVar1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cbxOperator
            // 
            this.cbxOperator.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cbxOperator.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbxOperator.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxOperator.FormattingEnabled = true;
            this.cbxOperator.Location = new Point(118, 36);
            this.cbxOperator.Name = "cbxOperator";
            this.cbxOperator.Size = new Size(121, 21);
            this.cbxOperator.TabIndex = 2;
            this.cbxOperator.SelectedIndexChanged += new EventHandler(this.cbxOperator_SelectedIndexChanged);
            this.cbxOperator.DropDown += new EventHandler(this.cbx_DropDown);
            // 
            // lblOperator
            // 
            this.lblOperator.Location = new Point(12, 36);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new Size(100, 21);
            this.lblOperator.TabIndex = 3;
            this.lblOperator.Text = "*Operator";
            this.lblOperator.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblVarConst2a
            // 
            this.lblVarConst2a.Location = new Point(12, 117);
            this.lblVarConst2a.Name = "lblVarConst2a";
            this.lblVarConst2a.Size = new Size(100, 21);
            this.lblVarConst2a.TabIndex = 5;
            this.lblVarConst2a.Text = "*Variable/Constant";
            this.lblVarConst2a.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cbxVar2a
            // 
            this.cbxVar2a.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cbxVar2a.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbxVar2a.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxVar2a.FormattingEnabled = true;
            this.cbxVar2a.Location = new Point(118, 117);
            this.cbxVar2a.Name = "cbxVar2a";
            this.cbxVar2a.Size = new Size(121, 21);
            this.cbxVar2a.TabIndex = 4;
            this.cbxVar2a.DropDown += new EventHandler(this.cbx_DropDown);
            // 
            // lblVarConst2b
            // 
            this.lblVarConst2b.Location = new Point(12, 144);
            this.lblVarConst2b.Name = "lblVarConst2b";
            this.lblVarConst2b.Size = new Size(100, 21);
            this.lblVarConst2b.TabIndex = 7;
            this.lblVarConst2b.Text = "*Variable/Constant";
            this.lblVarConst2b.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cbxVar2b
            // 
            this.cbxVar2b.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cbxVar2b.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbxVar2b.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxVar2b.FormattingEnabled = true;
            this.cbxVar2b.Location = new Point(118, 144);
            this.cbxVar2b.Name = "cbxVar2b";
            this.cbxVar2b.Size = new Size(121, 21);
            this.cbxVar2b.TabIndex = 6;
            this.cbxVar2b.DropDown += new EventHandler(this.cbx_DropDown);
            // 
            // radVariable
            // 
            this.radVariable.Checked = true;
            this.radVariable.Location = new Point(118, 63);
            this.radVariable.Name = "radVariable";
            this.radVariable.Size = new Size(121, 21);
            this.radVariable.TabIndex = 8;
            this.radVariable.TabStop = true;
            this.radVariable.Text = "*Variable";
            this.radVariable.UseVisualStyleBackColor = true;
            this.radVariable.CheckedChanged += new EventHandler(this.rad_CheckedChanged);
            // 
            // radConstant
            // 
            this.radConstant.Location = new Point(118, 90);
            this.radConstant.Name = "radConstant";
            this.radConstant.Size = new Size(121, 21);
            this.radConstant.TabIndex = 9;
            this.radConstant.Text = "*Constant";
            this.radConstant.UseVisualStyleBackColor = true;
            this.radConstant.CheckedChanged += new EventHandler(this.rad_CheckedChanged);
            // 
            // nudConst2a
            // 
            this.nudConst2a.Location = new Point(119, 117);
            this.nudConst2a.Name = "nudConst2a";
            this.nudConst2a.Size = new Size(120, 20);
            this.nudConst2a.TabIndex = 10;
            this.nudConst2a.Visible = false;
            // 
            // nudConst2b
            // 
            this.nudConst2b.Location = new Point(119, 144);
            this.nudConst2b.Name = "nudConst2b";
            this.nudConst2b.Size = new Size(120, 20);
            this.nudConst2b.TabIndex = 11;
            this.nudConst2b.Visible = false;
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(12, 168);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(100, 23);
            this.btnOk.TabIndex = 12;
            this.btnOk.Text = "*Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(139, 168);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "*Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // ConditionEditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(251, 202);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.radConstant);
            this.Controls.Add(this.radVariable);
            this.Controls.Add(this.lblVarConst2b);
            this.Controls.Add(this.cbxVar2b);
            this.Controls.Add(this.lblVarConst2a);
            this.Controls.Add(this.cbxVar2a);
            this.Controls.Add(this.lblOperator);
            this.Controls.Add(this.cbxOperator);
            this.Controls.Add(this.lblVar1);
            this.Controls.Add(this.cbxVar1);
            this.Controls.Add(this.nudConst2a);
            this.Controls.Add(this.nudConst2b);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "ConditionEditor";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "*Condition Editor";
            this.Load += new EventHandler(this.ConditionEditor_Load);
            ((ISupportInitialize)(this.nudConst2a)).EndInit();
            ((ISupportInitialize)(this.nudConst2b)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Form Events
        /// <summary>
        /// The lists must be filled before UpdateCondition, which finds the selections with IndexOf
        /// on them.
        /// </summary>
        private void ConditionEditor_Load(object sender, EventArgs e)
        {
            InitLang();
            InitCombos();
            if (condition != null) UpdateCondition();
        }
        /// <summary>
        /// Both radio buttons share this handler, so one switch runs it twice. Each run shows
        /// either the variable combos or the constant boxes and resets both combos to their first
        /// item.
        /// </summary>
        private void rad_CheckedChanged(object sender, EventArgs e)
        {
            cbxVar2a.Visible = radVariable.Checked;
            cbxVar2b.Visible = radVariable.Checked;
            nudConst2a.Visible = radConstant.Checked;
            nudConst2b.Visible = radConstant.Checked;
            if (cbxVar2a.Items.Count > 0) cbxVar2a.SelectedIndex = 0;
            if (cbxVar2b.Items.Count > 0) cbxVar2b.SelectedIndex = 0;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// Only the fields for the chosen mode are written, except that variable mode sets Const2a
        /// to NaN to mark it; the other fields keep their earlier values.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            condition.VarName1 = cbxVar1.Text;
            if (radVariable.Checked)
            {
                condition.VarName2a = cbxVar2a.Text;
                condition.VarName2b = cbxVar2b.Text;
                condition.Const2a = double.NaN;
            }
            else
            {
                condition.Const2a = (double)nudConst2a.Value;
                condition.Const2b = (double)nudConst2b.Value;
            }
            // Works because Ops holds the operators in the same order as cbxOperator's items.
            condition.Op = Ops[cbxOperator.SelectedIndex];
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// The plain comparisons use only the first second operand. BETWEEN and OUTOF force
        /// constant mode and enable both constant boxes. CHANGED needs no second operand, so
        /// everything is disabled.
        /// </summary>
        private void cbxOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (Ops[cbxOperator.SelectedIndex])
            {
                case ConditionOpType.Disequal:
                case ConditionOpType.Equal:
                case ConditionOpType.Greater:
                case ConditionOpType.Lesser:
                case ConditionOpType.GreaterEqual:
                case ConditionOpType.LesserEqual:
                    radConstant.Enabled = true;
                    radVariable.Enabled = true;
                    cbxVar2a.Enabled = true;
                    cbxVar2b.Enabled = false;
                    nudConst2a.Enabled = true;
                    nudConst2b.Enabled = false;
                    break;
                case ConditionOpType.OutOf:
                case ConditionOpType.Between:
                    radConstant.Enabled = true;
                    radVariable.Enabled = false;
                    // Setting this fires rad_CheckedChanged, which hides the variable combos and
                    // shows the constant boxes.
                    radConstant.Checked = true;
                    cbxVar2a.Enabled = true;
                    cbxVar2b.Enabled = false;
                    nudConst2a.Enabled = true;
                    nudConst2b.Enabled = true;
                    break;
                case ConditionOpType.Changed:
                    radConstant.Enabled = false;
                    radVariable.Enabled = false;
                    cbxVar2a.Enabled = false;
                    cbxVar2b.Enabled = false;
                    nudConst2a.Enabled = false;
                    nudConst2b.Enabled = false;
                    break;
            }
        }
        /// <summary>
        /// Example: for a variable with Decimals 1 and a default of 20.5, both constant boxes show
        /// 20.5 with one decimal place. The second-operand lists are then rebuilt from every
        /// variable of the same Type, sorted. Unlike cbxVar1, array variables are not filtered out
        /// here.
        /// </summary>
        private void cbxVar1_SelectedIndexChanged(object sender, EventArgs e)
        {
            string varName = VarNames[cbxVar1.SelectedIndex];
            var vd = varManager.GetVarData(varName);
            nudConst2a.DecimalPlaces = vd.Decimals;
            nudConst2b.DecimalPlaces = vd.Decimals;
            nudConst2a.Value = (decimal)vd.GetDoubleValue(vd.Default);
            nudConst2b.Value = nudConst2a.Value;
            // Clearing leaves both combos with no selection, so the first item is picked again
            // once they are refilled.
            cbxVar2a.Items.Clear();
            cbxVar2b.Items.Clear();
            List<string> nms = new List<string>();
            foreach (var v in VarManager.GetVariables().Values)
            {
                if (v.Type != vd.Type) continue;
                nms.Add(v.Name);
            }
            nms.Sort();
            cbxVar2a.Items.AddRange(nms.ToArray());
            cbxVar2b.Items.AddRange(nms.ToArray());
            if (cbxVar2a.Items.Count > 0) cbxVar2a.SelectedIndex = 0;
            if (cbxVar2b.Items.Count > 0) cbxVar2b.SelectedIndex = 0;
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// The order matters: selecting cbxVar1 first fires cbxVar1_SelectedIndexChanged, which
        /// fills cbxVar2a and cbxVar2b before their IndexOf lookups run.
        /// </summary>
        private void UpdateCondition()
        {
            // An empty name falls back to the first variable in the sorted list.
            if (condition.VarName1 != "") cbxVar1.SelectedIndex = VarNames.IndexOf(condition.VarName1);
            else cbxVar1.SelectedIndex = 0;
            cbxOperator.SelectedIndex = Ops.IndexOf(condition.Op);
            cbxVar2a.SelectedIndex = cbxVar2a.Items.IndexOf(condition.VarName2a);
            cbxVar2b.SelectedIndex = cbxVar2b.Items.IndexOf(condition.VarName2b);
            // A NaN in Const2a marks a condition in variable mode, and any other value marks
            // constant mode.
            radVariable.Checked = double.IsNaN(condition.Const2a);
            radConstant.Checked = !double.IsNaN(condition.Const2a);
            // NaN is shown as 0 because a NaN double cannot be cast to decimal; that cast throws
            // OverflowException.
            if (double.IsNaN(condition.Const2a)) nudConst2a.Value = 0;
            else nudConst2a.Value = (decimal) condition.Const2a;
            if (double.IsNaN(condition.Const2b)) nudConst2b.Value = 0;
            else nudConst2b.Value = (decimal) condition.Const2b;
        }
        /// <summary>
        /// Replaces the designer's placeholder texts, which start with '*'. The second row's label
        /// reads only Constant, since that row's second value is used by the range operators, which
        /// are constant-only.
        /// </summary>
        private void InitLang()
        {
            lblVar1.Text = T.Get("%STIMULUS.VARIABLE%", "Variable");
            lblOperator.Text = T.Get("%STIMULUS.OPERATOR%", "Operator");
            lblVarConst2a.Text = T.Get("%STIMULUS.VARIABLE%", "Variable") + "/" +
                T.Get("%STIMULUS.CONSTANT%", "Constant");
            lblVarConst2b.Text = T.Get("%STIMULUS.CONSTANT%", "Constant");
            radVariable.Text = T.Get("%STIMULUS.VARIABLE%", "Variable");
            radConstant.Text = T.Get("%STIMULUS.CONSTANT%", "Constant");
            btnOk.Text = T.Get("%STIMULUS.OK%", "Ok");
            btnCancel.Text = T.Get("%STIMULUS.CANCEL%", "Cancel");
        }
        /// <summary>
        /// Array variables are left out. Both lists are sorted before they are added to the combos,
        /// so list index and combo index stay equal.
        /// </summary>
        private void InitCombos()
        {
            foreach (var v in varManager.GetVariables().Values)
            {
                if (v.IsArray()) continue;
                VarNames.Add(v.Name);
            }
            VarNames.Sort();
            // Operators appear in the order Enum.GetValues returns them, which is sorted by their
            // underlying values.
            foreach (var op in GetOpSymbols())
            {
                Ops.Add(op);
                OpNames.Add(GetOpSymbol(op));
            }
            cbxVar1.Items.AddRange(VarNames.ToArray());
            cbxOperator.Items.AddRange(OpNames.ToArray());
        }
        /// <summary>
        /// The comparison operators are shown as symbols, and the range and change operators as
        /// localized words. A value not listed here gets an empty string.
        /// </summary>
        private string GetOpSymbol(ConditionOpType op)
        {
            ConditionOpType e = op;
            switch (e)
            {
                case ConditionOpType.Equal:
                    return "=";
                case ConditionOpType.Disequal:
                    return "<>";
                case ConditionOpType.Lesser:
                    return "<";
                case ConditionOpType.Greater:
                    return ">";
                case ConditionOpType.LesserEqual:
                    return "<=";
                case ConditionOpType.GreaterEqual:
                    return ">=";
                case ConditionOpType.Between:
                    return T.Get("%EVENTWATCH.BETWEEN%", "Between");
                case ConditionOpType.OutOf:
                    return T.Get("%EVENTWATCH.OUTOF%", "Out of");
                case ConditionOpType.Changed:
                    return T.Get("%EVENTWATCH.CHANGED%", "Changed");
            }
            return "";
        }
        private ConditionOpType[] GetOpSymbols()
        {
            return (ConditionOpType[])Enum.GetValues(typeof(ConditionOpType));
        }
        /// <summary>
        /// Shared by all four combos; it works on whichever one raised the event.
        /// </summary>
        private void cbx_DropDown(object sender, EventArgs e)
        {
            Util.AdjustDropDownWidth((ComboBox)sender);
        }
        #endregion
    }
}
