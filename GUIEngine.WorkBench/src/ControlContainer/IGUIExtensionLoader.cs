/*
 * Pairs an integer CLSID with a class name and an Assembly, all read-only.
 */
using System.Reflection;

namespace GUIEngine.WorkBench.ControlContainer
{
	public interface IGUIExtensionLoader
	{
		int CLSID{ get;}
		string ClassName{get;}
		Assembly Assembly{get;}
	}
}
