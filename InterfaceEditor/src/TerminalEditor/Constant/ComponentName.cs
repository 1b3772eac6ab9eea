/*
 * Holds the name string of a property grid component.
 */
namespace TerminalEditor.Constant
{
	public class ComponentName
	{
		public const string PROPERTYGRID   = "PropertyGrid1";
	}
}
