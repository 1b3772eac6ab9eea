/*
 * Binds a list of relay input/output variable names to caller-supplied display and edit controls,
 * using per-variable definitions from a settings object and live values from a variable manager. A
 * caller runs StartFilling with the bit-field variable names, asks GetNrOfControlsToFill how many
 * controls are needed, calls FillControl once per index, then calls StopFilling. The variable list
 * and the fallback definition built in StartFilling are shared state for those calls. Each filled
 * control receives the ApplyOnShowRule and ApplyOnEditRule delegates, which translate values
 * between device and user form using the definition's custom rules. A variable without a
 * definition of its own falls back to the first definition flagged UseBitFieldValues.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using GUIEngine;


namespace CommissioningCommon
{
    public class ReleInOutManager
    {

        /// <summary>
        /// Both rule methods match this signature: they take a variable name and a value and return
        /// the translated value, or the same value when no rule applies.
        /// </summary>
        public delegate int ApplyRule(string varName, int val);

        /// <summary>
        /// FillControl derives this from the definition's VarMode. Any unknown mode becomes
        /// Bit2Bit.
        /// </summary>
        public enum ViewEditMode
        {
            Bit2Bit = 0,
            Bit2Value = 1
        }


        /// <summary>
        /// FillControl sets every property below from the settings definition and the variable
        /// data.
        /// </summary>
        public interface IReleInOutControl
        {
            event CancelEventHandler OnFireClick;
            void SetValue(int val);
            int GetValue();

            string Description { set; get; }
            string[] OptionsDescriptions { set; get; }
            string VarName { set; get; }
            string VisibilityConfiguration { get; set; }
            string PresenceConfiguration { get; set; }
            bool AllowMultipleSelection { set; get; }

            ViewEditMode Mode { set; get; }
            ApplyRule ApplyRuleOnEdit { set; get; }
            ApplyRule ApplyRuleOnShow { set; get; }
        }


        private SettingsManager settings;
        private IVarManager varManager;

        /// <summary>
        /// Set by StartFilling and cleared by StopFilling. While false, GetNrOfControlsToFill
        /// returns -1 and FillControl returns false.
        /// </summary>
        private bool started = false;
        /// <summary>
        /// Ordered variable names; the index passed to FillControl selects from this list.
        /// </summary>
        private List<string> vars;
        private Dictionary<int, IReleInOutControl> listCtrl;
        /// <summary>
        /// Cached once per StartFilling and used only by FillControl. The rule and text methods
        /// scan the settings again on every call.
        /// </summary>
        SettingsManager.Variable bitFieldVarDef = null;
       

        public ReleInOutManager(SettingsManager settings, IVarManager varManager)
        {
            this.settings = settings;
            this.varManager = varManager;
        }

        /// <summary>
        /// Loads the settings from the named file instead of taking an existing SettingsManager.
        /// </summary>
        public ReleInOutManager(string settingsFilename, IVarManager varManager)
        {
            this.settings = new SettingsManager(settingsFilename);
            this.varManager = varManager;
        }

        /// <summary>
        /// Replaces only the settings reference. The variable list and the cached fallback
        /// definition keep their old contents until StartFilling runs again.
        /// </summary>
        public void UseThisSettings(SettingsManager settings)
        {
            this.settings = settings;
        }

        /// <summary>
        /// Always returns true. It rebuilds the variable list and the fallback definition from the
        /// current settings, so it must run before any FillControl call.
        /// </summary>
        public bool StartFilling(string[] bitFieldVars)
        {
            this.started = true;
            this.BuildVarList(bitFieldVars);
            this.listCtrl = new Dictionary<int, IReleInOutControl>();
            this.bitFieldVarDef = this.GetBitFieldVarDef();
            return true;
        }

        /// <summary>
        /// The count includes the names passed to StartFilling plus any names BuildVarList
        /// appended.
        /// </summary>
        public int GetNrOfControlsToFill()
        {
            if (!this.started)
            {
                return -1;
            }
            return this.vars.Count;
        }

        /// <summary>
        /// Returns false only when filling has not started or the index is past the end of the
        /// list. It also returns true when the variable or its definition is missing, and in that
        /// case the control is left untouched.
        /// </summary>
        public bool FillControl(IReleInOutControl ctrl, int index)
        {
            if (!this.started)
            {
                return false;
            }

            if (index >= this.vars.Count)
            {
                return false;
            }

            SettingsManager.Variable VDef;
            string varName = this.vars[index];
            VariableData var = this.varManager.GetVarData(varName);
            // An explicit definition for the name takes priority. Otherwise the cached bit-field
            // fallback is used, and that fallback can be null.
            if (this.settings.InOut.Variables.ContainsKey(varName))
            {
                VDef = this.settings.InOut.Variables[varName];
            }
            else
            {
                VDef = this.bitFieldVarDef;
            }

            if(VDef != null && var != null)
            { 
                ctrl.VarName = var.Name;
                // Flagged definitions take the description from the variable data. Other
                // definitions use their own text.
                if (VDef.UseBitFieldValues)
                {
                    ctrl.Description = var.Description;
                }
                else
                {
                    ctrl.Description = VDef.Description;
                }
                // Each comma-separated entry becomes one option, so "Off,On" yields two options.
                ctrl.OptionsDescriptions = VDef.OptionsDescription.Split(',');
                ctrl.VisibilityConfiguration = VDef.VisibilityBitMapBin;
                VariableData varPresence = this.varManager.GetVarData(VDef.PresenceVarName);
                if (varPresence != null)
                {
                    // The presence value first passes through the show rules with isPresence true.
                    // For Bitfield it is then written as a binary string as long as the visibility
                    // map. For TotalNr, a value of 3 with an 8-character map gives "111" padded to
                    // "00000111".
                    switch (VDef.PresenceType)
                    {
                        case SettingsManager.PresenceTypes.Bitfield:
                            ctrl.PresenceConfiguration = Util.ConvertInt2Bin(this.ApplyOnShowRule(varPresence.Name, varPresence.WriteValue, true), VDef.VisibilityBitMapBin.Length);
                            break;
                        case SettingsManager.PresenceTypes.TotalNr:
                            ctrl.PresenceConfiguration = (new string('1', this.ApplyOnShowRule(varPresence.Name, varPresence.WriteValue, true))).PadLeft(VDef.VisibilityBitMapBin.Length, '0');
                            break;
                    }
                }

                ctrl.AllowMultipleSelection = VDef.AllowMultipleSelection;

                switch (VDef.Mode)
                {
                    case SettingsManager.VarMode.Bit2Bit:
                        ctrl.Mode = ViewEditMode.Bit2Bit;
                        break;
                    case SettingsManager.VarMode.Bit2Value:
                        ctrl.Mode = ViewEditMode.Bit2Value;
                        break;
                    default:
                        ctrl.Mode = ViewEditMode.Bit2Bit;
                        break;
                }
                // The delegates are bound to this manager, so each evaluation uses whatever
                // settings the manager holds at the moment of the call.
                ctrl.ApplyRuleOnEdit = new ApplyRule(this.ApplyOnEditRule);
                ctrl.ApplyRuleOnShow = new ApplyRule(this.ApplyOnShowRule);
            }
            
            return true;
        }

        public bool StopFilling()
        {
            this.started = false;
            return true;
        }



        /// <summary>
        /// Matches the ApplyRule delegate. It treats the value as an ordinary value, so every
        /// OnShow or Both rule is applied.
        /// </summary>
        public int ApplyOnShowRule(string varName, int val)
        {
            return this.ApplyOnShowRule(varName, val, false);
        }

        /// <summary>
        /// Every matching rule reads the original val but writes into ret. A later rule that
        /// targets the same bit, or that matches the same value, therefore overrides an earlier
        /// one. A name without any definition returns val unchanged.
        /// </summary>
        public int ApplyOnShowRule(string varName, int val, bool isPresence)
        {
            int ret = val;
            SettingsManager.Variable VDef = this.GetVarDef(varName);
            if (VDef != null)
            {
                foreach (SettingsManager.Rule rule in VDef.CustomRules)
                {
                    if (rule.ApplyWhen == SettingsManager.Apply.Both || rule.ApplyWhen == SettingsManager.Apply.OnShow)
                    {
                        // When a presence value is evaluated, only rules flagged ApplyOnPresence
                        // take part.
                        if (!isPresence || rule.ApplyOnPresence)
                        {
                            int overOnUser = Convert.ToInt32(rule.OnUser);
                            int overOnDevice = Convert.ToInt32(rule.OnDevice);
                            switch (VDef.Mode)
                            {
                                // Uses Util.GetBit and Util.SetBit to take bit OnDevice of the
                                // incoming value and write it at position OnUser of the result.
                                case SettingsManager.VarMode.Bit2Bit:
                                    int bitOnDevice = Util.GetBit(val, overOnDevice);
                                    ret = Util.SetBit(ret, overOnUser, bitOnDevice);
                                    break;
                                case SettingsManager.VarMode.Bit2Value:
                                    // Bit2Value replaces the whole value only on an exact match
                                    // with OnUser. Otherwise ret keeps its current content.
                                    if (val == overOnUser)
                                    {
                                        ret = overOnDevice;
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            
            return ret;
        }

        /// <summary>
        /// Runs in the opposite direction to ApplyOnShowRule and applies OnEdit and Both rules.
        /// There is no presence filtering here.
        /// </summary>
        public int ApplyOnEditRule(string varName, int val)
        {
            int ret = val;
            SettingsManager.Variable VDef = this.GetVarDef(varName);
            if (VDef != null)
            {
                foreach (SettingsManager.Rule rule in VDef.CustomRules)
                {
                    if (rule.ApplyWhen == SettingsManager.Apply.Both || rule.ApplyWhen == SettingsManager.Apply.OnEdit)
                    {
                        int overOnUser = Convert.ToInt32(rule.OnUser);
                        int overOnDevice = Convert.ToInt32(rule.OnDevice);
                        switch (VDef.Mode)
                        {
                            case SettingsManager.VarMode.Bit2Bit:
                                // Uses Util.GetBit to read bit OnUser of the edited value and
                                // Util.SetBit to write it at position OnDevice.
                                int bitOnUser = Util.GetBit(val, overOnUser);
                                ret = Util.SetBit(ret, overOnDevice, bitOnUser);
                                break;
                            case SettingsManager.VarMode.Bit2Value:
                                // The edited value is compared with 2 raised to OnDevice, so
                                // OnDevice 3 matches only 8. On a match, Util.SetBit(0, OnUser, 1)
                                // supplies the result for bit OnUser of an otherwise zero value.
                                if (val == Math.Pow(2, overOnDevice))
                                {
                                    ret = Util.SetBit(0, overOnUser, 1);
                                }
                                break;
                        }
                    }
                }
            }
            
            return ret;
        }

        /// <summary>
        /// Returns an empty string when the variable manager does not know the name.
        /// </summary>
        public string GetLongText(string varName, int val)
        {
            VariableData var = this.varManager.GetVarData(varName);
            if (var != null)
            {
                return this.GetLongText(var, val);
            }

            return "";
        }

        /// <summary>
        /// A variable without an explicit definition uses the fallback only if its type is
        /// BitField, whereas GetVarDef applies the fallback to any name. The var argument is
        /// dereferenced at once, so it must not be null.
        /// </summary>
        public string GetLongText(VariableData var, int val)
        {
            string text = "";
            SettingsManager.Variable VDef = null;
            if (this.settings.InOut.Variables.ContainsKey(var.Name))
            {
                VDef = this.settings.InOut.Variables[var.Name];
            }
            else if (var.Type == VariableData.VarType.BitField)
            {
                VDef = this.GetBitFieldVarDef();
            }

            if (VDef != null)
            {
                text = VDef.GetLongText(val);
            }

            return text;
        }

        public string GetShortText(string varName, int val)
        {
            VariableData var = this.varManager.GetVarData(varName);
            if (var != null)
            {
                return this.GetShortText(var, val);
            }

            return "";
        }

        /// <summary>
        /// Uses the same lookup order as GetLongText but asks the definition for its short text.
        /// </summary>
        public string GetShortText(VariableData var, int val)
        {
            string text = "";
            SettingsManager.Variable VDef = null;
            if (this.settings.InOut.Variables.ContainsKey(var.Name))
            {
                VDef = this.settings.InOut.Variables[var.Name];
            }
            else if(var.Type == VariableData.VarType.BitField)
            {
                VDef = this.GetBitFieldVarDef();
            }

            if (VDef != null)
            {
                text = VDef.GetShortText(val);
            }

            return text;
        }




        /// <summary>
        /// Keeps the given names in order, then appends every definition that is not flagged
        /// UseBitFieldValues and is not already listed. For example, ["A","B"] with a flagged
        /// definition X and an unflagged definition C gives ["A","B","C"].
        /// </summary>
        private void BuildVarList(string[] bitFieldVars)
        {
            this.vars = new List<string>(bitFieldVars);
            foreach (SettingsManager.Variable vDef in this.settings.InOut.Variables.Values)
            {
                if (!vDef.UseBitFieldValues && !this.vars.Contains(vDef.Name))
                {
                    this.vars.Add(vDef.Name);
                }
            }
        }



        /// <summary>
        /// Returns the first flagged definition in dictionary enumeration order, or null when none
        /// is flagged.
        /// </summary>
        private SettingsManager.Variable GetBitFieldVarDef()
        {
            foreach (SettingsManager.Variable vDef in this.settings.InOut.Variables.Values)
            {
                if (vDef.UseBitFieldValues)
                {
                    return vDef;
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike the text lookups, this falls back to the bit-field definition for any unknown
        /// name, whatever the variable's type.
        /// </summary>
        private SettingsManager.Variable GetVarDef(string varName)
        {
            SettingsManager.Variable VDef = null;
            if (this.settings.InOut.Variables.ContainsKey(varName))
            {
                VDef = this.settings.InOut.Variables[varName];
            }
            else
            {
                SettingsManager.Variable bfVDef = this.GetBitFieldVarDef();
                if (bfVDef != null)
                {
                    VDef = bfVDef;
                }
            }
            return VDef;
        }


    }
}
