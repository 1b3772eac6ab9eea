/*
 * Describes one configured business action as AbstractBusinessEngine uses it: ID keys the engine's
 * action list, isValid filters actions on load, and the exec flags pick how MainExecute
 * dispatches, either to a non-public engine method (Method) or to an executor class (Class, with
 * Lib for external assemblies).
 */
using ObjectStore.xml;
using System.Collections.Generic;

namespace BusinessEngine
{
	/// <summary>
	/// <para>This interface defines the characteristics of BusinessEngine Component. It's implemented by AbstractBusinessEngine class</para>
	/// </summary>
	/// <seealso cref="AbstractBusinessEngine"/>
	public interface IBusinessEngineAction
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

		string Description
		{
			get;
		}

        List<IBusinessEngineAction> SubActions
		{
			get;
		}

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

		UndoBehaviour canUndo
		{
			get;
		}

    }
    
}
