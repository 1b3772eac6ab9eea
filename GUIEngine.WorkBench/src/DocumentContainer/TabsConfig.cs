/*
 * Holds one byte-array configuration per context name in a Hashtable; Set adds or replaces and Get
 * returns the stored array.
 */
using System.Collections;

namespace GUIEngine.WorkBench.DocumentContainer
{
	/// <summary>
	/// Descrição resumida de TabsConfig.
	/// </summary>
	internal class TabsConfig
	{
		private Hashtable contextTabs = new Hashtable();
		
		public TabsConfig()
		{
			contextTabs = new Hashtable();
		}
		public void Set(string context, byte[] config)
		{
			// The key check lets Set replace an existing entry, because Hashtable.Add throws on a
			// duplicate key.
			if(contextTabs.ContainsKey(context))
			{
				contextTabs[context] = config;
			}
			else
			{
				contextTabs.Add(context,config);
			}
		}
		public byte[] Get(string context)
		{
			if(contextTabs.ContainsKey(context))
			{
				return (byte[])contextTabs[context];
			}
			else
			{
				// An unknown context gives null rather than an exception.
				return null;
			}
		}
	}
}
