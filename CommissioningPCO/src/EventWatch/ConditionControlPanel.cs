/*
 * Keeps a name-keyed dictionary of conditions, shows its keys in a drop-down, and tracks the
 * chosen one as SelectedCondition. The New, Modify and Delete buttons change that dictionary,
 * rebuild the list through UpdateList, and only then raise the matching event, so handlers see the
 * refreshed state. Enabling goes through SetEnable, whether from the Enable property or the
 * button, and every call raises OnEnableDisable. Plugin must be assigned before Load and before
 * any create or modify, because those paths read its Images and VarManager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommissioningCommon;
using LogicPCO;

namespace CommissioningPCO.EventWatch {
    public partial class ConditionControlPanel : UserControl {
        /// <summary>
        /// Each handler receives the condition affected. For delete, that condition has already
        /// been removed from ConditionList.
        /// </summary>
        public delegate void OnConditionActionDelegate(ICondition condition);
        public event OnConditionActionDelegate OnConditionSelected;
        public event OnConditionActionDelegate OnConditionCreate; 
        public event OnConditionActionDelegate OnConditionModify; 
        public event OnConditionActionDelegate OnConditionDelete;
     

        /// <summary>
        /// Raised after the controls have been switched, on every SetEnable call, even when the
        /// value did not change.
        /// </summary>
        public delegate void OnEnableDisableDelegate();
        public event OnEnableDisableDelegate OnEnableDisable;

        /// <summary>
        /// Write-only. It supplies the variable manager for new conditions and the editor, the
        /// toolbar icons, and the watch status checked on Load.
        /// </summary>
        private OLPlugin plugin;
        public OLPlugin Plugin {
            set { plugin = value; }
        }

        /// <summary>
        /// The setter stores the given dictionary itself, not a copy, so later adds and removes
        /// made here change the caller's dictionary too.
        /// </summary>
        private Dictionary<string, ICondition> conditionList;
        public Dictionary<string, ICondition> ConditionList {
            get { return conditionList; } set { conditionList = value; UpdateList(); }
        }


        /// <summary>
        /// Null whenever the dictionary is empty.
        /// </summary>
        private ICondition selectedCondition;
        public ICondition SelectedCondition {
            get { return selectedCondition; }
        }

        private bool enable;
        public bool Enable {
            get { return enable; } set { enable = value; SetEnable(enable);}
        }



        /// <summary>
        /// The empty dictionary lets UpdateList and the handlers work before any ConditionList is
        /// assigned.
        /// </summary>
        public ConditionControlPanel() {
            Util.LogIt(Util.LogLevel.DEBUG, "ConditionControlPanel Constructor");
            InitializeComponent();
            if (DesignMode) return;
            conditionList = new Dictionary<string, ICondition>();
            InitLang();
        }

        /// <summary>
        /// Replaces the designer's starred placeholder texts with translated strings, falling back
        /// to the English default.
        /// </summary>
        private void InitLang() {
            btnDelete.Text = T.Get("%EVENTWATCH.BTNDELETE%", "Delete");
            btnModify.Text = T.Get("%EVENTWATCH.BTNMODIFY%", "Modify");
            btnNew.Text = T.Get("%EVENTWATCH.BTNNEW%", "New");
            btnEnable.Text = T.Get("%EVENTWATCH.CHKENABLE%", "Enable");
            lblCondition.Text = T.Get("%EVENTWATCH.LBLCONDITION%", "Condition");
        }

        /// <summary>
        /// Rebuilds the items and tries to keep the previous position. For example, index 2 with
        /// only two names left falls back to 0. An index of -1 stays unselected until the check
        /// below, which prefers the name stored in Static.CurrentSelectedConditionName and
        /// otherwise takes the first item.
        /// </summary>
        private void UpdateList() {
            int previousSelectedIndex = cbxCondition.SelectedIndex;
            cbxCondition.Items.Clear();
            foreach (string name in conditionList.Keys) {
                cbxCondition.Items.Add(name);
            }
            if (cbxCondition.Items.Count > 0) {
                if (previousSelectedIndex >= cbxCondition.Items.Count) {
                    cbxCondition.SelectedIndex = 0;
                } else {
                    cbxCondition.SelectedIndex = previousSelectedIndex;    
                }
                btnModify.Enabled = true;
                btnDelete.Enabled = true;
                if (cbxCondition.SelectedIndex < 0) {
                    if (conditionList.ContainsKey(Static.CurrentSelectedConditionName)) {
                       cbxCondition.SelectedItem = Static.CurrentSelectedConditionName;
                    } else {
                       cbxCondition.SelectedIndex = 0;
                    }
                }
                // Reads the selection again here so the label and SelectedCondition match the
                // item, whichever branch chose it.
                lblConditionDetail.Text = conditionList[(string)cbxCondition.SelectedItem].ToString();
                selectedCondition = conditionList[(string)cbxCondition.SelectedItem];
            } else {
                // It must set enabled false if it doesn't have item.
                cbxCondition.Text = "";
                btnModify.Enabled = false;
                btnDelete.Enabled = false;
                lblConditionDetail.Text = "";
                selectedCondition = null;
            }
        }

        /// <summary>
        /// Opens the editor modally on the object passed in and returns true only for OK. No copy
        /// is made, so callers keep using that same object afterwards.
        /// </summary>
        private bool ModifyCondition(ICondition condition) {
            Util.LogIt(Util.LogLevel.DEBUG, "ConditionControlPanel.ModifyCondition Name:{0}", condition.Name);
            ConditionEditor editor = new ConditionEditor();
            editor.Condition = condition;
            editor.Text = condition.Name;
            editor.VarManager = plugin.VarManager;
            editor.StartPosition = FormStartPosition.CenterParent;
            if (editor.ShowDialog() == DialogResult.OK) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Modify and Delete can only turn on when an item is selected. The button caption names
        /// the next action, so it reads Disable while watching is enabled.
        /// </summary>
        private void SetEnable(bool enable) {
            Util.LogIt(Util.LogLevel.DEBUG, "ConditionControlPanel.SetEnable Enalbe:{0}", enable);
            lblCondition.Enabled = enable;
            lblConditionDetail.Enabled = enable;

            if (cbxCondition.SelectedItem != null) {
                btnDelete.Enabled = enable;
                btnModify.Enabled = enable;
            } else {
                btnDelete.Enabled = false;
                btnModify.Enabled = false;
            }
            btnNew.Enabled = enable;
            cbxCondition.Enabled = enable;
            btnEnable.Text = !enable ? 
                             T.Get("%EVENTWATCH.CHKENABLE%", "Enable") : 
                             T.Get("%EVENTWATCH.CHKDISABLE%", "Disable");
            if (OnEnableDisable != null) OnEnableDisable();
        }

        /// <summary>
        /// Remembers the chosen name in shared static state so that a later rebuild can select it
        /// again.
        /// </summary>
        private void cbxCondition_SelectedIndexChanged(object sender, EventArgs e) {
            ICondition condition = conditionList[(string)cbxCondition.SelectedItem];
            selectedCondition = condition;
            lblConditionDetail.Text = condition.ToString();
            Static.CurrentSelectedConditionName = (string)cbxCondition.SelectedItem;

            if (OnConditionSelected != null)
                OnConditionSelected(condition);
        }

        /// <summary>
        /// The dialog rejects an empty name. A duplicate name shows an error and stops. The new
        /// condition is added only if the editor closes with OK, and is discarded otherwise.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e) {
            SimpleTextEditor editor = new SimpleTextEditor();
            editor.Question = T.Get("%EVENTWATCH.FRMQUESTION%", "Insert new condition name");
            editor.EmptyIsInvalid = true;
            editor.StartPosition = FormStartPosition.CenterParent;
            if (editor.ShowDialog() == DialogResult.OK) {
                string name = editor.Value;
                if (conditionList.ContainsKey(name)) {
                    MessageBox.Show(
                        T.Get("%EVENTWATCH.MSGCONDITIONUSED%", "Condition name already used by other condition"),
                        T.Get("%EVENTWATCH.CONDITIONUSED%", "condition already used"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The key comes from condition.Name after editing, not from the typed name.
                Condition condition = new Condition(name, plugin.VarManager);
                if (ModifyCondition(condition)) {
                    conditionList.Add(condition.Name, condition);
                    UpdateList();
                    if (OnConditionCreate != null)
                        OnConditionCreate(condition);
                }
            }
        }

        /// <summary>
        /// The dictionary entry is not replaced. UpdateList only refreshes the label and selection
        /// after the edit.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e) {
            ICondition condition = conditionList[(string) cbxCondition.SelectedItem];
            if (ModifyCondition(condition)) {
                UpdateList();
                if (OnConditionModify != null)
                    OnConditionModify(condition);
            }
        }

        /// <summary>
        /// Deletes without asking. The event fires after the rebuild, so SelectedCondition already
        /// points to the next item or is null.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e) {
            ICondition condition = conditionList[(string) cbxCondition.SelectedItem];
            conditionList.Remove(condition.Name);
            UpdateList();
            if (OnConditionDelete != null)
                OnConditionDelete(condition);
        }

        /// <summary>
        /// Scales each icon to a 16 by 16 thumbnail. If a watch is not Disconnected, the whole
        /// control is disabled, which is separate from the Enable property, so conditions cannot
        /// change while a watch runs.
        /// </summary>
        private void ConditionControlPanel_Load(object sender, EventArgs e) {
            btnNew.Image = plugin.Images[ImageStore.ImageListEnum.NewArrow].
                               GetThumbnailImage(16, 16, null, IntPtr.Zero);
            btnModify.Image = plugin.Images[ImageStore.ImageListEnum.Modify_var].
                                  GetThumbnailImage(16, 16, null, IntPtr.Zero);
            btnDelete.Image = plugin.Images[ImageStore.ImageListEnum.GenericDelete].
                                  GetThumbnailImage(16, 16, null, IntPtr.Zero);

            if (plugin.VarManager.WatchGetStatus() != WatchStatus.Disconnected) {
                Enabled = false;
            }
        }

        /// <summary>
        /// Writes the field directly and then calls SetEnable, which has the same effect as setting
        /// the Enable property.
        /// </summary>
        private void btnEnable_Click(object sender, EventArgs e) {
            enable = !enable;
            SetEnable(enable);
        }
    }
}
