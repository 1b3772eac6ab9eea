/*
 * Converts between this namespace's ComboBoxStyle and the Windows Forms ComboBoxStyle, matching
 * members by name in both directions.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
	internal class EnumComboBoxStyle 
	{
		public static System.Windows.Forms.ComboBoxStyle W2I_ComboBoxStyle(ComboBoxStyle enumObj)
		{
			// Simple is the fallback, so an input outside the three cases, such as a cast integer,
			// comes back as Simple.
			object val = System.Windows.Forms.ComboBoxStyle.Simple;
			switch (enumObj)
			{
				case ComboBoxStyle.DropDown:
				val = System.Windows.Forms.ComboBoxStyle.DropDown;
				break;
				case ComboBoxStyle.DropDownList:
				val = System.Windows.Forms.ComboBoxStyle.DropDownList;
				break;
				case ComboBoxStyle.Simple:
				val = System.Windows.Forms.ComboBoxStyle.Simple;
				break;
			}
			 
			// val holds a boxed enum, so this cast unboxes it back to the Windows Forms type.
			return (System.Windows.Forms.ComboBoxStyle)val;
		}
		
		public static ComboBoxStyle I2W_ComboBoxStyle(System.Windows.Forms.ComboBoxStyle enumObj)
		{
			// Simple is again the result for any Windows Forms value not named below.
			object val = ComboBoxStyle.Simple;
			switch (enumObj)
			{
				case System.Windows.Forms.ComboBoxStyle.DropDown:
				val = ComboBoxStyle.DropDown;
				break;
				case System.Windows.Forms.ComboBoxStyle.DropDownList:
				val = ComboBoxStyle.DropDownList;
				break;
				case System.Windows.Forms.ComboBoxStyle.Simple:
				val = ComboBoxStyle.Simple;
				break;
			}
			 
			return (ComboBoxStyle)val;
		}
	}
}
