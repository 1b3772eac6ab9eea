/*
 * Holds string constants for property categories: SECTION holds a section name, and the six others
 * hold category titles such as Standard and Design.
 */
namespace InterfaceEditor.Constants
{
	/// <summary>
	/// Summary description for CategoryName.
	/// </summary>
	public class CategoryName
	{
        public const string SECTION = "NameCategoryProperty";

        public const string STD = "Standard";
        public const string DESIGN = "Design";
        public const string MODULE = "Module";
        public const string APPEARANCE = "Appearance";
        public const string SIGNAL = "Signal";
		public const string BEHAVIOR = "Behavior";
	}
}
