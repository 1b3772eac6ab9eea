using ObjectStore.state;
using ObjectStore.dictionary;
using ObjectStore.log;
using ObjectStore.pluginbase;
using ObjectStore.xml;
using System.Collections;
using System.Collections.Generic;
using ObjectStore.events;

namespace BusinessEngine
{
	/// <summary>
	/// <para>This interface defines the characteristics of Business Engine Component. It's implemented by AbstractBusinessEngine class</para>
	/// </summary>
	/// <seealso cref="AbstractBusinessEngine"/>
	public interface IBusinessEngine
	{
		#region metadata
		/// <summary>
		/// <p>name getter and setter of BusinessEngine</p>
		/// </summary>
		string Name 
		{
			get ;
			set ;
		}
		/// <summary>
		/// <p>Gets the description of BusinessEngine</p>
		/// </summary>
		string Description
		{
			get;
		}
		/// <summary>
		/// <p>Gets the author of BusinessEngine</p>
		/// </summary>
		string Author
		{
			get;
		}
		/// <summary>
		/// <p>Gets the major version of BusinessEngine</p>
		/// </summary>
		int MajorVersion
		{
			get;
		}
		/// <summary>
		/// <p>Gets the minor version of BusinessEngine</p>
		/// </summary>
		int MinorVersion
		{
			get;
		}
        /// <summary>
        /// <p>Gets the business Engine dll folder</p>
        /// </summary>
		string LocalPath
		{
			get;
		}
		#endregion
		#region loading&init
		/// <summary>
		/// <p>Initialize the BusinessEngine</p>
		/// </summary>
		void Initialize ( );
        void Initialize(ManifestFile pManifestFile);

        /// <summary>
        /// <p>Dispose the BusinessEngine</p>
        /// </summary>
        void Dispose();

		/// <summary>
        /// Raises the event identified by <i>eventName</i>
        /// </summary>
        /// <param name="eventName">the event name</param>
        void RaiseEvent(string eventName, OTAppEventArgs eventArgs);
		void RaiseAsyncEvent(string eventName, OTAppEventArgs eventArgs);
        void RaiseAsyncEvent(string eventName, OTAppEventArgs eventArgs, bool waitForAllCompleted);

        /// <summary>
        /// Returns the LocalizedDictionary of the current plugin
        /// </summary>
        LocalizedDictionary GenericDictionary
        {
            get;
        }
        #endregion
		#region engine methods
		ObjectStateList RestoreState (ActionResult oAction, object oData, bool isUndo);
		ActionResult Execute (IManagedDocument oDocument, int iMacroAction, string sAction, Hashtable oData, ActionResult oActionResult);
		bool canUndo (string sAction);
		int Copy (IManagedDocument oDocument, Hashtable oData);
		ActionResult Cut (IManagedDocument oDocument, int iMacroAction, string sAction, Hashtable oData, ActionResult oActionResult);
		ActionResult Paste (IManagedDocument oDocument, int iMacroAction, string sAction, Hashtable oData, ActionResult oActionResult, bool newClonedCopy);
        IBusinessEngineAction GetAction(string sActionID);

		bool CanPaste();

        void Refresh(object oData, ObjectStateList oList);

        bool CanBeMonitor
        {
            get;
            set;
        }

        Dictionary<string, IBusinessEngineAction> BusinessEngineActionList
        {
            get;
        }
        #endregion

    }
}
