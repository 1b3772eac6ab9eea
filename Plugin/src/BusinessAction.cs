/*
 * Builds one business action from an XML action node and reports whether it is usable through
 * isValid rather than by throwing. Parse reads a top-level action: it copies the known attributes
 * and infers the execution kind from method, class and lib. It checks that kind against exectype,
 * then builds each child node as a sub-action through the child constructor, which calls
 * ParseChild. Sub-actions inherit the parent's target BE and target plugin unless they set their
 * own. A sub-action may not have children of its own, and any failed sub-action makes the parent
 * invalid.
 */
using System;
using System.Collections.Generic;
using ObjectStore.xml;

namespace Plugin {
    public class BusinessAction : IBusinessAction {
        private string m_sType = string.Empty;
        private string m_sID = string.Empty; 
        private string m_sTargetBE = string.Empty;
        private string m_sTargetPI = string.Empty;
        private string m_sMethod = string.Empty;
        private string m_sClass = string.Empty;
        private string m_sLib = string.Empty;
        /// <summary>
        /// True when the exitonerr attribute is absent.
        /// </summary>
        private bool m_bExitOnErr = true;
        private List<IBusinessAction> m_oSubActions = new List<IBusinessAction>();
        /// <summary>
        /// These three flags are first set from which attributes are present, then overwritten from
        /// exectype at the end of Parse. After a parse that passes every check, at most one of them
        /// is true.
        /// </summary>
        private bool m_bIsInternalMethodExec = false;
        private bool m_bIsInternalClassExec = false;
        private bool m_bIsExternalClassExec = false;
        /// <summary>
        /// m_bIsChild is set only by the child constructor or the setter; m_bHasChilds is set when
        /// the parsed node has nested nodes.
        /// </summary>
        private bool m_bIsChild = false;
        private bool m_bHasChilds = false;
        /// <summary>
        /// Starts true; every failed check sets it false and returns at once, so the fields after
        /// that check keep their defaults.
        /// </summary>
        private bool m_bIsValid = true;

        public string Type { get { return m_sType; } }
        public string ID { get { return m_sID; } }
        public string TargetBE { get { return m_sTargetBE; } }
        public string TargetPI { get { return m_sTargetPI; } }
        public string Method { get { return m_sMethod; } }
        public string Class { get { return m_sClass; } }
        public string Lib { get { return m_sLib; } }
        public bool ExitOnErr { get { return m_bExitOnErr; } }
        /// <summary>
        /// Returns the backing list typed as ICollection. It is empty unless the action is composed
        /// and its children were parsed.
        /// </summary>
        public System.Collections.ICollection SubActions { get { return m_oSubActions; } }
        public bool isInternalMethodExec { get { return m_bIsInternalMethodExec; } }
        public bool isInternalClassExec { get { return m_bIsInternalClassExec; } }
        public bool isExternalClassExec { get { return m_bIsExternalClassExec; } }
        public bool isComposed { get { return m_bHasChilds; } }
        public bool isChild { get { return m_bIsChild; } set { this.m_bIsChild = value; } }
        public bool isValid { get { return this.m_bIsValid; } }
        
        /// <summary>
        /// Sets only the target BE and target plugin and parses nothing, so the action stays valid
        /// with every other field at its default.
        /// </summary>
        public BusinessAction(string sDefaultBE, string sTargetPlugin) {
            this.m_sTargetBE = sDefaultBE;
            this.m_sTargetPI = sTargetPlugin;
        }
        public BusinessAction(IXMLNode oNode, string sDefaultBE, string sTargetPlugin) {
            this.m_sTargetBE = sDefaultBE;
            this.m_sTargetPI = sTargetPlugin;
            this.Parse(oNode);
        }
        /// <summary>
        /// Used for sub-actions: marks the action as a child and parses it with the stricter
        /// ParseChild rules.
        /// </summary>
        public BusinessAction(bool isChild, IXMLNode oNode, string sDefaultBE, string sTargetPlugin) {
            this.m_sTargetBE = sDefaultBE;
            this.m_sTargetPI = sTargetPlugin;
            this.m_bIsChild = true;
            this.ParseChild(oNode);
        }
        /// <summary>
        /// A child must be an action node with actid and no nested nodes. It reads only actid,
        /// targetBE, targetPI and exitonerr, so other attributes such as method are ignored. After
        /// attribute overrides, it is invalid if either target is empty.
        /// </summary>
        void ParseChild(IXMLNode oNode) {
            if (oNode == null) {
                m_bIsValid = false;
                return;
            }
            Dictionary<string, string> oDic = oNode.Attributes;
            if (!(oNode.NodeName.Equals("action"))) {
                m_bIsValid = false;
                return;
            }
            if (!(oDic.ContainsKey("actid"))) {
                m_bIsValid = false;
                return;
            }
            if (oNode.hasNodes()) {
                m_bIsValid = false;
                return;
            }
            foreach (string x in oDic.Keys) {
                switch (x) {
                    case "actid":
                        this.m_sID = oDic[x];
                        break;
                    case "targetBE":
                        this.m_sTargetBE = oDic[x];
                        break;
                    case "targetPI":
                        this.m_sTargetPI = oDic[x];
                        break;
                    case "exitonerr":
                        // Convert.ToBoolean accepts "true" or "false" in any case. Other text such
                        // as "yes" throws FormatException, and that exception leaves the
                        // constructor.
                        this.m_bExitOnErr = Convert.ToBoolean(oDic[x]);
                        break;
                }
            }
            if (this.m_sTargetBE.Equals(string.Empty)) {
                m_bIsValid = false;
                return;
            }
            if (this.m_sTargetPI.Equals(string.Empty)) {
                m_bIsValid = false;
                return;
            }
        }

