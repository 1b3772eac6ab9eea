/*
 * Converts between this namespace's FlatStyle and the Windows Forms FlatStyle, matching the four
 * members by name in both directions.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
	internal class EnumFlatStyle 
	{
		public static System.Windows.Forms.FlatStyle W2I_FlatStyle(FlatStyle enumObj)
		{
			// Flat is the fallback, so an input outside the four cases, such as a cast integer,
			// comes back as Flat.
			object val = System.Windows.Forms.FlatStyle.Flat;
			switch (enumObj)
			{
				case FlatStyle.Flat:
				val = System.Windows.Forms.FlatStyle.Flat;
				break;
				case FlatStyle.Popup:
				val = System.Windows.Forms.FlatStyle.Popup;
				break;
				case FlatStyle.Standard:
				val = System.Windows.Forms.FlatStyle.Standard;
				break;
				case FlatStyle.System:
				val = System.Windows.Forms.FlatStyle.System;
				break;
			}
			 
			// val holds a boxed enum, so this cast unboxes it to the Windows Forms type.
			return (System.Windows.Forms.FlatStyle)val;
		}
		
		public static FlatStyle I2W_FlatStyle(System.Windows.Forms.FlatStyle enumObj)
		{
			// Flat is again returned for any Windows Forms value not named below.
			object val = FlatStyle.Flat;
			switch (enumObj)
			{
				case System.Windows.Forms.FlatStyle.Flat:
				val = FlatStyle.Flat;
				break;
				case System.Windows.Forms.FlatStyle.Popup:
				val = FlatStyle.Popup;
				break;
				case System.Windows.Forms.FlatStyle.Standard:
				val = FlatStyle.Standard;
				break;
				case System.Windows.Forms.FlatStyle.System:
				val = FlatStyle.System;
				break;
			}
			 
			return (FlatStyle)val;
		}
	}
}
