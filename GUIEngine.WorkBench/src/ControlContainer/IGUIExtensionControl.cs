
/*
 * Marks an extension control by an integer CLSID, its only member.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
	public interface IGUIExtensionControl
	{
		int CLSID{ get;}
	}
}
