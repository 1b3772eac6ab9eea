/*
 * Builds an action definition from an "action" XML node, copying its attributes into read-only
 * properties and setting isValid to false at the first failed check. Parse handles a top-level
 * action: it works out which execution kinds (method, internal class, external class) the
 * attributes allow and checks that exectype names one of them. It then turns each child node into
 * a sub-action through the child constructor and ParseChild. ParseChild accepts only leaf nodes
 * and reads only the id, target, undo and exitonerr attributes. Fields set before a failing check
 * keep their values, so isValid has to be read before the other properties.
 */
using System;
using System.Collections.Generic;
using ObjectStore.xml;
using ObjectStore.stdout;
using ObjectStore.configuration;
using ObjectStore.state;

namespace BusinessEngine
{
	public class BusinessEngineAction : IBusinessEngineAction
	{
		// xml elements
		private string m_sType = String.Empty;
		private string m_sID = String.Empty;
		private string m_sTargetBE = String.Empty;
		private string m_sMethod = String.Empty;
		private string m_sClass = String.Empty;
		private string m_sLib = String.Empty;
		private bool   m_bExitOnErr = true;
		/// <summary>
		/// Stays null when the node has no child nodes; otherwise it is created when the first
		/// valid child is added.
		/// </summary>
		private List<IBusinessEngineAction> m_oSubActions = null;
		private string m_sDescription = String.Empty;

		// aux
		private bool   m_bIsInternalMethodExec = false;
		private bool   m_bIsInternalClassExec = false;
		private bool   m_bIsExternalClassExec = false;
		private bool   m_bIsChild = false;
		private bool   m_bHasChilds = false;
		/// <summary>
		/// Starts true and parsing only ever sets it to false, so an action built with the
		/// single-argument constructor always reports valid.
		/// </summary>
		private bool   m_bIsValid = true;

		// automatic undo/redo
		private UndoBehaviour	m_bCanUndo = UndoBehaviour.No_Neutral;

		// to allow read-only property accesses
		public string Type
		{
			get { return m_sType; }
		}
		public string ID
		{
			get { return m_sID; }
		}
		public string TargetBE
		{
			get { return m_sTargetBE; }
		}
		public string Method
		{
			get { return m_sMethod; }
		}
		public string Class
		{
			get { return m_sClass; }
		}
		public string Lib
		{
			get { return m_sLib; }
		}
		public bool ExitOnErr
		{
			get { return m_bExitOnErr; }
		}
		public string Description
		{
			get { return m_sDescription; }
		}
		public List<IBusinessEngineAction> SubActions
		{ 
			get { return m_oSubActions; }
		}
		public bool isInternalMethodExec
		{ 
			get { return m_bIsInternalMethodExec; }
		}
		public bool isInternalClassExec
		{ 
			get { return m_bIsInternalClassExec; }
		}
		public bool isExternalClassExec
		{ 
			get { return m_bIsExternalClassExec; }
		}
		public bool isComposed
		{ 
			get { return m_bHasChilds; }
		}
		public bool isChild
		{ 
			get { return m_bIsChild; }
			set { m_bIsChild = value; }
		}
		public bool isValid
		{ 
			get { return m_bIsValid; }
		}
		public UndoBehaviour canUndo
		{
			get { return m_bCanUndo; }
		}

		/// <summary>
		/// default constructor: builds an action for the given default target
		/// </summary>
		public BusinessEngineAction(string sDefaultBE)
		{
			// No parsing happens here, so ID, Type and the execution fields stay empty and all
			// execution flags stay false.
			m_sTargetBE = sDefaultBE;
		}

		/// <summary>
		/// alternative constructor: builds and validates an action from an XML document
		/// </summary>
		public BusinessEngineAction(IXMLNode oNode, string sDefaultBE)
		{
			// The default target is stored before parsing so that it is kept when the node has no
			// targetBE attribute.
			m_sTargetBE = sDefaultBE;
			Parse(oNode);			
		}

		/// <summary>
		/// alternative constructor: builds and validates a sub-action from an XML document
		/// </summary>
		public BusinessEngineAction(bool isChild, IXMLNode oNode, string sDefaultBE)
		{
			// The isChild argument is not read; this overload always marks the action as a child.
			m_sTargetBE = sDefaultBE;
			m_bIsChild = true;
			ParseChild(oNode);
		}

