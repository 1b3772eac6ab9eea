/*
 * Declares three font abstractions: a font description, a converter to and from IFont, and a font
 * family with metrics per FontStyle. Every IFont property is get-only. A different font therefore
 * comes from the From methods or from IFontConverter, not from setting properties.
 */
using System;
namespace GUIEngine.WorkBench.ControlContainer
{
	public interface IFont
	{
		IFontFamily FontFamily { get; }
		bool Bold { get; }
		byte GdiCharSet { get; }
		bool GdiVerticalFont { get; }
		bool Italic { get; }
		string Name { get; }
		bool Strikeout { get; }
		bool Underline { get; }
		FontStyle Style { get; }
		float Size { get; }
		float SizeInPoints { get; }
		int Height { get; }
		bool IsSystemFont { get; }
		string SystemFontName { get; }
		IntPtr ToHfont();
		Object Clone();
		void Dispose();
		bool Equals(object obj);
		void ToLogFont(Object logFont);
		float GetHeight();
		float GetHeight(float dpi);
		/// <summary>
		/// FromHfont, FromLogFont and FromHdc are instance members here, so an existing IFont is
		/// needed to call them. Each returns an IFont.
		/// </summary>
		IFont FromHfont(IntPtr hfont);
		IFont FromLogFont(Object lf);
		IFont FromLogFont(Object lf, IntPtr hdc);
		IFont FromHdc(IntPtr hdc);
	}
	/// <summary>
	/// The CanConvertFrom and CanConvertTo checks take a System.Type. ConvertFrom accepts any
	/// Object and always yields IFont.
	/// </summary>
	public interface IFontConverter
	{
		bool CanConvertFrom(System.Type sourceType);
		bool CanConvertTo(System.Type destinationType);
		IFont ConvertFrom(Object value);
		IFont ConvertFromInvariantString(String text);
		string ConvertToInvariantString( IFont value);
	}
	public interface IFontFamily
	{
		string Name { get; }
		/// <summary>
		/// Families and the three Generic properties are instance properties returning IFontFamily,
		/// so they are reached through an existing family.
		/// </summary>
		IFontFamily[] Families { get; }
		IFontFamily GenericSansSerif { get; }
		IFontFamily GenericSerif { get; }
		IFontFamily GenericMonospace { get; }
		int GetEmHeight(FontStyle style);
		int GetLineSpacing(FontStyle style);
		bool Equals(object obj);
		string ToString();
		int GetHashCode();
		void Dispose();
		string GetName(int language);
		bool IsStyleAvailable(FontStyle style);
		int GetCellAscent(FontStyle style);
		int GetCellDescent(FontStyle style);
	}
}
