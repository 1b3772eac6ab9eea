/*
 * Holds a named setup: a set of variable values keyed by name that can be copied to and from a
 * variable manager and a workspace file's setups. SetToVarManager and GetFromVarManager choose the
 * read or the write value of each manager variable. GetFromWorkspace and SetToWorkspace move the
 * whole set into or out of the workspace's setup of the same name.
 */
using System;
using System.Collections.Generic;
using CommissioningCommon;
using System.Collections;
using File2CFHelper.HighLevel;
using File2CFHelper.HighLevel.CD;

namespace LogicPCO {
    public class Setup {
        public const string RESERVED = "##_R_E_S_E_R_V_E_D_##";
        string name = "";
        /// <summary>
        /// Keyed by variable name with the default, case-sensitive comparer.
        /// </summary>
        Dictionary<string, Variable> variables;

        public Setup(string name) {
            this.name = name;
            variables = new Dictionary<string, Variable>();
        }

        public string Name {
            get {
                return name;
            }
            set {
                name = value;
            }
        }

        /// <summary>
        /// Returns the dictionary's live values collection, so later adds and removes show through
        /// it. Changing the setup while enumerating it fails.
        /// </summary>
        public ICollection<Variable> GetVarList() {
            return variables.Values;
        }

        public Variable GetVardata(string varName) {
            if (variables.ContainsKey(varName)) {
                return variables[varName];
            }

            return null;
        }

        /// <summary>
        /// A name already present is rejected with false, and the stored variable is kept
        /// unchanged.
        /// </summary>
        public bool AddVariable(Variable var) {
            string name = var.Name;

            if (!variables.ContainsKey(name)) {
                variables.Add(name, var);
                return true;
            }
            return false;
        }

        public bool RemoveVariable(string varName) {
            if (variables.ContainsKey(varName)) {
                variables.Remove(varName);
                return true;
            }
            return false;
        }

        public bool Contain(string varName) {
            return variables.ContainsKey(varName);
        }

        /// <summary>
        /// Copies the new name and value into the stored object and re-keys it under the new name.
        /// If another variable already has that name it is overwritten. For example, renaming "A"
        /// to "B" when "B" exists leaves one entry "B" holding A's object with the new value.
        /// </summary>
        public bool UpdateVar(string varName, Variable var) {
            if (variables.ContainsKey(varName)) {
                Variable svar = variables[varName];
                svar.Name = var.Name;
                svar.Value = var.Value;
                variables.Remove(varName);
                variables[svar.Name] = svar;
                return true;
            }
            return false;
        }

        public bool SetToVarManager(IVarManager varManager, bool toRead, bool toWrite) {
            List<Variable> minMaxListFail;
            return SetToVarManager(varManager, toRead, toWrite, out minMaxListFail);
        }

        /// <summary>
        /// Always returns true. Variables the manager does not know are skipped silently. Those
        /// outside [Min, Max] go into MinMaxCheckFailList and are not written. The bounds are
        /// inclusive: with Min 0 and Max 100, 100 is set but 100.5 is listed.
        /// </summary>
        public bool SetToVarManager(IVarManager varManager, bool toRead, bool toWrite, out List<Variable> MinMaxCheckFailList) {
            MinMaxCheckFailList = new List<Variable>();

            // With neither flag set nothing is checked, so the fail list stays empty.
            if (!toRead && !toWrite) {
                return true;
            }

            foreach (Variable var in GetVarList()) {
                VariableData varData = varManager.GetVarData(var.Name);

                if (varData != null) {
                    if (var.Value < varData.Min || var.Value > varData.Max) {
                        MinMaxCheckFailList.Add(var);
                    }
                    else {
                        if (toRead) {
                            varData.ReadValueG.SetValue(var.Value, varData);
                        }

                        if (toWrite) {
                            varData.WriteValueG.SetValue(var.Value, varData);
                        }
                    }

                }
            }

            return true;
        }

        public bool GetFromVarManager(IVarManager varManager, bool fromRead) {
            List<VariableData> varList = new List<VariableData>(varManager.GetVariables().Values);
            return GetFromVarManager(varManager, fromRead, varList);
        }

        /// <summary>
        /// Copies each listed manager variable into the setup, updating existing entries and adding
        /// new ones. Setup variables missing from the list keep their values.
        /// </summary>
        public bool GetFromVarManager(IVarManager varManager, bool fromRead, List<VariableData> varList) {
            foreach (VariableData varData in varList) {

                Variable var = GetVardata(varData.Name);
                if (var != null) {
                    if (fromRead) {
                        var.Value = varData.ReadValueG.GetValue(varData);
                    }
                    else {
                        var.Value = varData.WriteValueG.GetValue(varData);
                    }
                }
                else {
                    if (fromRead) {
                        AddVariable(new Variable(varData.Name, varData.ReadValueG.GetValue(varData)));
                    }
                    else {
                        AddVariable(new Variable(varData.Name, varData.WriteValueG.GetValue(varData)));
                    }
                }
            }

            return true;
        }
        public bool GetFromWorkspace(File2CD file2cw) {
            return GetFromWorkspace(file2cw, name);
        }
        /// <summary>
        /// Merges the workspace setup into this one and then renames this setup to setupName. If no
        /// setup has that name, nothing changes and the result is false.
        /// </summary>
        public bool GetFromWorkspace(File2CD file2cw, string setupName) {
            if (file2cw.Setups.ContainsKey(setupName)) {
                foreach (SetupVariable var in file2cw.Setups[setupName].Variables.Values) {
                    Variable v = GetVardata(var.Name);

                    if (v != null) {
                        v.Value = var.Value;
                    }
                    else {
                        AddVariable(new Variable(var.Name, var.Value));
                    }
                }
                name = setupName;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces any workspace setup with this name by a fresh copy of the current variables, so
        /// removed variables disappear from the workspace too.
        /// </summary>
        public bool SetToWorkspace(File2CD file2cw, bool fromRead) {
            if (file2cw.Setups.ContainsKey(name)) {
                file2cw.Setups.Remove(name);
            }

            File2CFHelper.HighLevel.CD.Setup setup = new File2CFHelper.HighLevel.CD.Setup(name);
            foreach (Variable var in this.GetVarList()) {
                SetupVariable setupVar = new SetupVariable(var.Name);
                setupVar.Value = var.Value;
                setup.Variables.Add(setupVar.Name, setupVar);
            }

            file2cw.Setups.Add(name, setup);

            return true;
        }

        //Internal class
        public class Variable {
            public string Name;
            public double Value;

            public Variable(string name, double value) {
                Name = name;
                Value = value;
            }

            /// <summary>
            /// Returns a separate Variable, so changing the copy does not alter the entry in a
            /// setup.
            /// </summary>
            public Variable Clone() {
                return new Variable(this.Name, this.Value);
            }

            #region Object Members

            /// <summary>
            /// Joins name and value with a dot, so name "T1" with value 2 gives "T1.2".
            /// </summary>
            public override string ToString() {
                return Name + "." + Value;
            }
            #endregion
        }
    }
}
