 namespace GUIEngine.WorkBench.ControlContainer
 {
	// the values of this enumeration are used to indicate the gyph for a standard menu item
	public enum MenuGlyph
	{
		// an arrow, indicating a submenu
		Arrow,

		// this value is used with menu items that are curently checked
		Checkmark,

		// a bullet, used with radio-style menu items
		Bullet
	}
 }