        public void Parse(IXMLNode oNode) {
            if (oNode == null) {
                m_bIsValid = false;
                return;
            }
            Dictionary<string, string> oDic = oNode.Attributes;
            if (!(oNode.NodeName.Equals("action"))) {
                m_bIsValid = false;
                return;
            }
            if (!(oDic.ContainsKey("actid"))) {
                m_bIsValid = false;
                return;
            }
            // Nested nodes make this a composed action. They are parsed as sub-actions only after
            // all the checks below pass.
            if (oNode.hasNodes()) {
                m_bHasChilds = true;
            }
            foreach (string x in oDic.Keys) {
                switch (x) {
                    case "actid":
                        this.m_sID = oDic[x];
                        break;
                    case "targetBE":
                        this.m_sTargetBE = oDic[x];
                        break;
                    case "targetPI":
                        this.m_sTargetPI = oDic[x];
                        break;
                    case "exectype":
                        this.m_sType = oDic[x];
                        break;
                    case "method":
                        this.m_sMethod = oDic[x];
                        break;
                    case "class":
                        this.m_sClass = oDic[x];
                        break;
                    case "lib":
                        this.m_sLib = oDic[x];
                        break;
                    case "exitonerr":
                        this.m_bExitOnErr = Convert.ToBoolean(oDic[x]);
                        break;
                }
            }
            // Example: class="C" with lib="L.dll" infers an external class, and class without lib
            // infers an internal class. Because method may also be set, two inferred flags can be
            // true here at the same time.
            if (!this.m_sMethod.Equals(string.Empty)) {
                this.m_bIsInternalMethodExec = true;
            }
            if (!this.m_sClass.Equals(string.Empty)) {
                if (!this.m_sLib.Equals(string.Empty)) {
                    this.m_bIsExternalClassExec = true;
                } else {
                    this.m_bIsInternalClassExec = true;
                }
            }
            // The target plugin comes from the constructor argument unless a targetPI attribute
            // overrides it.
            if (this.m_sTargetPI.Equals(string.Empty)) {
                m_bIsValid = false;
                return;
            }
            if (!this.m_bHasChilds && !this.m_bIsChild && !this.m_bIsInternalMethodExec && !this.m_bIsInternalClassExec && !this.m_bIsExternalClassExec && this.m_sTargetPI.Equals(string.Empty)) {
                m_bIsValid = false;
                return;
            }

            // exectype must agree with the attributes: METHOD needs method, INTERNAL needs class
            // without lib, and EXTERNAL needs class and lib. An empty or different exectype skips
            // these checks.
            if (this.m_sType.Equals(Constants.ACTION_EXEC_METHOD) && !this.m_bIsInternalMethodExec) {
                m_bIsValid = false;
                return;
            }
            if (this.m_sType.Equals(Constants.ACTION_EXEC_INTCL) && !this.m_bIsInternalClassExec) {
                m_bIsValid = false;
                return;
            }
            if (this.m_sType.Equals(Constants.ACTION_EXEC_EXTCL) && !this.m_bIsExternalClassExec) {
                m_bIsValid = false;
                return;
            }

            // Flags are reset from exectype alone. For example, exectype="METHOD" with both method
            // and class set ends with only isInternalMethodExec true, and an empty exectype leaves
            // all three false.
            this.m_bIsInternalMethodExec = m_sType.Equals(Constants.ACTION_EXEC_METHOD);
            this.m_bIsInternalClassExec = m_sType.Equals(Constants.ACTION_EXEC_INTCL);
            this.m_bIsExternalClassExec = m_sType.Equals(Constants.ACTION_EXEC_EXTCL);

            if (this.m_bHasChilds) {
                // Children are built in document order, using this action's final target BE and
                // target plugin as defaults. The first invalid child stops the loop and marks this
                // action invalid; earlier children stay in SubActions.
                for (int i = 0; i < oNode.size(); i++) {
                    IBusinessAction action = new BusinessAction(true, oNode.getNode(i), this.m_sTargetBE, this.m_sTargetPI);
                    if(!action.isValid){
                        m_bIsValid = false;
                        return;
                    }
                    this.m_oSubActions.Add(action);
                }
            }
        }
    }
}