		/// <summary>
		/// validate child
		/// </summary>
		private void ParseChild(IXMLNode oNode)
		{
			if(null == oNode)
			{
				m_bIsValid = false;
				return;
			}

			Dictionary<string, string> dictAttributes = oNode.Attributes;

			// confirm it is really a BusinessEngine definition
			if(!("action".Equals(oNode.NodeName)))
			{
				m_bIsValid = false;
				return;
			}

			// check required nodes/properties
				if(!dictAttributes.ContainsKey("actid"))
				{
					m_bIsValid = false;
					return;
				}

				// validate universal childs
				if(oNode.hasNodes())
				{
					// A sub-action may not have nodes of its own, so actions nest only one level
					// deep.
					m_bIsValid = false;
					return;
				}

				// instantiate object --------------------------------------
				foreach(string sAttr in dictAttributes.Keys)
				{

					// Attributes other than these four are ignored for a child, so its method,
					// class, lib and type stay empty and its execution flags stay false.
					switch(sAttr)
					{
						case "actid":
							m_sID = dictAttributes[sAttr];
							break;
						case "targetBE":
							m_sTargetBE = dictAttributes[sAttr];
							break;
						case "undo":
							m_bCanUndo = ParseUndoBehaviourAttrib( dictAttributes[sAttr].Trim() );
							break;
						case "exitonerr":
							m_bExitOnErr = Convert.ToBoolean(dictAttributes[sAttr]);
							break;
					}
				}

				// The target is empty only when both the default passed in and any targetBE
				// attribute are empty.
				if(m_sTargetBE.Equals(String.Empty))
				{
					m_bIsValid = false;
					return;
				}
		}

		/// <summary>
		/// parse each type of Undo behaviour
		/// </summary>
		private UndoBehaviour ParseUndoBehaviourAttrib( string attr ) {
			// Matching is case-insensitive after trimming: "Yes" or "TRUE" gives Yes_CanUndo,
			// "Clear" gives No_ClearStack, and any other text, including an empty value, gives
			// No_Neutral.
			UndoBehaviour retType = UndoBehaviour.No_Neutral;
			string slowerCase = attr.Trim();
			if ( slowerCase.Equals("true", StringComparison.OrdinalIgnoreCase) || slowerCase.Equals("yes", StringComparison.OrdinalIgnoreCase) ) {
				retType = UndoBehaviour.Yes_CanUndo;
			} else if ( slowerCase.Equals("false", StringComparison.OrdinalIgnoreCase) || slowerCase.Equals("neutral", StringComparison.OrdinalIgnoreCase) )  {
				retType = UndoBehaviour.No_Neutral;
			} else if ( slowerCase.Equals("clear", StringComparison.OrdinalIgnoreCase) )  {
				retType = UndoBehaviour.No_ClearStack;
			} else {
				retType = UndoBehaviour.No_Neutral;
			}
			return retType;
		}

