/*
 * Wraps a System.Drawing.Color behind an abstract color type whose members mirror that struct.
 * Concrete subclasses supply the abstract members. The static factories and conversion operators
 * here build each new instance as a ClColor around a System.Drawing value. ToString, GetHashCode
 * and NativeObject read the wrapped value from internalObject directly, while == and != compare
 * ClColor views of both operands. Colors can come from ARGB parts, a packed int, a name, a
 * KnownColor, a boxed System.Drawing.Color, or implicitly from the struct itself.
 */
using System;

namespace GUIEngine.WorkBench.ControlContainer
{   
	public abstract class IColor 
	{   
		/// <summary>
		/// Nothing in this class assigns this field; until something does, it holds the default,
		/// empty System.Drawing.Color.
		/// </summary>
		internal System.Drawing.Color internalObject;
		#region Abstracts
		/// <summary>
		/// The named colors are instance members, so reading one needs an existing IColor; the
		/// static factories below need none.
		/// </summary>
		public abstract IColor Transparent {get;}
		public abstract IColor AliceBlue {get;}
		public abstract IColor AntiqueWhite {get;}
		public abstract IColor Aqua {get;}
		public abstract IColor Aquamarine {get;}
		public abstract IColor Azure {get;}
		public abstract IColor Beige {get;}
		public abstract IColor Bisque {get;}
		public abstract IColor Black {get;}
		public abstract IColor BlanchedAlmond {get;}
		public abstract IColor Blue {get;}
		public abstract IColor BlueViolet {get;}
		public abstract IColor Brown {get;}
		public abstract IColor BurlyWood {get;}
		public abstract IColor CadetBlue {get;}
		public abstract IColor Chartreuse {get;}
		public abstract IColor Chocolate {get;}
		public abstract IColor Coral {get;}
		public abstract IColor CornflowerBlue {get;}
		public abstract IColor Cornsilk {get;}
		public abstract IColor Crimson {get;}
		public abstract IColor Cyan {get;}
		public abstract IColor DarkBlue {get;}
		public abstract IColor DarkCyan {get;}
		public abstract IColor DarkGoldenrod {get;}
		public abstract IColor DarkGray {get;}
		public abstract IColor DarkGreen {get;}
		public abstract IColor DarkKhaki {get;}
		public abstract IColor DarkMagenta {get;}
		public abstract IColor DarkOliveGreen {get;}
		public abstract IColor DarkOrange {get;}
		public abstract IColor DarkOrchid {get;}
		public abstract IColor DarkRed {get;}
		public abstract IColor DarkSalmon {get;}
		public abstract IColor DarkSeaGreen {get;}
		public abstract IColor DarkSlateBlue {get;}
		public abstract IColor DarkSlateGray {get;}
		public abstract IColor DarkTurquoise {get;}
		public abstract IColor DarkViolet {get;}
		public abstract IColor DeepPink {get;}
		public abstract IColor DeepSkyBlue {get;}
		public abstract IColor DimGray {get;}
		public abstract IColor DodgerBlue {get;}
		public abstract IColor Firebrick {get;}
		public abstract IColor FloralWhite {get;}
		public abstract IColor ForestGreen {get;}
		public abstract IColor Fuchsia {get;}
		public abstract IColor Gainsboro {get;}
		public abstract IColor GhostWhite {get;}
		public abstract IColor Gold {get;}
		public abstract IColor Goldenrod {get;}
		public abstract IColor Gray {get;}
		public abstract IColor Green {get;}
		public abstract IColor GreenYellow {get;}
		public abstract IColor Honeydew {get;}
		public abstract IColor HotPink {get;}
		public abstract IColor IndianRed {get;}
		public abstract IColor Indigo {get;}
		public abstract IColor Ivory {get;}
		public abstract IColor Khaki {get;}
		public abstract IColor Lavender {get;}
		public abstract IColor LavenderBlush {get;}
		public abstract IColor LawnGreen {get;}
		public abstract IColor LemonChiffon {get;}
		public abstract IColor LightBlue {get;}
		public abstract IColor LightCoral {get;}
		public abstract IColor LightCyan {get;}
		public abstract IColor LightGoldenrodYellow {get;}
		public abstract IColor LightGreen {get;}
		public abstract IColor LightGray {get;}
		public abstract IColor LightPink {get;}
		public abstract IColor LightSalmon {get;}
		public abstract IColor LightSeaGreen {get;}
		public abstract IColor LightSkyBlue {get;}
		public abstract IColor LightSlateGray {get;}
		public abstract IColor LightSteelBlue {get;}
		public abstract IColor LightYellow {get;}
		public abstract IColor Lime {get;}
		public abstract IColor LimeGreen {get;}
		public abstract IColor Linen {get;}
		public abstract IColor Magenta {get;}
		public abstract IColor Maroon {get;}
		public abstract IColor MediumAquamarine {get;}
		public abstract IColor MediumBlue {get;}
		public abstract IColor MediumOrchid {get;}
		public abstract IColor MediumPurple {get;}
		public abstract IColor MediumSeaGreen {get;}
		public abstract IColor MediumSlateBlue {get;}
		public abstract IColor MediumSpringGreen {get;}
		public abstract IColor MediumTurquoise {get;}
		public abstract IColor MediumVioletRed {get;}
		public abstract IColor MidnightBlue {get;}
		public abstract IColor MintCream {get;}
		public abstract IColor MistyRose {get;}
		public abstract IColor Moccasin {get;}
		public abstract IColor NavajoWhite {get;}
		public abstract IColor Navy {get;}
		public abstract IColor OldLace {get;}
		public abstract IColor Olive {get;}
		public abstract IColor OliveDrab {get;}
		public abstract IColor Orange {get;}
		public abstract IColor OrangeRed {get;}
		public abstract IColor Orchid {get;}
		public abstract IColor PaleGoldenrod {get;}
		public abstract IColor PaleGreen {get;}
		public abstract IColor PaleTurquoise {get;}
		public abstract IColor PaleVioletRed {get;}
		public abstract IColor PapayaWhip {get;}
		public abstract IColor PeachPuff {get;}
		public abstract IColor Peru {get;}
		public abstract IColor Pink {get;}
		public abstract IColor Plum {get;}
		public abstract IColor PowderBlue {get;}
		public abstract IColor Purple {get;}
		public abstract IColor Red {get;}
		public abstract IColor RosyBrown {get;}
		public abstract IColor RoyalBlue {get;}
		public abstract IColor SaddleBrown {get;}
		public abstract IColor Salmon {get;}
		public abstract IColor SandyBrown {get;}
		public abstract IColor SeaGreen {get;}
		public abstract IColor SeaShell {get;}
		public abstract IColor Sienna {get;}
		public abstract IColor Silver {get;}
		public abstract IColor SkyBlue {get;}
		public abstract IColor SlateBlue {get;}
		public abstract IColor SlateGray {get;}
		public abstract IColor Snow {get;}
		public abstract IColor SpringGreen {get;}
		public abstract IColor SteelBlue {get;}
		public abstract IColor Tan {get;}
		public abstract IColor Teal {get;}
		public abstract IColor Thistle {get;}
		public abstract IColor Tomato {get;}
		public abstract IColor Turquoise {get;}
		public abstract IColor Violet {get;}
		public abstract IColor Wheat {get;}
		public abstract IColor White {get;}
		public abstract IColor WhiteSmoke {get;}
		public abstract IColor Yellow {get;}
		public abstract IColor YellowGreen {get;}
		public abstract byte R {get;}
		public abstract byte G {get;}
		public abstract byte B {get;}
		public abstract byte A {get;}
		public abstract bool IsKnownColor {get;}
		public abstract bool IsEmpty{get;}
		public abstract bool IsNamedColor{get;}
		public abstract bool IsSystemColor{get;}
		public abstract float GetBrightness();
		public abstract float GetHue();
		public abstract float GetSaturation();
		public abstract int ToArgb();
		public abstract string Name {get;}
		/// <summary>
		/// Returns this project's KnownColor type, the same one FromKnownColor maps through
		/// EnumKnownColor.W2I_KnownColor.
		/// </summary>
		public abstract KnownColor ToKnownColor();
		public abstract override bool Equals(object obj);
		#endregion

