/*
 * Translates values one member at a time between enum types visible from this namespace and the
 * like-named enums of System.Drawing, System.Drawing.Drawing2D, System.Drawing.Text and
 * System.Drawing.Imaging, with one class per enum pair. Each class has a W2I method that takes the
 * local enum to the System.Drawing one and an I2W method that goes back; the classes hold no state
 * and need no call order. Every method puts a fallback member in a System.Object, lets the switch
 * overwrite it with the same-named member of the target type, and casts it out on return. Input
 * that matches no case gets the fallback, except in the StringFormatFlags pair, whose default
 * branch carries the raw integer across. Only System is imported, so unqualified enum names here
 * never mean System.Drawing's types, and that side must stay fully qualified.
 */
using System;

namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Converts image rotate/flip settings. Both directions list the same eight members, one for
	/// each distinct rotation and flip combination.
	/// </summary>
	internal class EnumRotateFlipType
	{
		/// <summary>
		/// Returns the System.Drawing member whose name matches the local one. Only the eight
		/// listed names are matched, so any other local value gets the fallback seeded below.
		/// </summary>
		public static System.Drawing.RotateFlipType W2I_RotateFlipType(RotateFlipType enumObj)
		{
			// Fallback for unmatched input: no rotation and no flip, so an unknown value leaves
			// the image as it is.
			System.Object obj = System.Drawing.RotateFlipType.RotateNoneFlipNone;
			switch (enumObj)
			{
				
				case RotateFlipType.Rotate180FlipNone:  obj = System.Drawing.RotateFlipType.Rotate180FlipNone;  break;
				
				case RotateFlipType.Rotate90FlipX:  obj = System.Drawing.RotateFlipType.Rotate90FlipX;  break;
				
				case RotateFlipType.Rotate180FlipX:  obj = System.Drawing.RotateFlipType.Rotate180FlipX;  break;
				
				case RotateFlipType.Rotate270FlipX:  obj = System.Drawing.RotateFlipType.Rotate270FlipX;  break;
				
				case RotateFlipType.RotateNoneFlipX:  obj = System.Drawing.RotateFlipType.RotateNoneFlipX;  break;
				
				case RotateFlipType.Rotate270FlipNone:  obj = System.Drawing.RotateFlipType.Rotate270FlipNone;  break;
				
				case RotateFlipType.RotateNoneFlipNone:  obj = System.Drawing.RotateFlipType.RotateNoneFlipNone;  break;
				
				case RotateFlipType.Rotate90FlipNone:  obj = System.Drawing.RotateFlipType.Rotate90FlipNone;  break;
				
			}
			// obj only ever holds a System.Drawing.RotateFlipType here, so this cast gets back the
			// value put in by the matching case or the fallback.
			return (System.Drawing.RotateFlipType) obj;
		}
		/// <summary>
		/// System.Drawing's RotateFlipType also has FlipY and FlipXY names, but they share numbers
		/// with the eight names below, so they are caught too. For example, RotateNoneFlipY has the
		/// value 6, the same as Rotate180FlipX, so it matches that case and returns the local
		/// Rotate180FlipX.
		/// </summary>
		public static RotateFlipType I2W_RotateFlipType(System.Drawing.RotateFlipType enumObj)
		{
			// This fallback is Rotate270FlipX, while W2I falls back to RotateNoneFlipNone. The
			// eight cases cover every number from 0 to 7, so only a value cast from outside that
			// range gets here.
			System.Object obj = RotateFlipType.Rotate270FlipX;
			switch (enumObj)
			{
				
				case System.Drawing.RotateFlipType.Rotate180FlipNone:  obj = RotateFlipType.Rotate180FlipNone;  break;
				
				case System.Drawing.RotateFlipType.Rotate90FlipX:  obj = RotateFlipType.Rotate90FlipX;  break;
				
				case System.Drawing.RotateFlipType.Rotate180FlipX:  obj = RotateFlipType.Rotate180FlipX;  break;
				
				case System.Drawing.RotateFlipType.Rotate270FlipX:  obj = RotateFlipType.Rotate270FlipX;  break;
				
				case System.Drawing.RotateFlipType.RotateNoneFlipX:  obj = RotateFlipType.RotateNoneFlipX;  break;
				
				case System.Drawing.RotateFlipType.Rotate270FlipNone:  obj = RotateFlipType.Rotate270FlipNone;  break;
				
				case System.Drawing.RotateFlipType.RotateNoneFlipNone:  obj = RotateFlipType.RotateNoneFlipNone;  break;
				
				case System.Drawing.RotateFlipType.Rotate90FlipNone:  obj = RotateFlipType.Rotate90FlipNone;  break;
				
			}
			return (RotateFlipType) obj;
		}
	}
	
	/// <summary>
	/// Converts the cap drawn at the start or end of a line between the local LineCap and
	/// System.Drawing.Drawing2D.LineCap.
	/// </summary>
	internal class EnumLineCap
	{
		/// <summary>
		/// Matching is on whole values. AnchorMask and Custom are handled as ordinary members, and
		/// no bits are taken apart or combined.
		/// </summary>
		public static System.Drawing.Drawing2D.LineCap W2I_LineCap(LineCap enumObj)
		{
			System.Object obj = System.Drawing.Drawing2D.LineCap.Flat;
			switch (enumObj)
			{
				
				case LineCap.Flat:  obj = System.Drawing.Drawing2D.LineCap.Flat;  break;
				
				case LineCap.Square:  obj = System.Drawing.Drawing2D.LineCap.Square;  break;
				
				case LineCap.Round:  obj = System.Drawing.Drawing2D.LineCap.Round;  break;
				
				case LineCap.Triangle:  obj = System.Drawing.Drawing2D.LineCap.Triangle;  break;
				
				case LineCap.NoAnchor:  obj = System.Drawing.Drawing2D.LineCap.NoAnchor;  break;
				
				case LineCap.SquareAnchor:  obj = System.Drawing.Drawing2D.LineCap.SquareAnchor;  break;
				
				case LineCap.RoundAnchor:  obj = System.Drawing.Drawing2D.LineCap.RoundAnchor;  break;
				
				case LineCap.DiamondAnchor:  obj = System.Drawing.Drawing2D.LineCap.DiamondAnchor;  break;
				
				case LineCap.ArrowAnchor:  obj = System.Drawing.Drawing2D.LineCap.ArrowAnchor;  break;
				
				case LineCap.Custom:  obj = System.Drawing.Drawing2D.LineCap.Custom;  break;
				
				// AnchorMask is passed through as a value of its own. Nothing here uses it to test
				// whether another value has anchor bits.
				case LineCap.AnchorMask:  obj = System.Drawing.Drawing2D.LineCap.AnchorMask;  break;
				
			}
			return (System.Drawing.Drawing2D.LineCap) obj;
		}
		/// <summary>
		/// Reverse of W2I_LineCap with the same eleven names. A System.Drawing value outside them,
		/// such as a number cast from an int, returns Flat.
		/// </summary>
		public static LineCap I2W_LineCap(System.Drawing.Drawing2D.LineCap enumObj)
		{
			System.Object obj = LineCap.Flat;
			switch (enumObj)
			{
				
				case System.Drawing.Drawing2D.LineCap.Flat:  obj = LineCap.Flat;  break;
				
				case System.Drawing.Drawing2D.LineCap.Square:  obj = LineCap.Square;  break;
				
				case System.Drawing.Drawing2D.LineCap.Round:  obj = LineCap.Round;  break;
				
				case System.Drawing.Drawing2D.LineCap.Triangle:  obj = LineCap.Triangle;  break;
				
				case System.Drawing.Drawing2D.LineCap.NoAnchor:  obj = LineCap.NoAnchor;  break;
				
				case System.Drawing.Drawing2D.LineCap.SquareAnchor:  obj = LineCap.SquareAnchor;  break;
				
				case System.Drawing.Drawing2D.LineCap.RoundAnchor:  obj = LineCap.RoundAnchor;  break;
				
				case System.Drawing.Drawing2D.LineCap.DiamondAnchor:  obj = LineCap.DiamondAnchor;  break;
				
				case System.Drawing.Drawing2D.LineCap.ArrowAnchor:  obj = LineCap.ArrowAnchor;  break;
				
				case System.Drawing.Drawing2D.LineCap.Custom:  obj = LineCap.Custom;  break;
				
				// A value matches this case only when it equals the mask itself. Any other
				// unlisted combination falls through to the Flat seed.
				case System.Drawing.Drawing2D.LineCap.AnchorMask:  obj = LineCap.AnchorMask;  break;
				
			}
			return (LineCap) obj;
		}
	}
	
	/// <summary>
	/// Converts the cap drawn at the ends of dashes. System.Drawing's DashCap has no member with
	/// the value 1, so a 1 cast into either direction matches no case and becomes Flat.
	/// </summary>
	internal class EnumDashCap
	{
		public static System.Drawing.Drawing2D.DashCap W2I_DashCap(DashCap enumObj)
		{
			System.Object obj = System.Drawing.Drawing2D.DashCap.Flat;
			switch (enumObj)
			{
				
				case DashCap.Flat:  obj = System.Drawing.Drawing2D.DashCap.Flat;  break;
				
				case DashCap.Round:  obj = System.Drawing.Drawing2D.DashCap.Round;  break;
				
				case DashCap.Triangle:  obj = System.Drawing.Drawing2D.DashCap.Triangle;  break;
				
			}
			return (System.Drawing.Drawing2D.DashCap) obj;
		}
		public static DashCap I2W_DashCap(System.Drawing.Drawing2D.DashCap enumObj)
		{
			System.Object obj = DashCap.Flat;
			switch (enumObj)
			{
				
				case System.Drawing.Drawing2D.DashCap.Flat:  obj = DashCap.Flat;  break;
				
				case System.Drawing.Drawing2D.DashCap.Round:  obj = DashCap.Round;  break;
				
				case System.Drawing.Drawing2D.DashCap.Triangle:  obj = DashCap.Triangle;  break;
				
			}
			return (DashCap) obj;
		}
	}
	
	/// <summary>
	/// Converts how two line segments are joined at a corner. The four names are the same in both
	/// directions, and unmatched input becomes Miter.
	/// </summary>
	internal class EnumLineJoin
	{
		public static System.Drawing.Drawing2D.LineJoin W2I_LineJoin(LineJoin enumObj)
		{
			System.Object obj = System.Drawing.Drawing2D.LineJoin.Miter;
			switch (enumObj)
			{
				
				case LineJoin.Miter:  obj = System.Drawing.Drawing2D.LineJoin.Miter;  break;
				
				case LineJoin.Bevel:  obj = System.Drawing.Drawing2D.LineJoin.Bevel;  break;
				
				case LineJoin.Round:  obj = System.Drawing.Drawing2D.LineJoin.Round;  break;
				
				case LineJoin.MiterClipped:  obj = System.Drawing.Drawing2D.LineJoin.MiterClipped;  break;
				
			}
			return (System.Drawing.Drawing2D.LineJoin) obj;
		}
		public static LineJoin I2W_LineJoin(System.Drawing.Drawing2D.LineJoin enumObj)
		{
			System.Object obj = LineJoin.Miter;
			switch (enumObj)
			{
				
				case System.Drawing.Drawing2D.LineJoin.Miter:  obj = LineJoin.Miter;  break;
				
				case System.Drawing.Drawing2D.LineJoin.Bevel:  obj = LineJoin.Bevel;  break;
				
				case System.Drawing.Drawing2D.LineJoin.Round:  obj = LineJoin.Round;  break;
				
				case System.Drawing.Drawing2D.LineJoin.MiterClipped:  obj = LineJoin.MiterClipped;  break;
				
			}
			return (LineJoin) obj;
		}
	}
	
	/// <summary>
	/// Converts where a pen's stroke lies relative to the geometric line. Center is the fallback in
	/// both directions, so an unknown value draws the stroke centred on the line.
	/// </summary>
	internal class EnumPenAlignment
	{
		public static System.Drawing.Drawing2D.PenAlignment W2I_PenAlignment(PenAlignment enumObj)
		{
			System.Object obj = System.Drawing.Drawing2D.PenAlignment.Center;
			switch (enumObj)
			{
				
				case PenAlignment.Center:  obj = System.Drawing.Drawing2D.PenAlignment.Center;  break;
				
				case PenAlignment.Inset:  obj = System.Drawing.Drawing2D.PenAlignment.Inset;  break;
				
				case PenAlignment.Outset:  obj = System.Drawing.Drawing2D.PenAlignment.Outset;  break;
				
				case PenAlignment.Left:  obj = System.Drawing.Drawing2D.PenAlignment.Left;  break;
				
				case PenAlignment.Right:  obj = System.Drawing.Drawing2D.PenAlignment.Right;  break;
				
			}
			return (System.Drawing.Drawing2D.PenAlignment) obj;
		}
		public static PenAlignment I2W_PenAlignment(System.Drawing.Drawing2D.PenAlignment enumObj)
		{
			System.Object obj = PenAlignment.Center;
			switch (enumObj)
			{
				
				case System.Drawing.Drawing2D.PenAlignment.Center:  obj = PenAlignment.Center;  break;
				
				case System.Drawing.Drawing2D.PenAlignment.Inset:  obj = PenAlignment.Inset;  break;
				
				case System.Drawing.Drawing2D.PenAlignment.Outset:  obj = PenAlignment.Outset;  break;
				
				case System.Drawing.Drawing2D.PenAlignment.Left:  obj = PenAlignment.Left;  break;
				
				case System.Drawing.Drawing2D.PenAlignment.Right:  obj = PenAlignment.Right;  break;
				
			}
			return (PenAlignment) obj;
		}
	}
	
	/// <summary>
	/// Converts the kind of fill a pen uses. Only the enum value crosses over; any brush, texture
	/// or gradient behind it is not touched here.
	/// </summary>
	internal class EnumPenType
	{
		public static System.Drawing.Drawing2D.PenType W2I_PenType(PenType enumObj)
		{
			System.Object obj = System.Drawing.Drawing2D.PenType.SolidColor;
			switch (enumObj)
			{
				
				case PenType.SolidColor:  obj = System.Drawing.Drawing2D.PenType.SolidColor;  break;
				
				case PenType.HatchFill:  obj = System.Drawing.Drawing2D.PenType.HatchFill;  break;
				
				case PenType.TextureFill:  obj = System.Drawing.Drawing2D.PenType.TextureFill;  break;
				
				case PenType.PathGradient:  obj = System.Drawing.Drawing2D.PenType.PathGradient;  break;
				
				case PenType.LinearGradient:  obj = System.Drawing.Drawing2D.PenType.LinearGradient;  break;
				
			}
			return (System.Drawing.Drawing2D.PenType) obj;
		}
		/// <summary>
		/// Reverse of W2I_PenType over the same five names. An unlisted value comes back as
		/// SolidColor.
		/// </summary>
		public static PenType I2W_PenType(System.Drawing.Drawing2D.PenType enumObj)
		{
			System.Object obj = PenType.SolidColor;
			switch (enumObj)
			{
				
				case System.Drawing.Drawing2D.PenType.SolidColor:  obj = PenType.SolidColor;  break;
				
				case System.Drawing.Drawing2D.PenType.HatchFill:  obj = PenType.HatchFill;  break;
				
				case System.Drawing.Drawing2D.PenType.TextureFill:  obj = PenType.TextureFill;  break;
				
				case System.Drawing.Drawing2D.PenType.PathGradient:  obj = PenType.PathGradient;  break;
				
				case System.Drawing.Drawing2D.PenType.LinearGradient:  obj = PenType.LinearGradient;  break;
				
			}
			return (PenType) obj;
		}
	}
	
	/// <summary>
	/// Converts the dash pattern selector. The six names match one for one, and an unmatched value
	/// becomes Solid.
	/// </summary>
	internal class EnumDashStyle
	{
		public static System.Drawing.Drawing2D.DashStyle W2I_DashStyle(DashStyle enumObj)
		{
			System.Object obj = System.Drawing.Drawing2D.DashStyle.Solid;
			switch (enumObj)
			{
				
				case DashStyle.Solid:  obj = System.Drawing.Drawing2D.DashStyle.Solid;  break;
				
				case DashStyle.Dash:  obj = System.Drawing.Drawing2D.DashStyle.Dash;  break;
				
				case DashStyle.Dot:  obj = System.Drawing.Drawing2D.DashStyle.Dot;  break;
				
				case DashStyle.DashDot:  obj = System.Drawing.Drawing2D.DashStyle.DashDot;  break;
				
				case DashStyle.DashDotDot:  obj = System.Drawing.Drawing2D.DashStyle.DashDotDot;  break;
				
				// Only the style member is translated. A custom pattern's dash lengths are never
				// passed to this method, so callers must carry them separately.
				case DashStyle.Custom:  obj = System.Drawing.Drawing2D.DashStyle.Custom;  break;
				
			}
			return (System.Drawing.Drawing2D.DashStyle) obj;
		}
		public static DashStyle I2W_DashStyle(System.Drawing.Drawing2D.DashStyle enumObj)
		{
			System.Object obj = DashStyle.Solid;
			switch (enumObj)
			{
				
				case System.Drawing.Drawing2D.DashStyle.Solid:  obj = DashStyle.Solid;  break;
				
				case System.Drawing.Drawing2D.DashStyle.Dash:  obj = DashStyle.Dash;  break;
				
				case System.Drawing.Drawing2D.DashStyle.Dot:  obj = DashStyle.Dot;  break;
				
				case System.Drawing.Drawing2D.DashStyle.DashDot:  obj = DashStyle.DashDot;  break;
				
				case System.Drawing.Drawing2D.DashStyle.DashDotDot:  obj = DashStyle.DashDotDot;  break;
				
				case System.Drawing.Drawing2D.DashStyle.Custom:  obj = DashStyle.Custom;  break;
				
			}
			return (DashStyle) obj;
		}
	}
	
	/// <summary>
	/// Converts the warp used on a graphics path. There are only two members, and Perspective is
	/// both the first case and the fallback.
	/// </summary>
	internal class EnumWarpMode
	{
		public static System.Drawing.Drawing2D.WarpMode W2I_WarpMode(WarpMode enumObj)
		{
			System.Object obj = System.Drawing.Drawing2D.WarpMode.Perspective;
			switch (enumObj)
			{
				
				case WarpMode.Perspective:  obj = System.Drawing.Drawing2D.WarpMode.Perspective;  break;
				
				case WarpMode.Bilinear:  obj = System.Drawing.Drawing2D.WarpMode.Bilinear;  break;
				
			}
			return (System.Drawing.Drawing2D.WarpMode) obj;
		}
		public static WarpMode I2W_WarpMode(System.Drawing.Drawing2D.WarpMode enumObj)
		{
			System.Object obj = WarpMode.Perspective;
			switch (enumObj)
			{
				
				case System.Drawing.Drawing2D.WarpMode.Perspective:  obj = WarpMode.Perspective;  break;
				
				case System.Drawing.Drawing2D.WarpMode.Bilinear:  obj = WarpMode.Bilinear;  break;
				
			}
			return (WarpMode) obj;
		}
	}
	
	/// <summary>
	/// StringFormatFlags is a flags enum, so callers may pass several bits OR-ed together. A single
	/// flag matches its case; every other value, including combinations and zero, takes the default
	/// branch.
	/// </summary>
	internal class EnumStringFormatFlags
	{
		/// <summary>
		/// Single flags map by name. Anything else is converted through its integer value in the
		/// default branch.
		/// </summary>
		public static System.Drawing.StringFormatFlags W2I_StringFormatFlags(StringFormatFlags enumObj)
		{
			// Every path through the switch assigns obj, because the default branch handles
			// whatever the named cases miss. This seed is therefore always overwritten.
			System.Object obj = System.Drawing.StringFormatFlags.DirectionRightToLeft;
			switch (enumObj)
			{
				
				case StringFormatFlags.DirectionRightToLeft:  obj = System.Drawing.StringFormatFlags.DirectionRightToLeft;  break;
				
				case StringFormatFlags.DirectionVertical:  obj = System.Drawing.StringFormatFlags.DirectionVertical;  break;
				
				case StringFormatFlags.FitBlackBox:  obj = System.Drawing.StringFormatFlags.FitBlackBox;  break;
				
				case StringFormatFlags.DisplayFormatControl:  obj = System.Drawing.StringFormatFlags.DisplayFormatControl;  break;
				
				case StringFormatFlags.NoFontFallback:  obj = System.Drawing.StringFormatFlags.NoFontFallback;  break;
				
				case StringFormatFlags.MeasureTrailingSpaces:  obj = System.Drawing.StringFormatFlags.MeasureTrailingSpaces;  break;
				
				case StringFormatFlags.NoWrap:  obj = System.Drawing.StringFormatFlags.NoWrap;  break;
				
				case StringFormatFlags.LineLimit:  obj = System.Drawing.StringFormatFlags.LineLimit;  break;
				
				case StringFormatFlags.NoClip:  obj = System.Drawing.StringFormatFlags.NoClip;  break;
				
				// The number is copied unchanged, so a combination keeps its flags only if both
				// enums give each flag the same bit. For example, System.Drawing's NoWrap is
				// 0x1000 and NoClip is 0x4000, so NoWrap|NoClip is 0x5000 and arrives here to be
				// cast straight across. No flags (0) is cast across as 0 in the same way.
				default:  obj = (System.Drawing.StringFormatFlags)(int)enumObj;  break;
				
			}
			return (System.Drawing.StringFormatFlags) obj;
		}
		/// <summary>
		/// Reverse of W2I_StringFormatFlags. Named single flags map by name, and combined or zero
		/// values are copied numerically.
		/// </summary>
		public static StringFormatFlags I2W_StringFormatFlags(System.Drawing.StringFormatFlags enumObj)
		{
			System.Object obj = StringFormatFlags.DirectionRightToLeft;
			switch (enumObj)
			{
				
				case System.Drawing.StringFormatFlags.DirectionRightToLeft:  obj = StringFormatFlags.DirectionRightToLeft;  break;
				
				case System.Drawing.StringFormatFlags.DirectionVertical:  obj = StringFormatFlags.DirectionVertical;  break;
				
				case System.Drawing.StringFormatFlags.FitBlackBox:  obj = StringFormatFlags.FitBlackBox;  break;
				
				case System.Drawing.StringFormatFlags.DisplayFormatControl:  obj = StringFormatFlags.DisplayFormatControl;  break;
				
				case System.Drawing.StringFormatFlags.NoFontFallback:  obj = StringFormatFlags.NoFontFallback;  break;
				
				case System.Drawing.StringFormatFlags.MeasureTrailingSpaces:  obj = StringFormatFlags.MeasureTrailingSpaces;  break;
				
				case System.Drawing.StringFormatFlags.NoWrap:  obj = StringFormatFlags.NoWrap;  break;
				
				case System.Drawing.StringFormatFlags.LineLimit:  obj = StringFormatFlags.LineLimit;  break;
				
				case System.Drawing.StringFormatFlags.NoClip:  obj = StringFormatFlags.NoClip;  break;
				
				// For combinations read from a System.Drawing StringFormat, the local enum gets
				// exactly these bits. Its members must keep System.Drawing's bit values for the
				// result to name the same flags.
				default:  obj = (StringFormatFlags)(int)enumObj;  break;
				
			}
			return (StringFormatFlags) obj;
		}
	}
	
	/// <summary>
	/// Converts text alignment along a line. Near, Center and Far are the only members, and Near is
	/// the fallback both ways.
	/// </summary>
	internal class EnumStringAlignment
	{
		public static System.Drawing.StringAlignment W2I_StringAlignment(StringAlignment enumObj)
		{
			System.Object obj = System.Drawing.StringAlignment.Near;
			switch (enumObj)
			{
				
				case StringAlignment.Near:  obj = System.Drawing.StringAlignment.Near;  break;
				
				case StringAlignment.Center:  obj = System.Drawing.StringAlignment.Center;  break;
				
				case StringAlignment.Far:  obj = System.Drawing.StringAlignment.Far;  break;
				
			}
			return (System.Drawing.StringAlignment) obj;
		}
		public static StringAlignment I2W_StringAlignment(System.Drawing.StringAlignment enumObj)
		{
			System.Object obj = StringAlignment.Near;
			switch (enumObj)
			{
				
				case System.Drawing.StringAlignment.Near:  obj = StringAlignment.Near;  break;
				
				case System.Drawing.StringAlignment.Center:  obj = StringAlignment.Center;  break;
				
				case System.Drawing.StringAlignment.Far:  obj = StringAlignment.Far;  break;
				
			}
			return (StringAlignment) obj;
		}
	}
	
	/// <summary>
	/// Converts how text that overflows its layout box is cut off. All six names match one for one,
	/// and an unmatched value becomes None, which does no trimming.
	/// </summary>
	internal class EnumStringTrimming
	{
		public static System.Drawing.StringTrimming W2I_StringTrimming(StringTrimming enumObj)
		{
			System.Object obj = System.Drawing.StringTrimming.None;
			switch (enumObj)
			{
				
				case StringTrimming.None:  obj = System.Drawing.StringTrimming.None;  break;
				
				case StringTrimming.Character:  obj = System.Drawing.StringTrimming.Character;  break;
				
				case StringTrimming.Word:  obj = System.Drawing.StringTrimming.Word;  break;
				
				case StringTrimming.EllipsisCharacter:  obj = System.Drawing.StringTrimming.EllipsisCharacter;  break;
				
				case StringTrimming.EllipsisWord:  obj = System.Drawing.StringTrimming.EllipsisWord;  break;
				
				case StringTrimming.EllipsisPath:  obj = System.Drawing.StringTrimming.EllipsisPath;  break;
				
			}
			return (System.Drawing.StringTrimming) obj;
		}
		public static StringTrimming I2W_StringTrimming(System.Drawing.StringTrimming enumObj)
		{
			System.Object obj = StringTrimming.None;
			switch (enumObj)
			{
				
				case System.Drawing.StringTrimming.None:  obj = StringTrimming.None;  break;
				
				case System.Drawing.StringTrimming.Character:  obj = StringTrimming.Character;  break;
				
				case System.Drawing.StringTrimming.Word:  obj = StringTrimming.Word;  break;
				
				case System.Drawing.StringTrimming.EllipsisCharacter:  obj = StringTrimming.EllipsisCharacter;  break;
				
				case System.Drawing.StringTrimming.EllipsisWord:  obj = StringTrimming.EllipsisWord;  break;
				
				case System.Drawing.StringTrimming.EllipsisPath:  obj = StringTrimming.EllipsisPath;  break;
				
			}
			return (StringTrimming) obj;
		}
	}
	
	/// <summary>
	/// Converts how an ampersand hotkey prefix in text is treated. The three names match directly,
	/// and an unmatched value becomes None.
	/// </summary>
	internal class EnumHotkeyPrefix
	{
		public static System.Drawing.Text.HotkeyPrefix W2I_HotkeyPrefix(HotkeyPrefix enumObj)
		{
			System.Object obj = System.Drawing.Text.HotkeyPrefix.None;
			switch (enumObj)
			{
				
				case HotkeyPrefix.None:  obj = System.Drawing.Text.HotkeyPrefix.None;  break;
				
				case HotkeyPrefix.Show:  obj = System.Drawing.Text.HotkeyPrefix.Show;  break;
				
				case HotkeyPrefix.Hide:  obj = System.Drawing.Text.HotkeyPrefix.Hide;  break;
				
			}
			return (System.Drawing.Text.HotkeyPrefix) obj;
		}
		public static HotkeyPrefix I2W_HotkeyPrefix(System.Drawing.Text.HotkeyPrefix enumObj)
		{
			System.Object obj = HotkeyPrefix.None;
			switch (enumObj)
			{
				
				case System.Drawing.Text.HotkeyPrefix.None:  obj = HotkeyPrefix.None;  break;
				
				case System.Drawing.Text.HotkeyPrefix.Show:  obj = HotkeyPrefix.Show;  break;
				
				case System.Drawing.Text.HotkeyPrefix.Hide:  obj = HotkeyPrefix.Hide;  break;
				
			}
			return (HotkeyPrefix) obj;
		}
	}
	
	/// <summary>
	/// Converts digit substitution for text. The fallback is User in both directions. In
	/// System.Drawing, User has the value 0, so an unmatched local value gives the same result as a
	/// zero.
	/// </summary>
	internal class EnumStringDigitSubstitute
	{
		public static System.Drawing.StringDigitSubstitute W2I_StringDigitSubstitute(StringDigitSubstitute enumObj)
		{
			System.Object obj = System.Drawing.StringDigitSubstitute.User;
			switch (enumObj)
			{
				
				case StringDigitSubstitute.User:  obj = System.Drawing.StringDigitSubstitute.User;  break;
				
				case StringDigitSubstitute.None:  obj = System.Drawing.StringDigitSubstitute.None;  break;
				
				case StringDigitSubstitute.National:  obj = System.Drawing.StringDigitSubstitute.National;  break;
				
				case StringDigitSubstitute.Traditional:  obj = System.Drawing.StringDigitSubstitute.Traditional;  break;
				
			}
			return (System.Drawing.StringDigitSubstitute) obj;
		}
		public static StringDigitSubstitute I2W_StringDigitSubstitute(System.Drawing.StringDigitSubstitute enumObj)
		{
			System.Object obj = StringDigitSubstitute.User;
			switch (enumObj)
			{
				
				case System.Drawing.StringDigitSubstitute.User:  obj = StringDigitSubstitute.User;  break;
				
				case System.Drawing.StringDigitSubstitute.None:  obj = StringDigitSubstitute.None;  break;
				
				case System.Drawing.StringDigitSubstitute.National:  obj = StringDigitSubstitute.National;  break;
				
				case System.Drawing.StringDigitSubstitute.Traditional:  obj = StringDigitSubstitute.Traditional;  break;
				
			}
			return (StringDigitSubstitute) obj;
		}
	}
	
	/// <summary>
	/// Converts the access mode used when locking bitmap bits. System.Drawing gives ReadOnly 1,
	/// WriteOnly 2, ReadWrite 3 and UserInputBuffer 4, and callers may combine them.
	/// </summary>
	internal class EnumImageLockMode
	{
		/// <summary>
		/// Only the four single names are matched. A combination such as ReadWrite|UserInputBuffer
		/// (3|4 = 7) on the local side matches nothing and returns ReadOnly.
		/// </summary>
		public static System.Drawing.Imaging.ImageLockMode W2I_ImageLockMode(ImageLockMode enumObj)
		{
			System.Object obj = System.Drawing.Imaging.ImageLockMode.ReadOnly;
			switch (enumObj)
			{
				
				case ImageLockMode.ReadOnly:  obj = System.Drawing.Imaging.ImageLockMode.ReadOnly;  break;
				
				case ImageLockMode.WriteOnly:  obj = System.Drawing.Imaging.ImageLockMode.WriteOnly;  break;
				
				case ImageLockMode.ReadWrite:  obj = System.Drawing.Imaging.ImageLockMode.ReadWrite;  break;
				
				case ImageLockMode.UserInputBuffer:  obj = System.Drawing.Imaging.ImageLockMode.UserInputBuffer;  break;
				
			}
			return (System.Drawing.Imaging.ImageLockMode) obj;
		}
		/// <summary>
		/// Reverse of W2I_ImageLockMode. A System.Drawing value of 7 (ReadWrite|UserInputBuffer)
		/// matches none of these cases and comes back as the local ReadOnly.
		/// </summary>
		public static ImageLockMode I2W_ImageLockMode(System.Drawing.Imaging.ImageLockMode enumObj)
		{
			System.Object obj = ImageLockMode.ReadOnly;
			switch (enumObj)
			{
				
				case System.Drawing.Imaging.ImageLockMode.ReadOnly:  obj = ImageLockMode.ReadOnly;  break;
				
				case System.Drawing.Imaging.ImageLockMode.WriteOnly:  obj = ImageLockMode.WriteOnly;  break;
				
				case System.Drawing.Imaging.ImageLockMode.ReadWrite:  obj = ImageLockMode.ReadWrite;  break;
				
				case System.Drawing.Imaging.ImageLockMode.UserInputBuffer:  obj = ImageLockMode.UserInputBuffer;  break;
				
			}
			return (ImageLockMode) obj;
		}
	}
	
	/// <summary>
	/// Converts which kind of drawing a colour adjustment applies to. Default is the fallback in
	/// both directions.
	/// </summary>
	internal class EnumColorAdjustType
	{
		public static System.Drawing.Imaging.ColorAdjustType W2I_ColorAdjustType(ColorAdjustType enumObj)
		{
			System.Object obj = System.Drawing.Imaging.ColorAdjustType.Default;
			switch (enumObj)
			{
				
				case ColorAdjustType.Default:  obj = System.Drawing.Imaging.ColorAdjustType.Default;  break;
				
				case ColorAdjustType.Bitmap:  obj = System.Drawing.Imaging.ColorAdjustType.Bitmap;  break;
				
				case ColorAdjustType.Brush:  obj = System.Drawing.Imaging.ColorAdjustType.Brush;  break;
				
				case ColorAdjustType.Pen:  obj = System.Drawing.Imaging.ColorAdjustType.Pen;  break;
				
				case ColorAdjustType.Text:  obj = System.Drawing.Imaging.ColorAdjustType.Text;  break;
				
				// Count and Any are translated like any other member. No check keeps them out of
				// the result.
				case ColorAdjustType.Count:  obj = System.Drawing.Imaging.ColorAdjustType.Count;  break;
				
				case ColorAdjustType.Any:  obj = System.Drawing.Imaging.ColorAdjustType.Any;  break;
				
			}
			return (System.Drawing.Imaging.ColorAdjustType) obj;
		}
		public static ColorAdjustType I2W_ColorAdjustType(System.Drawing.Imaging.ColorAdjustType enumObj)
		{
			System.Object obj = ColorAdjustType.Default;
			switch (enumObj)
			{
				
				case System.Drawing.Imaging.ColorAdjustType.Default:  obj = ColorAdjustType.Default;  break;
				
				case System.Drawing.Imaging.ColorAdjustType.Bitmap:  obj = ColorAdjustType.Bitmap;  break;
				
				case System.Drawing.Imaging.ColorAdjustType.Brush:  obj = ColorAdjustType.Brush;  break;
				
				case System.Drawing.Imaging.ColorAdjustType.Pen:  obj = ColorAdjustType.Pen;  break;
				
				case System.Drawing.Imaging.ColorAdjustType.Text:  obj = ColorAdjustType.Text;  break;
				
				case System.Drawing.Imaging.ColorAdjustType.Count:  obj = ColorAdjustType.Count;  break;
				
				case System.Drawing.Imaging.ColorAdjustType.Any:  obj = ColorAdjustType.Any;  break;
				
			}
			return (ColorAdjustType) obj;
		}
	}
	
	/// <summary>
	/// Converts the CMYK channel selector. The C, M, Y and K channels and ColorChannelLast map by
	/// name, and an unmatched value becomes ColorChannelC.
	/// </summary>
	internal class EnumColorChannelFlag
	{
		public static System.Drawing.Imaging.ColorChannelFlag W2I_ColorChannelFlag(ColorChannelFlag enumObj)
		{
			System.Object obj = System.Drawing.Imaging.ColorChannelFlag.ColorChannelC;
			switch (enumObj)
			{
				
				case ColorChannelFlag.ColorChannelC:  obj = System.Drawing.Imaging.ColorChannelFlag.ColorChannelC;  break;
				
				case ColorChannelFlag.ColorChannelM:  obj = System.Drawing.Imaging.ColorChannelFlag.ColorChannelM;  break;
				
				case ColorChannelFlag.ColorChannelY:  obj = System.Drawing.Imaging.ColorChannelFlag.ColorChannelY;  break;
				
				case ColorChannelFlag.ColorChannelK:  obj = System.Drawing.Imaging.ColorChannelFlag.ColorChannelK;  break;
				
				case ColorChannelFlag.ColorChannelLast:  obj = System.Drawing.Imaging.ColorChannelFlag.ColorChannelLast;  break;
				
			}
			return (System.Drawing.Imaging.ColorChannelFlag) obj;
		}
		public static ColorChannelFlag I2W_ColorChannelFlag(System.Drawing.Imaging.ColorChannelFlag enumObj)
		{
			System.Object obj = ColorChannelFlag.ColorChannelC;
			switch (enumObj)
			{
				
				case System.Drawing.Imaging.ColorChannelFlag.ColorChannelC:  obj = ColorChannelFlag.ColorChannelC;  break;
				
				case System.Drawing.Imaging.ColorChannelFlag.ColorChannelM:  obj = ColorChannelFlag.ColorChannelM;  break;
				
				case System.Drawing.Imaging.ColorChannelFlag.ColorChannelY:  obj = ColorChannelFlag.ColorChannelY;  break;
				
				case System.Drawing.Imaging.ColorChannelFlag.ColorChannelK:  obj = ColorChannelFlag.ColorChannelK;  break;
				
				case System.Drawing.Imaging.ColorChannelFlag.ColorChannelLast:  obj = ColorChannelFlag.ColorChannelLast;  break;
				
			}
			return (ColorChannelFlag) obj;
		}
	}
	
	/// <summary>
	/// Converts how a colour matrix treats gray shades. Default, SkipGrays and AltGrays match by
	/// name, and anything else becomes Default.
	/// </summary>
	internal class EnumColorMatrixFlag
	{
		public static System.Drawing.Imaging.ColorMatrixFlag W2I_ColorMatrixFlag(ColorMatrixFlag enumObj)
		{
			System.Object obj = System.Drawing.Imaging.ColorMatrixFlag.Default;
			switch (enumObj)
			{
				
				case ColorMatrixFlag.Default:  obj = System.Drawing.Imaging.ColorMatrixFlag.Default;  break;
				
				case ColorMatrixFlag.SkipGrays:  obj = System.Drawing.Imaging.ColorMatrixFlag.SkipGrays;  break;
				
				case ColorMatrixFlag.AltGrays:  obj = System.Drawing.Imaging.ColorMatrixFlag.AltGrays;  break;
				
			}
			return (System.Drawing.Imaging.ColorMatrixFlag) obj;
		}
		public static ColorMatrixFlag I2W_ColorMatrixFlag(System.Drawing.Imaging.ColorMatrixFlag enumObj)
		{
			System.Object obj = ColorMatrixFlag.Default;
			switch (enumObj)
			{
				
				case System.Drawing.Imaging.ColorMatrixFlag.Default:  obj = ColorMatrixFlag.Default;  break;
				
				case System.Drawing.Imaging.ColorMatrixFlag.SkipGrays:  obj = ColorMatrixFlag.SkipGrays;  break;
				
				case System.Drawing.Imaging.ColorMatrixFlag.AltGrays:  obj = ColorMatrixFlag.AltGrays;  break;
				
			}
			return (ColorMatrixFlag) obj;
		}
	}
}
