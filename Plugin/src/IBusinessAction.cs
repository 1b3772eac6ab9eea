/*
 * Declares a read-only contract for a business action built from the XML node passed to Parse; all
 * other members are get-only, so callers can read an action but not change it through this
 * interface.
 */
using System;
using ObjectStore.xml;
using System.Collections;

namespace Plugin
{
	/// <summary>
	/// Summary description for IBusinessAction.
	/// </summary>
	public interface IBusinessAction
	{
		void Parse(IXMLNode oAction);

		string Type
		{
			get;
		}

		string TargetBE
		{
			get;
		}

		string TargetPI
		{
			get;
		}

		string ID
		{
			get;
		}

		string Method
		{
			get;
		}

		string Class
		{
			get;
		}

		string Lib
		{
			get;
		}
		
		bool ExitOnErr
		{
			get;
		}
	
		/// <summary>
		/// Being a non-generic ICollection, each sub-action comes back typed as object and must be
		/// cast by the caller.
		/// </summary>
		ICollection SubActions
		{
			get;
		}


		// property used to check action descriptor type.
		bool isInternalMethodExec
		{
			get;
		}

		bool isInternalClassExec
		{
			get;
		}

		bool isExternalClassExec
		{
			get;
		}

		bool isComposed
		{
			get;
		}

		bool isValid
		{
			get;
		}

		bool isChild
		{
			get;
		}
	}
}
