/// <summary>
/// Summary description for EnumMouseButtons.
/// </summary>
namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Converts mouse button values between the unqualified MouseButtons type and
	/// System.Windows.Forms.MouseButtons, one static method per direction. The switches pair Left,
	/// None, Right, Middle, XButton1 and XButton2 by name. Both methods preset Left, so an
	/// unmatched input reports Left, not None.
	/// </summary>
	internal class EnumMouseButtons
	{
		/// <summary>
		/// Only exact single values are translated. Any value equal to none of the six labels
		/// returns Left.
		/// </summary>
		public static System.Windows.Forms.MouseButtons W2I_MouseButtons(MouseButtons enumObj) 
		{
			System.Windows.Forms.MouseButtons result = System.Windows.Forms.MouseButtons.Left;
			MouseButtons enumParam = enumObj;

    		switch (enumParam)
			{
				case MouseButtons.Left:
					result = System.Windows.Forms.MouseButtons.Left;
					break;
				case MouseButtons.None:
					result = System.Windows.Forms.MouseButtons.None;
					break;
				case MouseButtons.Right:
					result = System.Windows.Forms.MouseButtons.Right;
					break;
				case MouseButtons.Middle:
					result = System.Windows.Forms.MouseButtons.Middle;
					break;
				case MouseButtons.XButton1:
					result = System.Windows.Forms.MouseButtons.XButton1;
					break;
				case MouseButtons.XButton2:
					result = System.Windows.Forms.MouseButtons.XButton2;
					break;
			}
			return result;

		}

		/// <summary>
		/// The switch tests whole values. A Windows Forms value with more than one button flag set,
		/// which that flags type allows, matches no single label and comes back as Left.
		/// </summary>
		public static MouseButtons I2W_MouseButtons(System.Windows.Forms.MouseButtons enumObj) 
		{
			MouseButtons result = MouseButtons.Left;
			System.Windows.Forms.MouseButtons enumParam = enumObj;
			switch (enumParam)
			{
				case System.Windows.Forms.MouseButtons.Left:
					result = MouseButtons.Left;
					break;
				case System.Windows.Forms.MouseButtons.None:
					result = MouseButtons.None;
					break;
				case System.Windows.Forms.MouseButtons.Right:
					result = MouseButtons.Right;
					break;
				case System.Windows.Forms.MouseButtons.Middle:
					result = MouseButtons.Middle;
					break;
				case System.Windows.Forms.MouseButtons.XButton1:
					result = MouseButtons.XButton1;
					break;
				case System.Windows.Forms.MouseButtons.XButton2:
					result = MouseButtons.XButton2;
					break;
			}
			return result;
		}
	}
}