		/// <summary>
		/// validate an action from an XML document
		/// </summary>
		public void Parse(IXMLNode oNode)
		{
			// initial validation
			if(null == oNode)
			{
				m_bIsValid = false;
				return;
			}

			Dictionary<string, string> dictAttributes = oNode.Attributes;

			// confirm it is really a BusinessEngine definition
			if(!("action".Equals(oNode.NodeName)))
			{
				m_bIsValid = false;
				return;
			}

			// check required nodes/properties
				if(!dictAttributes.ContainsKey("actid"))
				{
					m_bIsValid = false;
					return;
				}

				// validate universal childs
				if(oNode.hasNodes())
				{
					// Unlike ParseChild, nested nodes are allowed here; they mark the action as
					// composed and are parsed as sub-actions below.
					m_bHasChilds = true;
				}

				// instantiate object --------------------------------------
				foreach(string sAttr in dictAttributes.Keys)
				{

					switch(sAttr)
					{
						case "actid":
							m_sID = dictAttributes[sAttr];
							break;
						case "targetBE":
							m_sTargetBE = dictAttributes[sAttr];
							break;
						case "exectype":
							m_sType = dictAttributes[sAttr];
							break;
						case "method":
							m_sMethod = dictAttributes[sAttr];
							break;
						case "class":
							m_sClass = dictAttributes[sAttr];
							break;
						case "lib":
							m_sLib = dictAttributes[sAttr];
							break;
						case "exitonerr":
							// Convert.ToBoolean accepts only "true" or "false" in any letter case
							// and throws FormatException for other text, such as "yes".
							m_bExitOnErr = Convert.ToBoolean(dictAttributes[sAttr]);
							break;
						case "undo":
							// The UndoRedoEnabled setting counts as "1" when absent; only an
							// explicit "0" forces No_Neutral. ParseChild does not consult this
							// setting.
							if ( OTEnvironment.Get("UndoRedoEnabled", "1") == "0" ) {
								m_bCanUndo = UndoBehaviour.No_Neutral;
							} else {
								m_bCanUndo = ParseUndoBehaviourAttrib(dictAttributes[sAttr]);
							}
							break;
					}
				}

				// add description mandatorily
				if(dictAttributes.ContainsKey("description"))
				{
					m_sDescription = dictAttributes["description"];
				}
				else
				{
					// With no description attribute, the actid value is used as the description.
					m_sDescription = ID;
				}

				// define types of execution
				if(!m_sMethod.Equals(String.Empty))
				{
					m_bIsInternalMethodExec = true;
				}

				if(!m_sClass.Equals(String.Empty))
				{
					if(!m_sLib.Equals(String.Empty))
					{
						m_bIsExternalClassExec = true;
					}
					else
					{
						m_bIsInternalClassExec = true;
					}
				}

				// our main validation
				if(m_sTargetBE.Equals(String.Empty))
				{
					m_bIsValid = false;
					return;
				}

				// Composed actions and children need no execution attributes; any other action
				// needs at least one of method or class.
				if(!m_bHasChilds && !m_bIsChild)
				{
					// at least one execution should have been specified
					if	(	!m_bIsInternalMethodExec
						&&	!m_bIsInternalClassExec		&&	!m_bIsExternalClassExec	)
					{
						m_bIsValid = false;
						return;
					}
				}

				// exectype must name a kind whose attributes are present. For example,
				// exectype="EXTERNAL" with a class attribute but no lib fails here. The comparison
				// is case-sensitive.
				if(m_sType.Equals("METHOD"))
				{
					// should not be, if not specified on exec parameters
					if(!m_bIsInternalMethodExec)
					{
						m_bIsValid = false;
						return;
					}
				}

				if(m_sType.Equals("INTERNAL"))
				{
					// should not be, if not specified on exec parameters
					if(!m_bIsInternalClassExec)
					{
						m_bIsValid = false;
						return;
					}
				}

				if(m_sType.Equals("EXTERNAL"))
				{
					// should not be, if not specified on exec parameters
					if(!m_bIsExternalClassExec)
					{
						m_bIsValid = false;
						return;
					}
				}

				// From here the flags follow exectype alone, so at most one is true. For example,
				// method and class attributes with exectype "METHOD" leave only
				// isInternalMethodExec set, and a missing or unknown exectype leaves all three
				// false.
				m_bIsInternalMethodExec = m_sType.Equals("METHOD");
				m_bIsInternalClassExec = m_sType.Equals("INTERNAL");
				m_bIsExternalClassExec = m_sType.Equals("EXTERNAL");

				// build sub-actions
				if(m_bHasChilds)
				{
					int i;
					IBusinessEngineAction oActionObj;
					for(i=0; i<oNode.size(); i++)
					{
						// Each child gets this action's target as its default. The first invalid
						// child makes the whole action invalid and stops the loop, and children
						// already added stay in SubActions.
						oActionObj = new BusinessEngineAction(true, oNode.getNode(i), m_sTargetBE);

						if(!oActionObj.isValid)
						{
							m_bIsValid = false;
							return;
						}
						else
						{
							if(m_oSubActions == null)
							{
								m_oSubActions = new List<IBusinessEngineAction>();
							}

							m_oSubActions.Add(oActionObj);
						}
					}
				}
		}
	}
}