		#region Concretes
		/// <summary>
		/// Returns the wrapped struct boxed as object, so callers must cast it back to
		/// System.Drawing.Color to use it.
		/// </summary>
		public object NativeObject
		{
			get{return this.internalObject;}
		}

		/// <summary>
		/// Prefers the KnownColor enum name; otherwise uses Name, which for an unnamed ARGB color
		/// is its hex value, e.g. alpha 255, red 16, green 32, blue 48 gives ff102030.
		/// </summary>
		public string ToString()
		{
			return this.internalObject.IsKnownColor ? this.internalObject.ToKnownColor().ToString() : this.internalObject.Name;
		}

		/// <summary>
		/// Hashes the wrapped struct, so wrappers of equal System.Drawing colors hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			return this.internalObject.GetHashCode();
		}

		/// <summary>
		/// System.Drawing rejects any component outside 0–255 with an ArgumentException.
		/// </summary>
		public static IColor FromArgb(int alpha, int red, int green, int blue)
		{
			return new ClColor(System.Drawing.Color.FromArgb(alpha, red, green, blue));
		}

		/// <summary>
		/// Keeps the red, green and blue of baseColor but replaces its alpha, e.g. alpha 128 on
		/// opaque red gives (128, 255, 0, 0). baseColor has to be a ClColor; any other type leaves
		/// cClColor null, and the member access then throws NullReferenceException.
		/// </summary>
		public static IColor FromArgb(int alpha, IColor baseColor)
		{
			ClColor cClColor = baseColor as ClColor;
			return new ClColor(System.Drawing.Color.FromArgb(alpha, cClColor.NativeObject));
		}

