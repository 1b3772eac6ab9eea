/*
 * Reads an XML settings document into three parts: model families and classes, input/output
 * variables, and plain key/value settings. Each part is chosen by the name of a child element of
 * the root. Translate later replaces description texts by looking up their stored keys in a
 * File2CT, keeping the old text when a lookup returns empty. Each Variable also turns an integer
 * value into option text, using either one option per visible bit or one option chosen by the
 * value. Parsing expects every attribute it reads to be present.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using File2CFHelper.HighLevel;

namespace CommissioningCommon
{
    public class SettingsManager
    {
        /// <summary>
        /// Stored on each Rule as ApplyWhen; parsed from text regardless of case.
        /// </summary>
        public enum Apply { Both, OnShow, OnEdit }
        public enum PresenceTypes { Bitfield, TotalNr }
        /// <summary>
        /// Bit2Bit maps each visible bit of a value to its own option; Bit2Value uses the whole
        /// value as a 1-based option index.
        /// </summary>
        public enum VarMode { Bit2Bit, Bit2Value }

        private Dictionary<string, string> settings;
        public Dictionary<string, string> Settings { get { return this.settings; } }

        private Dictionary<string, Family> modelFamilies;
        private Dictionary<string, Class> modelClasses;
        /// <summary>
        /// This and the other part fields stay null when the document has no matching section, and
        /// GetSetting and Translate read them without checking.
        /// </summary>
        private InOutClass inOut;

        public Dictionary<string, Family> ModelFamilies { get { return this.modelFamilies; } }
        public Dictionary<string, Class> ModelClasses { get { return this.modelClasses; } }

        public InOutClass InOut { get { return this.inOut; } }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="filename"></param>
        public SettingsManager(String filename)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external resources referenced by the document are not fetched
            // while it loads.
            doc.XmlResolver = null;
            doc.Load(filename);
            // FirstChild is often the XML declaration, which Init skips to reach the root element.
            Init(doc.FirstChild);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="xmlNode"></param>
        public SettingsManager(XmlNode xmlNode)
        {
            this.Init(xmlNode);
        }

        /// <summary>
        /// private part
        /// </summary>
        /// <param name="xmlNode"></param>
        private void Init(XmlNode xmlNode)
        {
            // Only a declaration is skipped, so the node reached here must be the root whose
            // children are the sections.
            if (xmlNode.NodeType == XmlNodeType.XmlDeclaration)
                xmlNode = xmlNode.NextSibling;

            // Sections may come in any order; names not listed are ignored. A repeated section is
            // parsed again and replaces the earlier one.
            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                switch (node.Name)
                {
                    case "Models":
                        InitModels(node);
                        break;
                    case "InOut":
                        InitInOut(node);
                        break;
                    case "Settings":
                        InitSettings(node);
                        break;
                }
            }
        }

        private void InitInOut(XmlNode node)
        {
            this.inOut = new InOutClass();
            // This and every attribute read below must exist; a missing one makes the Attributes
            // lookup return null and the parse throw.
            this.inOut.AllowMultipleSelection = Convert.ToBoolean(node.Attributes["AllowMultipleSelection"].Value);
            this.inOut.Variables = new Dictionary<string, Variable>();
            foreach (XmlNode varsNode in node.ChildNodes)
            {
                switch (varsNode.Name)
                {
                    case "Variables":
                        // Every child of Variables is read as a variable, whatever its element
                        // name.
                        foreach (XmlNode varNode in varsNode.ChildNodes)
                        {
                            string name = varNode.Attributes["Name"].Value;

                            Variable v = new Variable();
                            v.Name = name;
                            v.UseBitFieldValues = Convert.ToBoolean(varNode.Attributes["UseBitFieldValues"].Value);
                            // Enum values are matched ignoring case, and unknown text throws.
                            v.Mode = (VarMode)Enum.Parse(typeof(VarMode), varNode.Attributes["Mode"].Value, true);
                            // Passed through the setter, which fills both the hex and binary forms
                            // of the mask.
                            v.VisibilityBitMap = varNode.Attributes["VisibilityBitMap"].Value;
                            v.PresenceVarName = varNode.Attributes["PresenceVarName"].Value;
                            v.PresenceType = (PresenceTypes)Enum.Parse(typeof(PresenceTypes), varNode.Attributes["PresenceType"].Value, true);
                            v.Description = varNode.Attributes["Description"].Value;
                            v.DescriptionKey = varNode.Attributes["DescriptionKey"].Value;
                            v.OptionsDescription = varNode.Attributes["OptionsDescription"].Value;
                            v.OptionsDescriptionKey = varNode.Attributes["OptionsDescriptionKey"].Value;
                            v.AllowMultipleSelection = Convert.ToBoolean(varNode.Attributes["AllowMultipleSelection"].Value);
                            if (varNode.HasChildNodes)
                            {
                                foreach (XmlNode childNode in varNode.ChildNodes)
                                {
                                    if (childNode.Name == "CustomRules")
                                    {
                                        // A second CustomRules element replaces the earlier list;
                                        // only CustomRule children become rules.
                                        v.CustomRules = new List<Rule>();
                                        foreach (XmlNode customRule in childNode.ChildNodes)
                                        {
                                            if (customRule.Name == "CustomRule")
                                            {
                                                Rule rule = new Rule();
                                                rule.OnUser = customRule.Attributes["OnUser"].Value;
                                                rule.OnDevice = customRule.Attributes["OnDevice"].Value;
                                                rule.ApplyWhen = (Apply)Enum.Parse(typeof(Apply), customRule.Attributes["ApplyWhen"].Value, true);
                                                rule.ApplyOnPresence = Convert.ToBoolean(customRule.Attributes["ApplyOnPresence"].Value);
                                                v.CustomRules.Add(rule);
                                            }
                                        }
                                    }
                                }
                            }

                            // When two variables share a name, the first one is kept.
                            if (!this.inOut.Variables.ContainsKey(name))
                                this.inOut.Variables.Add(name, v);
                        }
                        break;
                }
            }
        }

        private void InitSettings(XmlNode node)
        {
            this.settings = new Dictionary<string, string>();
            foreach (XmlNode setting in node.ChildNodes)
            {
                // Only Setting elements count, and the first value for a repeated name is the one
                // kept.
                if (setting.Name == "Setting")
                {
                    string key = setting.Attributes["Name"].Value;
                    string val = setting.Attributes["Value"].Value;
                    if (!settings.ContainsKey(key))
                        this.settings.Add(key, val);
                }
            }
        }

        private void InitModels(XmlNode node)
        {
            // Both dictionaries are created even when their section is absent, so a missing
            // Families or Classes section leaves them empty.
            this.modelFamilies = new Dictionary<string, Family>();
            this.modelClasses = new Dictionary<string, Class>();
            foreach (XmlNode modelNode in node.ChildNodes)
            {
                switch (modelNode.Name)
                {
                    case "Families":
                        foreach (XmlNode node1 in modelNode.ChildNodes)
                        {
                            string code = node1.Attributes["Name"].Value;
                            Family f = new Family();
                            f.Name = code;
                            f.Description = node1.Attributes["Description"].Value;
                            f.DescriptionKey = node1.Attributes["DescriptionKey"].Value;

                            // duplicate keys are skipped
                            if (!this.modelFamilies.ContainsKey(code))
                                this.modelFamilies.Add(code, f);
                        }
                        break;
                    case "Classes":
                        foreach (XmlNode node1 in modelNode.ChildNodes)
                        {
                            string code = node1.Attributes["Name"].Value;
                            Class c = new Class();
                            c.Name = code;
                            c.Description = node1.Attributes["Description"].Value;
                            c.DescriptionKey = node1.Attributes["DescriptionKey"].Value;

                            // duplicate keys are skipped
                            if (!this.modelClasses.ContainsKey(code))
                                this.modelClasses.Add(code, c);

                        }
                        break;
                }
            }
        }

        /// <summary>
        /// A key that is not found gives an empty string rather than an exception.
        /// </summary>
        public string GetSetting(string key)
        {
            if (this.settings.ContainsKey(key))
                return this.settings[key];

            return "";
        }

        /// <summary>
        /// Gives 0 when the key is missing or its text is not an integer; for example, "12" gives
        /// 12 and "abc" gives 0.
        /// </summary>
        public int GetIntSetting(string key)
        {
            int tmp;
            if (int.TryParse(GetSetting(key), out tmp))
                return tmp;
            return 0;
        }

        /// <summary>
        /// Translates families, then classes, then variables, in place. Every key is kept, so a
        /// later call with another language translates again, but any text that finds no
        /// translation keeps the previous language.
        /// </summary>
        public void Translate(string lang, File2CT file2CT)
        {
            foreach (Family family in this.modelFamilies.Values)
                family.Translate(lang, file2CT);

            foreach (Class cl in this.ModelClasses.Values)
                cl.Translate(lang, file2CT);

            foreach (Variable variable in this.inOut.Variables.Values)
                variable.Translate(lang, file2CT);
        }


        #region Public Class

        public class NameDescCouple
        {
            private string name = "";
            private string description = "";
            private string descriptionKey = "";

            public string Name
            {
                get { return name; }
                set { name = value; }
            }
            public string Description
            {
                get { return description; }
                set { description = value; }
            }
            /// <summary>
            /// Write-only, because it is read only by Translate.
            /// </summary>
            public string DescriptionKey { set { this.descriptionKey = value; } }

            public void Translate(string lang, File2CT file2CT)
            {
                string prov = file2CT.GetTranslation(lang, this.descriptionKey);

                // An empty lookup result leaves the current description as it is.
                if (prov != "")
                    this.description = prov;

                return;
            }
        }

        public class Family : NameDescCouple
        {
        }
        public class Class : NameDescCouple
        {
        }
        public class InOutClass
        {
            private bool allowMultipleSelection;
            private Dictionary<string, Variable> variables;

            public bool AllowMultipleSelection { get { return this.allowMultipleSelection; } set { this.allowMultipleSelection = value; } }
            public Dictionary<string, Variable> Variables { get { return this.variables; } set { this.variables = value; } }

            /// <summary>
            /// Starts with an empty dictionary, which InitInOut then replaces with one of its own.
            /// </summary>
            public InOutClass()
            {
                Variables = new Dictionary<string, Variable>();
            }
        }

        public class Variable
        {
            private string name = "";
            private bool useBitFieldValues;

            /// <summary>
            /// default 0xFF mostra tutti i bit
            /// </summary>
            private string visibilityBitMapHex = "0xFF";
            private string visibilityBitMapBin = "11111111";

            private VarMode mode;
            private string presenceVarName = "0xFF";
            private bool allowMultipleSelection;
            private PresenceTypes presenceType;
            private string description = "";
            private string optionsDescription = "";
            private string descriptionKey = "";
            private string optionsDescriptionKey = "";

            private List<Rule> customRules;

            public Variable()
            {
                this.customRules = new List<Rule>();
            }

            public string Name { get { return name; } set { name = value; } }
            public bool UseBitFieldValues { get { return useBitFieldValues; } set { useBitFieldValues = value; } }
            public VarMode Mode { get { return mode; } set { mode = value; } }
            /// <summary>
            /// Accepts either form: text starting with 0x (any case) is taken as hex, and anything
            /// else as binary. Util converts to the other form, so the two fields always describe
            /// the same mask.
            /// </summary>
            public string VisibilityBitMap
            {
                set
                {
                    // Serve per passare dalla rappresentazione in binario a quella esadecimale o viceversa
                    if (value.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                    {
                        this.visibilityBitMapHex = value;
                        this.visibilityBitMapBin = Util.ConvertHex2Bin(value);
                    }
                    else
                    {
                        this.visibilityBitMapHex = Util.ConvertBin2Hex(value);
                        this.visibilityBitMapBin = value;
                    }
                }
            }
            public string VisibilityBitMapHex { get { return this.visibilityBitMapHex; } }
            public string VisibilityBitMapBin { get { return this.visibilityBitMapBin; } }

            public string PresenceVarName { get { return presenceVarName; } set { presenceVarName = value; } }
            public PresenceTypes PresenceType { get { return presenceType; } set { presenceType = value; } }
            public string Description { get { return description; } set { description = value; } }
            public string DescriptionKey { set { this.descriptionKey = value; } }
            public string OptionsDescription { get { return optionsDescription; } set { optionsDescription = value; } }
            public string OptionsDescriptionKey { set { this.optionsDescriptionKey = value; } }
            public bool AllowMultipleSelection { get { return allowMultipleSelection; } set { allowMultipleSelection = value; } }
            public List<Rule> CustomRules { get { return this.customRules; } set { this.customRules = value; } }


            /// <summary>
            /// Counts the '1' characters of the binary mask, which is also how many options Bit2Bit
            /// expects; for example, "00001011" gives 3.
            /// </summary>
            public int GetNrVisibleBit()
            {
                int max = 0;
                foreach (char c in this.visibilityBitMapBin)
                {
                    if (c == '1') max++;
                }
                return max;
            }

            public void Translate(string lang, File2CT file2CT)
            {
                string prov = file2CT.GetTranslation(lang, this.descriptionKey);

                if (prov != "")
                    this.description = prov;

                // Options and keys are both comma lists matched by position. With options "Off,On"
                // and keys "K1", only "Off" can be translated, and keys beyond the option count
                // are ignored.
                string[] provVal = this.optionsDescription.Split(',');
                string[] provKeys = this.optionsDescriptionKey.Split(',');

                for (int i = 0; i < provVal.Length; i++)
                {
                    if (i < provKeys.Length)
                    {
                        prov = file2CT.GetTranslation(lang, provKeys[i]);
                        if (prov != "")
                            provVal[i] = prov;
                    }
                }

                // The list is joined back with commas, so translated texts take the place of the
                // originals in the same positions.
                this.optionsDescription = String.Join(",", provVal);
            }


            /// <summary>
            /// Utilizzata per la creazione della message box con la configurazione desiderata 
            /// </summary>
            /// <param name="val"></param>
            /// <returns></returns>
            public string GetLongText(int val)
            {
                string prov = "";
                switch (this.mode)
                {
                    case VarMode.Bit2Bit:
                        List<String> list = new List<string>();
                        string[] opt = this.optionsDescription.Split(',');
                        // The value is turned into binary with the mask's length as its width, and
                        // the loop indexes it in step with the mask.
                        string binVal = Util.ConvertInt2Bin(val, this.visibilityBitMapBin.Length);
                        string binMask = this.visibilityBitMapBin;
                        int optionIndex = 0;
                        // The loop walks from the rightmost character (the lowest bit) to the
                        // left, and each visible bit uses up the next option in order. This means
                        // options must number at least as many as the visible bits. For example,
                        // with mask "00000101", options "A,B" and val 5 the result is "A,B
                        // 5(0x5)", and val 4 gives "B 4(0x4)".
                        for (int j = this.visibilityBitMapBin.Length - 1; j >= 0; j--)
                        {
                            if (binMask[j] != '1') continue;//saltiamo se la mask è = 0

                            if (binVal[j] == '1')
                                list.Add(opt[optionIndex]);
                            optionIndex++; // regliamo l'indice di quante opzioni ho visto
                        }
                        // The decimal and hex value is always appended, so a value with no visible
                        // bits set still yields " 0(0x0)" for 0.
                        prov = String.Join(",", list.ToArray()) + " " + val + "(0x" + val.ToString("X") + ")";
                        break;

                    case VarMode.Bit2Value:
                        string[] opts = this.optionsDescription.Split(',');
                        // Val counts from 1: with "Low,Mid,High", val 2 gives "Mid 2(0x2)". Zero,
                        // negative values, and values past the option count give an empty string.
                        if (val > 0 && opts.Length >= val)
                            prov = opts[val - 1]
                                + " " + val + "(0x" + val.ToString("X") + ")";
                        else
                            prov = "";
                        break;
                }
                return prov;
            }

            /// <summary>
            /// Utilizzata per la creazione del text della combo box con la configurazione desiderata 
            /// </summary>
            /// <param name="val"></param>
            /// <returns></returns>
            public string GetShortText(int val)
            {
                string prov = "";
                switch (this.mode)
                {
                    case VarMode.Bit2Bit:
                        List<String> list = new List<string>();
                        string[] opt = this.optionsDescription.Split(',');
                        string binVal = Util.ConvertInt2Bin(val, this.visibilityBitMapBin.Length);
                        string binMask = this.visibilityBitMapBin;
                        int optionIndex = 0;
                        for (int j = this.visibilityBitMapBin.Length - 1; j >= 0; j--)
                        {
                            if (binMask[j] != '1') continue;//saltiamo se la mask è = 0

                            if (binVal[j] == '1')
                                list.Add(opt[optionIndex]);
                            optionIndex++; // regliamo l'indice di quante opzioni ho visto
                        }
                        prov = String.Join(",", list.ToArray());
                        break;

                    case VarMode.Bit2Value:
                        string[] opts = this.optionsDescription.Split(',');
                        // Val 3 with "Low,Mid,High" gives "High", and val 4 gives an empty string.
                        if (val > 0 && opts.Length >= val)
                            prov = opts[val - 1];
                        else
                            prov = "";
                        break;
                }
                return prov;
            }
        }

        /// <summary>
        /// Holds one CustomRule as parsed from the document; InitInOut always sets all four values.
        /// </summary>
        public class Rule
        {
            public string OnUser
            {
                get { return onUser; }
                set { onUser = value; }
            }
            public string OnDevice
            {
                get { return onDevice; }
                set { onDevice = value; }
            }
            public Apply ApplyWhen
            {
                get { return applyWhen; }
                set { applyWhen = value; }
            }
            public bool ApplyOnPresence
            {
                get { return applyOnPresence; }
                set { applyOnPresence = value; }
            }

            private string onUser = "";
            private string onDevice = "";
            private Apply applyWhen;
            /// <summary>
            /// Defaults to true, but the parser overwrites it with the attribute value.
            /// </summary>
            private bool applyOnPresence = true;
        }

        #endregion
    }
}
