/*
 * Maps pixel offset modes between the unqualified PixelOffsetMode type and
 * System.Drawing.Drawing2D.PixelOffsetMode in both directions. Each switch pairs six members by
 * name: Invalid, Default, HighSpeed, HighQuality, None and Half. Both methods preset Invalid, so
 * input matching no label is reported as Invalid.
 */
using System;

/// <summary>
/// Summary description for EnumPixelOffsetMode.
/// </summary>
namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Holds only the two static conversion methods and keeps no state, so the calls can be made in
	/// any order.
	/// </summary>
	internal class EnumPixelOffsetMode
	{
		/// <summary>
		/// Example: Half hits the last label and yields the System Half. A value outside the six
		/// labels returns Invalid, the same as a real Invalid input.
		/// </summary>
		public static System.Drawing.Drawing2D.PixelOffsetMode W2I_PixelOffsetMode(PixelOffsetMode enumObj) 
		{
			System.Drawing.Drawing2D.PixelOffsetMode result = System.Drawing.Drawing2D.PixelOffsetMode.Invalid;
			PixelOffsetMode enumParam = enumObj;

			switch (enumParam)
			{
				case PixelOffsetMode.Invalid:
				result = System.Drawing.Drawing2D.PixelOffsetMode.Invalid;
					break;
				case PixelOffsetMode.Default:
				result = System.Drawing.Drawing2D.PixelOffsetMode.Default;
					break;
				case PixelOffsetMode.HighSpeed:
				result = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;
					break;
				case PixelOffsetMode.HighQuality:
				result = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
					break;
				case PixelOffsetMode.None:
				result = System.Drawing.Drawing2D.PixelOffsetMode.None;
					break;
				case PixelOffsetMode.Half:
				result = System.Drawing.Drawing2D.PixelOffsetMode.Half;
					break;
			}
			return result;

		}

		/// <summary>
		/// Mirror of W2I_PixelOffsetMode with identical labels, so each listed member survives a
		/// round trip through both methods.
		/// </summary>
		public static PixelOffsetMode I2W_PixelOffsetMode(System.Drawing.Drawing2D.PixelOffsetMode enumObj) 
		{
			PixelOffsetMode result = PixelOffsetMode.Invalid;
			System.Drawing.Drawing2D.PixelOffsetMode enumParam = enumObj;
			switch (enumParam)
			{
				case System.Drawing.Drawing2D.PixelOffsetMode.Invalid:
				result = PixelOffsetMode.Invalid;
					break;
				case System.Drawing.Drawing2D.PixelOffsetMode.Default:
				result = PixelOffsetMode.Default;
					break;
				case System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed:
				result = PixelOffsetMode.HighSpeed;
					break;
				case System.Drawing.Drawing2D.PixelOffsetMode.HighQuality:
				result = PixelOffsetMode.HighQuality;
					break;
				case System.Drawing.Drawing2D.PixelOffsetMode.None:
				result = PixelOffsetMode.None;
					break;
				case System.Drawing.Drawing2D.PixelOffsetMode.Half:
				result = PixelOffsetMode.Half;
					break;
			}
			return result;
		}
	}
}