		/// <summary>
		/// The as casts turn null or a non-ClColor operand into null. In that case the result is
		/// true only when both sides became null. Otherwise the result comes from == on the two
		/// NativeObject values.
		/// </summary>
		public static bool operator ==(IColor left, IColor right)
		{
			ClColor cLeft = left as ClColor;
			ClColor cRight = right as ClColor;

			if ((object)cLeft == null || (object)cRight == null)
				return (object)cLeft == (object)cRight;
			return cLeft.NativeObject == cRight.NativeObject;
		}

		/// <summary>
		/// Rebuilds the color from A, R, G and B only, so the result is a plain ARGB color:
		/// converting Red gives matching channels, but IsKnownColor is false.
		/// </summary>
		public static explicit operator System.Drawing.Color (IColor col)
		{
			return System.Drawing.Color.FromArgb(col.A, col.R, col.G, col.B);
		}

		public static implicit operator IColor (System.Drawing.Color col)
		{
			return new ClColor(col);
		}

		/// <summary>
		/// Negates an == comparison of the same ClColor views.
		/// </summary>
		public static bool operator !=(IColor left, IColor right)
		{
			ClColor cLeft = left as ClColor;
			ClColor cRight = right as ClColor;
			return !(cLeft == cRight);
		}

		/// <summary>
		/// Unpacks a 32-bit value with alpha in the high byte, e.g. unchecked((int)0xFF102030)
		/// gives A 255, R 16, G 32, B 48.
		/// </summary>
		public static IColor FromArgb(int argb)
		{
			return new ClColor(System.Drawing.Color.FromArgb(argb));
		}

		/// <summary>
		/// Alpha is fixed at 255, so the result is fully opaque.
		/// </summary>
		public static IColor FromArgb(int red, int green, int blue)
		{ 
			return new ClColor(System.Drawing.Color.FromArgb(red, green, blue));
		}

		/// <summary>
		/// Maps the project's KnownColor to System.Drawing.KnownColor first, so the result carries
		/// that known-color identity.
		/// </summary>
		public static IColor FromKnownColor(KnownColor color)
		{
			System.Drawing.KnownColor c = EnumKnownColor.W2I_KnownColor(color);
			return new ClColor(System.Drawing.Color.FromKnownColor(c));
		}

		/// <summary>
		/// System.Drawing does not throw for a name it does not recognize; it returns a named color
		/// whose ARGB is zero.
		/// </summary>
		public static IColor FromName(string name)
		{
			return new ClColor(System.Drawing.Color.FromName(name));
		}

		/// <summary>
		/// Accepts only a boxed System.Drawing.Color of exactly that type. Any other type throws
		/// InvalidCastException naming the actual type, and a null col throws
		/// NullReferenceException at GetType.
		/// </summary>
		public static IColor Convert(object col)
		{
			Type t = col.GetType();
			if(t != typeof(System.Drawing.Color))
				throw new System.InvalidCastException("Can not convert from " + t.ToString());
			System.Drawing.Color nativeColor = (System.Drawing.Color) col;
			return new ClColor(nativeColor);
		}
		#endregion
	}
}
