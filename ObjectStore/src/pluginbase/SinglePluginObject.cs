/*
 * Holds a plugin name, an object name and an object type parsed from text, all fixed at
 * construction and exposed read-only.
 */
using System;
using ObjectStore.pluginbase;

namespace ObjectStore.pluginbase
{
	internal class SinglePluginObject
	{
		private PluginTypeObject mTypeObject;
		private string mPluginName = string.Empty;
		private string mName = string.Empty;

		public SinglePluginObject(string pNamePlugin, string pName, string pEnumType)
		{
			mPluginName = pNamePlugin;
			mName = pName;
			try
			{
				// Parsing is case-sensitive; a null, empty or unmatched string throws, and the
				// catch then sets Document instead.
				mTypeObject = (PluginTypeObject)Enum.Parse(typeof(PluginTypeObject), pEnumType);
			}
			catch(Exception)
			{
				mTypeObject = PluginTypeObject.Document;
			}
		}

		public string PluginName
		{
			get{return mPluginName;}
		}

		public string Name
		{
			get{return mName;}
		}

		public PluginTypeObject TypeObject
		{
			get{return mTypeObject;}
		}
	}
}
