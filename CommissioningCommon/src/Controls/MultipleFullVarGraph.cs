/*
 * Hosts a multi-trace chart (varGraph) with controls to pick variables, list them with live
 * values, and tune scaling, smoothing, time-axis zoom and digital highlighting. Each graphed
 * variable has one small integer key, and that key is used in three places: variableList,
 * graphStoreList and the chart's own traces. Adding and removing must therefore update all three
 * with the same key. Callers set VarManager and VarList and then call Initialize; to restore
 * earlier traces they call Initialize with a store dictionary and then setStores. After that,
 * NewSampleArrived is called once per sample period: it pushes each variable's value into the
 * chart and routes list and label updates through Invoker.MainInvoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;



using File2CFHelper;

using ObjectStore;

namespace CommissioningCommon.Controls
{
    public class MultipleFullVarGraph : UserControl
    {
        /// <summary>
        /// Turns raw values into display strings and resolves names to VariableData; samples,
        /// setStores, add and remove all dereference it.
        /// </summary>
        protected IVarManager varManager;

        /// <summary>
        /// Names offered in the combo box after the placeholder entry; Initialize reads it, so it
        /// must be set first.
        /// </summary>
        private List<string> varList;

        /// <summary>
        /// Key to graphed variable; keys come from GetIndex and match the chart trace and
        /// graphStoreList entry for the same variable.
        /// </summary>
        private Dictionary<int, VariableData> variableList;

        /// <summary>
        /// Per-key saved trace state (name, colour, points, counter); after Initialize(dictionary)
        /// this is the caller's own dictionary, so adds and removes show up there.
        /// </summary>
        private Dictionary<int, GraphTempStore> graphStoreList;

        private readonly object sampleLock = new object();

        private bool initialized;

        private bool testing;

        /// <summary>
        /// Static, so every panel instance shares it and a newly built panel starts with the last
        /// choice made in any panel.
        /// </summary>
        private static bool highLightCheked;

        /// <summary>
        /// Placeholder text of combo entry 0; add and remove compare against it so the placeholder
        /// is never looked up as a variable.
        /// </summary>
        private string notSet = "";

        /// <summary>
        /// Name whose value is mirrored in txtCurrent; set by the combo, by adding, or by removal
        /// selecting the first remaining row.
        /// </summary>
        private string currentVarName = "";

        private IContainer components;
        private MultipleVarGraph varGraph;
        private ComboBox cbxVar;
        private CheckBox chkAutoscale;
        private Label lblCurrent;
        private TextBox txtCurrent;
        private Button btnTest;
        private Button btnReset;
        private TrackBar trkXScale;
        private CheckBox chkSmooth;
        private ListView lstVars;
        private Button btnAdd;
        private Button btnRemove;
        private Label lblXAxisZoom;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private CheckBox chkHighLightDigital;
        private Label lblUnit;

        private delegate void SetCurrentValueDelegate(VariableData var);

        private delegate void SetFrequencyDelegate(int timeSample);

        public MultipleFullVarGraph()
        {
            variableList = new Dictionary<int, VariableData>();
            graphStoreList = new Dictionary<int, GraphTempStore>();

            InitializeComponent();
            chkHighLightDigital.Checked = highLightCheked;

            ResetGraph();
        }

        public void NewSampleArrived(int timeSample)
        {

            // Samples can keep arriving after the panel closes; touching disposed controls would
            // throw.
            if (this.IsDisposed == true)
            {
                return;
            }

            // MainInvoke waits for the UI thread, which may itself wait for sampleLock in
            // AddVariable or RemoveVariable, so the UI is updated only after the lock is released.
            List<VariableData> sampled = new List<VariableData>();
            lock (sampleLock)
            foreach (int variableKey in variableList.Keys)
            {
                VariableData var = variableList[variableKey];
                sampled.Add(var);

                double value = 0;

                // Values are parsed from the display string, so the chart plots converted units; a
                // string that does not parse (e.g. text states) adds no point for that sample.
                string udmValue = varManager.VarToShow(var, true, var.ReadValueG.GetValue(var));

                if (double.TryParse(udmValue, out value))
                {
                    // Highlighting applies only to Digital variables and only while the shared
                    // checkbox flag is on.
                    bool _highlight = highLightCheked && (var.Type == VariableData.VarType.Digital);
                    varGraph.PushValue(variableKey, value, _highlight);
                    varGraph.adjustDigitals(highLightCheked);
                }

                // The counter advances even when parsing failed, so every trace keeps the same
                // time position.
                graphStoreList[variableKey].Counter++;
            }

            foreach (VariableData var in sampled)
            {
                ObjectStore.ui.Invoker.Instance.MainInvoke(new SetCurrentValueDelegate(SetCurrentValue)
                                                           , new object[] { var });

                // Dispatched once per variable; with no variables graphed the unit label is never
                // updated.
                ObjectStore.ui.Invoker.Instance.MainInvoke(new SetFrequencyDelegate(SetTimeSample), new object[] { timeSample });
            }
        }

        private void SetTimeSample(int timeSample)
        {
            // timeSample is the measured interval, so it is rounded to tenths: 2500 shows 2.5, 500
            // shows 0.5, and 998 or 1003 show 1.
            lblUnit.Text = string.Format(T.Get("%COMMON.GRAPH_UNIT%", "N.B. Each graphic's unit is {0} {1}"),
                                       Math.Round(timeSample / 1000.0, 1), T.Get("%COMMON.GRAPH_SECS%", "secs"));
        }

        private void SetCurrentValue(VariableData var)
        {
            string currentValue = varManager.VarToShow(var, true, var.ReadValueG.GetValue(var));

            if (var.Name == currentVarName)
            {
                txtCurrent.Text = currentValue;
            }

            // Rows are keyed by variable name, and SubItems[2] is the third (value) column because
            // SubItems[0] is the item text.
            int index = lstVars.Items.IndexOfKey(var.Name);
            if (index >= 0)
            {
                lstVars.Items[index].SubItems[2].Text = currentValue;
            }
        }

        public IVarManager VarManager
        {
            set
            {
                // A null assignment is ignored and the previous manager is kept.
                if (value == null)
                {
                    return;
                }

                varManager = value;
            }

            get
            {
                return varManager;
            }
        }

        public List<String> VarList
        {
            set
            {
                if (value == null)
                {
                    return;
                }

                varList = value;
            }
            get
            {
                return varList;
            }
        }

        public Dictionary<int, GraphTempStore> GraphStoreList
        {
            get
            {
                return graphStoreList;
            }
        }

        public void enableHighLightDigital()
        {

        }

        public void disableHighLightDigital()
        {

        }

        /// <summary>
        /// Walks the stores already held in graphStoreList and recreates each variable that is not
        /// graphed yet, reusing its saved key, colour, points and counter. Afterwards the last
        /// store's variable is the current one.
        /// </summary>
        public void setStores(Dictionary<int, GraphTempStore> GraphStoreList)
        {
            lock (sampleLock)
            foreach (int i in graphStoreList.Keys)
            {
                GraphTempStore store = graphStoreList[i];
                VariableData var = VarManager.GetVarData(store.VarName);

                if (!variableList.ContainsValue(var))
                {
                    variableList.Add(i, var);
                    varGraph.AddVariable(i, var, store.Color, store.PointList, store.Counter);
                    ListViewItem newVariable = new ListViewItem();
                    newVariable.ForeColor = varGraph.GetColor(i);
                    newVariable.Name = var.Name;
                    newVariable.Text = var.Name;
                    newVariable.UseItemStyleForSubItems = false;
                    newVariable.SubItems.Add(var.Name, varGraph.GetColor(i), Color.White, this.Font);
                    newVariable.SubItems.Add("0", varGraph.GetColor(i), Color.White, this.Font);

                    lstVars.Items.Add(newVariable);
                }

                varGraph.Initialize();
                currentVarName = var.Name;
                if (lstVars.Items.ContainsKey(currentVarName) == true)
                {
                    lstVars.Items[currentVarName].Selected = true;
                }
            }
            varGraph.adjustDigitals(highLightCheked);
        }

        public void Initialize(Dictionary<int, GraphTempStore> GraphStoreList)
        {
            // Keeps a reference, not a copy, so later stores are written into the caller's
            // dictionary.
            graphStoreList = GraphStoreList;
            Initialize();
        }

        public void Initialize()
        {
            notSet = T.Get("%COMMON.GRAPH_SELECTVAR%", "Select Variable");

            cbxVar.Items.Clear();
            cbxVar.Items.Add(notSet);
            // Selecting entry 0 raises SelectedIndexChanged, which sets currentVarName to the
            // placeholder and clears txtCurrent to "-".
            cbxVar.SelectedIndex = 0;

            cbxVar.Items.AddRange(VarList.ToArray());

            InitVarGraph();
            initialized = true;
        }

        private void InitVarGraph()
        {
            varGraph.Initialize();
        }

        private void cbxVar_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selects the matching list row, if the name is graphed; txtCurrent shows "-" until
            // the next sample fills it.
            currentVarName = cbxVar.Text;
            if (lstVars.Items.ContainsKey(currentVarName) == true)
            {
                lstVars.Items[currentVarName].Selected = true;
            }

            txtCurrent.Text = "-";
        }

        private void chkAutoscale_CheckedChanged(object sender, EventArgs e)
        {
            varGraph.AutoScale = chkAutoscale.Checked;
            InitVarGraph();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            List<int> keyList = new List<int>();
            // Keys are copied first because RemoveVariable changes variableList, and changing a
            // Dictionary while enumerating it throws.
            foreach (int varKey in variableList.Keys)
            {
                keyList.Add(varKey);
            }

            foreach (int varKey in keyList)
            {
                RemoveVariable(variableList[varKey]);
            }
            
            ResetGraph();
        }

        private void trkXScale_Scroll(object sender, EventArgs e)
        {
            // The designer limits this to 30–2400 samples shown, out of a chart buffer of 2400.
            varGraph.SamplesShown = trkXScale.Value;
            InitVarGraph();
        }

        private void chkSmooth_CheckedChanged(object sender, EventArgs e)
        {
            varGraph.Smooth = chkSmooth.Checked;
            InitVarGraph();
        }

        private void chkHighLightDigital_CheckedChanged(object sender, EventArgs e)
        {
            highLightCheked = chkHighLightDigital.Checked;
            varGraph.adjustDigitals(highLightCheked);
            InitVarGraph();
        }

        private void FullVarGraph_Load(object sender, EventArgs e)
        {
            InitLang();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The placeholder text is excluded; a name the manager cannot resolve returns null and
            // is ignored.
            if ((cbxVar.SelectedIndex >= 0) && cbxVar.Text != notSet)
            {
                string varName = cbxVar.SelectedItem.ToString();
                VariableData var = varManager.GetVarData(varName);

                if (var != null)
                {
                    AddVariable(var);
                }
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if ((cbxVar.SelectedIndex >= 0) && cbxVar.Text != notSet)
            {
                string varName = cbxVar.SelectedItem.ToString();
                VariableData var = varManager.GetVarData(varName);

                if (var != null)
                {
                    RemoveVariable(var);
                }
            }

            // Once the last variable is gone the chart returns to a fixed 0–100 scale.
            if (variableList.Count == 0)
            {
                ResetGraph();
            }
        }

        private void lstVars_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so SelectedItems holds at most one row.
            cbxVar.SelectedItem = lstVars.SelectedItems[0].Text;
        }

        private void InitLang()
        {
            chkAutoscale.Text = T.Get("%COMMON.GRAPH_AUTOSCALE%", "Autoscale");
            chkSmooth.Text = T.Get("%COMMON.GRAPH_SMOOTH%", "Smooth");
            btnReset.Text = T.Get("%COMMON.GRAPH_RESET%", "Reset");
            lblCurrent.Text = T.Get("%COMMON.GRAPH_CURRENT%", "Current");
            btnAdd.Text = T.Get("%COMMON.GRAPH_ADD%", "Add");
            btnRemove.Text = T.Get("%COMMON.GRAPH_REMOVE%", "Remove");
            lblXAxisZoom.Text = T.Get("%COMMON.GRAPH_XZOOM%", "X Axis zoom factor");
            chkHighLightDigital.Text = T.Get("%COMMON.GRAPH_HIGHLIGHT%", "Highlight digital");
            lblUnit.Text = string.Format(T.Get("%COMMON.GRAPH_UNIT%", "N.B. Ogni unità del grafico corrisponde a {0} {1}"), 
                                    "...", "");
        }

        /// <summary>
        /// Returns the smallest free key, so keys freed by removal are reused; keys {0,1,3} give 2.
        /// </summary>
        private int GetIndex()
        {
            int index = 0;
            while(variableList.ContainsKey(index) == true)
            {
                index++;
            }
            return index;
        }

        private void AddVariable(VariableData var)
        {
            // Duplicates are skipped, so each variable appears once in the chart and in the list.
            lock (sampleLock)
            if (variableList.ContainsValue(var) == false)
            {
                int index = GetIndex();
                variableList.Add(index, var);

                GraphTempStore store = new GraphTempStore(varManager);
                store.VarName = var.Name;

                graphStoreList.Add(index, store);

                // The new trace starts at the chart's largest counter so its samples line up in
                // time with the existing traces.
                double maxCounter = varGraph.getMaxCounter();

                store.Counter = maxCounter;
                varGraph.AddVariable(index, var, store.PointList, maxCounter);
                varGraph.Initialize();

                // The colour is read back from the chart after adding and stored so setStores can
                // restore the same colour later.
                Color color = varGraph.GetColor(index);
                store.Color = color;

                ListViewItem newVariable = new ListViewItem();
                newVariable.ForeColor = color;
                newVariable.Name = var.Name;
                newVariable.Text = var.Name;
                newVariable.UseItemStyleForSubItems = false;
                newVariable.SubItems.Add(var.Name, varGraph.GetColor(index), Color.White, this.Font);
                newVariable.SubItems.Add("0", varGraph.GetColor(index), Color.White, this.Font);

                lstVars.Items.Add(newVariable);

                currentVarName = var.Name;
                if (lstVars.Items.ContainsKey(currentVarName) == true)
                {
                    lstVars.Items[currentVarName].Selected = true;
                }
            }
        }

        private void RemoveVariable(VariableData var)
        {
            lock (sampleLock)
            if (variableList.ContainsValue(var) == true)
            {
                // Linear search for the key holding this variable; the same key is then removed
                // from all three collections.
                int key = -1;
                foreach (int k in variableList.Keys)
                {
                    if (variableList[k] == var)
                    {
                        key = k;
                        break;
                    }
                }
                if (key >= 0)
                {
                    variableList.Remove(key);
                    graphStoreList.Remove(key);
                    lstVars.Items.RemoveByKey(var.Name);

                    varGraph.RemoveVariable(key);

                    varGraph.Initialize();

                    // Keeps a valid selection by moving to the first remaining row and syncing the
                    // combo box to it.
                    if (lstVars.Items.Count > 0)
                    {
                        currentVarName = lstVars.Items[0].Text;
                        lstVars.Items[0].Selected = true;
                        cbxVar.SelectedItem = currentVarName;
                    }
                }
            }
        }

        private void ResetGraph()
        {
            // Turns chart autoscaling off and fixes the scale at 0–100; the Autoscale checkbox is
            // left unchanged.
            varGraph.AutoScale = false;
            varGraph.Initialize(0, 100);
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // Toggled by btnTest, which the designer creates hidden.
            testing = !testing;
            varGraph.Test(testing);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The list's first column has width 0, so each row shows the name
        /// from SubItems[1] and the value from SubItems[2]; the zoom track bar and the chart both
        /// start at 300 samples shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbxVar = new ComboBox();
            this.chkAutoscale = new CheckBox();
            this.lblCurrent = new Label();
            this.txtCurrent = new TextBox();
            this.btnTest = new Button();
            this.btnReset = new Button();
            this.trkXScale = new TrackBar();
            this.chkSmooth = new CheckBox();
            this.lstVars = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.btnAdd = new Button();
            this.btnRemove = new Button();
            this.lblXAxisZoom = new Label();
            this.chkHighLightDigital = new CheckBox();
            this.lblUnit = new Label();
            this.varGraph = new MultipleVarGraph();
            ((ISupportInitialize)(this.trkXScale)).BeginInit();
            this.SuspendLayout();
            // 
            // cbxVar
            // 
            this.cbxVar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cbxVar.FormattingEnabled = true;
            this.cbxVar.Location = new Point(4, 466);
            this.cbxVar.Margin = new Padding(4, 4, 4, 4);
            this.cbxVar.Name = "cbxVar";
            this.cbxVar.Size = new Size(183, 24);
            this.cbxVar.TabIndex = 1;
            this.cbxVar.SelectedIndexChanged += new EventHandler(this.cbxVar_SelectedIndexChanged);
            // 
            // chkAutoscale
            // 
            this.chkAutoscale.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.chkAutoscale.Checked = true;
            this.chkAutoscale.CheckState = CheckState.Checked;
            this.chkAutoscale.Location = new Point(435, 574);
            this.chkAutoscale.Margin = new Padding(4, 4, 4, 4);
            this.chkAutoscale.Name = "chkAutoscale";
            this.chkAutoscale.Size = new Size(164, 21);
            this.chkAutoscale.TabIndex = 3;
            this.chkAutoscale.Text = "*Autoscale";
            this.chkAutoscale.UseVisualStyleBackColor = true;
            this.chkAutoscale.CheckedChanged += new EventHandler(this.chkAutoscale_CheckedChanged);
            // 
            // lblCurrent
            // 
            this.lblCurrent.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblCurrent.Location = new Point(4, 575);
            this.lblCurrent.Margin = new Padding(4, 0, 4, 0);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new Size(83, 16);
            this.lblCurrent.TabIndex = 9;
            this.lblCurrent.Text = "*Current:";
            // 
            // txtCurrent
            // 
            this.txtCurrent.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.txtCurrent.Location = new Point(111, 571);
            this.txtCurrent.Margin = new Padding(4, 4, 4, 4);
            this.txtCurrent.Name = "txtCurrent";
            this.txtCurrent.ReadOnly = true;
            this.txtCurrent.Size = new Size(76, 22);
            this.txtCurrent.TabIndex = 10;
            // 
            // btnTest
            // 
            this.btnTest.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnTest.Location = new Point(801, 471);
            this.btnTest.Margin = new Padding(4, 4, 4, 4);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new Size(33, 21);
            this.btnTest.TabIndex = 13;
            this.btnTest.Text = "T";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Visible = false;
            this.btnTest.Click += new EventHandler(this.btnTest_Click);
            // 
            // btnReset
            // 
            this.btnReset.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnReset.Location = new Point(846, 466);
            this.btnReset.Margin = new Padding(4, 4, 4, 4);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(68, 26);
            this.btnReset.TabIndex = 14;
            this.btnReset.Text = "*Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            // 
            // trkXScale
            // 
            this.trkXScale.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.trkXScale.LargeChange = 50;
            this.trkXScale.Location = new Point(435, 518);
            this.trkXScale.Margin = new Padding(4, 4, 4, 4);
            this.trkXScale.Maximum = 2400;
            this.trkXScale.Minimum = 30;
            this.trkXScale.Name = "trkXScale";
            this.trkXScale.Size = new Size(479, 56);
            this.trkXScale.SmallChange = 10;
            this.trkXScale.TabIndex = 15;
            this.trkXScale.TickFrequency = 100;
            this.trkXScale.TickStyle = TickStyle.Both;
            this.trkXScale.Value = 300;
            this.trkXScale.Scroll += new EventHandler(this.trkXScale_Scroll);
            // 
            // chkSmooth
            // 
            this.chkSmooth.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.chkSmooth.Checked = true;
            this.chkSmooth.CheckState = CheckState.Checked;
            this.chkSmooth.Location = new Point(607, 574);
            this.chkSmooth.Margin = new Padding(4, 4, 4, 4);
            this.chkSmooth.Name = "chkSmooth";
            this.chkSmooth.Size = new Size(133, 21);
            this.chkSmooth.TabIndex = 16;
            this.chkSmooth.Text = "*Smooth";
            this.chkSmooth.UseVisualStyleBackColor = true;
            this.chkSmooth.CheckedChanged += new EventHandler(this.chkSmooth_CheckedChanged);
            // 
            // lstVars
            // 
            this.lstVars.Activation = ItemActivation.OneClick;
            this.lstVars.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lstVars.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2,
                this.columnHeader3});
            this.lstVars.FullRowSelect = true;
            this.lstVars.HeaderStyle = ColumnHeaderStyle.None;
            this.lstVars.Location = new Point(196, 466);
            this.lstVars.Margin = new Padding(4, 4, 4, 4);
            this.lstVars.MultiSelect = false;
            this.lstVars.Name = "lstVars";
            this.lstVars.Size = new Size(229, 133);
            this.lstVars.TabIndex = 17;
            this.lstVars.UseCompatibleStateImageBehavior = false;
            this.lstVars.View = View.Details;
            this.lstVars.Click += new EventHandler(this.lstVars_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 0;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.TextAlign = HorizontalAlignment.Right;
            this.columnHeader3.Width = 50;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnAdd.Location = new Point(4, 502);
            this.btnAdd.Margin = new Padding(4, 4, 4, 4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(91, 26);
            this.btnAdd.TabIndex = 18;
            this.btnAdd.Text = "*Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnRemove.Location = new Point(97, 502);
            this.btnRemove.Margin = new Padding(4, 4, 4, 4);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(91, 26);
            this.btnRemove.TabIndex = 19;
            this.btnRemove.Text = "*Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            // 
            // lblXAxisZoom
            // 
            this.lblXAxisZoom.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblXAxisZoom.Location = new Point(431, 498);
            this.lblXAxisZoom.Margin = new Padding(4, 0, 4, 0);
            this.lblXAxisZoom.Name = "lblXAxisZoom";
            this.lblXAxisZoom.Size = new Size(255, 16);
            this.lblXAxisZoom.TabIndex = 20;
            this.lblXAxisZoom.Text = "*X axis zoom";
            // 
            // chkHighLightDigital
            // 
            this.chkHighLightDigital.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.chkHighLightDigital.Location = new Point(748, 575);
            this.chkHighLightDigital.Margin = new Padding(4, 4, 4, 4);
            this.chkHighLightDigital.Name = "chkHighLightDigital";
            this.chkHighLightDigital.Size = new Size(157, 21);
            this.chkHighLightDigital.TabIndex = 21;
            this.chkHighLightDigital.Text = "*HighLight Digital";
            this.chkHighLightDigital.UseVisualStyleBackColor = true;
            this.chkHighLightDigital.CheckedChanged += new EventHandler(this.chkHighLightDigital_CheckedChanged);
            // 
            // lblUnit
            // 
            this.lblUnit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblUnit.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit.Location = new Point(431, 463);
            this.lblUnit.Margin = new Padding(4, 0, 4, 0);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new Size(333, 25);
            this.lblUnit.TabIndex = 22;
            this.lblUnit.Text = "*N.B. Ogni unità del grafico corrisponde a {0} {1}";
            // 
            // varGraph
            // 
            this.varGraph.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.varGraph.AutoScale = false;
            this.varGraph.Location = new Point(0, 0);
            this.varGraph.Margin = new Padding(5);
            this.varGraph.Name = "varGraph";
            this.varGraph.Samples = 2400;
            this.varGraph.SamplesShown = 300;
            this.varGraph.ScaleMax = 0D;
            this.varGraph.ScaleMin = 0D;
            this.varGraph.Size = new Size(913, 459);
            this.varGraph.Smooth = true;
            this.varGraph.TabIndex = 0;
            this.varGraph.XLabel = "";
            this.varGraph.YLabel = "";
            // 
            // MultipleFullVarGraph
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BorderStyle = BorderStyle.Fixed3D;
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.chkHighLightDigital);
            this.Controls.Add(this.lblXAxisZoom);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lstVars);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.txtCurrent);
            this.Controls.Add(this.lblCurrent);
            this.Controls.Add(this.chkAutoscale);
            this.Controls.Add(this.cbxVar);
            this.Controls.Add(this.varGraph);
            this.Controls.Add(this.trkXScale);
            this.Controls.Add(this.chkSmooth);
            this.Margin = new Padding(7, 6, 7, 6);
            this.MinimumSize = new Size(915, 618);
            this.Name = "MultipleFullVarGraph";
            this.Size = new Size(918, 618);
            this.Load += new EventHandler(this.FullVarGraph_Load);
            ((ISupportInitialize)(this.trkXScale)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
