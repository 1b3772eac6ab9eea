using System;

namespace GUIEngine
{
	/// <summary>
	/// Default values for the engine.
	/// </summary>
	public class Defaults
	{
		private static string defaultFontName = String.Empty;
		
		/// <summary>
		/// Default font name: Arial Unicode MS when installed, otherwise the generic sans serif font.
		/// </summary>
		public static string FontName
		{
			get
			{
				if (defaultFontName == String.Empty)
				{
					try
					{
						new System.Drawing.FontFamily("Arial Unicode MS");
						defaultFontName = "Arial Unicode MS";
					}
					catch (Exception)
					{
						defaultFontName = System.Drawing.FontFamily.GenericSansSerif.Name;
					}
				}
				return defaultFontName;
			}
		}
	}
}
