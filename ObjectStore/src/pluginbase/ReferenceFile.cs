/*
 * Holds a named reference record: kind, version, show-all flag and an untyped object list, each
 * exposed through plain get/set properties.
 */
using System;

namespace ObjectStore.pluginbase
{
	/// <summary>
	/// Klasse, um Referenzdaten zu speichern
	/// </summary>
	public class ReferenceFile
	{
		public enum ETypeReference
		{
			PL,
			BE
		}

		/// <summary>
		/// Defaults to PL, the enum's zero value.
		/// </summary>
		private ETypeReference mTypeReference;
		private string mName = "";
		private System.Version mVersion = null;
		private bool mShowAll = true;
		private System.Collections.ArrayList mListObject = null;

		public	ReferenceFile()
		{
			// Version and list start non-null; only the setters can make them null.
			mVersion = new Version("0.0.0.0");
			mListObject = new System.Collections.ArrayList();
		}

        public	string	Name	
		{
			get {return mName;}
			set {mName = value;}
		}

		public ETypeReference	TypeReference
		{
			get {return mTypeReference;}
			set {mTypeReference = value;}
		}

        public	Version	Version	
		{
			get {return mVersion;}
			set {mVersion = value;}
		}	

		public	bool	ShowAll	
		{
			get {return mShowAll;}
			set {mShowAll = value;}
		}

		public	System.Collections.ArrayList	ListObject	
		{
			// Returns the stored list itself, so callers edit it in place.
			get {return mListObject;}
			set {mListObject = value;}
		}	
	}
}
