/*
 * Converts enum values in both directions between the local ImageCodecFlags,
 * EncoderParameterValueType and PixelFormat types and their System.Drawing.Imaging namesakes. Each
 * of the three static classes pairs a W2I method, which turns a local value into the GDI+ one,
 * with an I2W method that goes the other way. Both use a switch that matches members by name
 * rather than casting numeric values. The classes hold no state, so the methods can be called in
 * any order. When no case matches, a method returns a fixed preset. Only I2W_ImageCodecFlags goes
 * further, splitting an unmatched input into its single flags.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// enumeration to GDI+ 
	/// </summary>
	internal class EnumImageCodecFlags
	{
		/// <summary>
		/// Only the nine single named flags are matched. A local value holding several flags at
		/// once hits the default branch and comes back as Encoder, so combinations survive only the
		/// GDI+-to-local direction.
		/// </summary>
		public static System.Drawing.Imaging.ImageCodecFlags W2I_ImageCodecFlags(ImageCodecFlags enumObj)
		{
			// Encoder is the result whenever no case matches, so a caller cannot tell an unmatched
			// input from a real Encoder.
			System.Drawing.Imaging.ImageCodecFlags enImageCodecFlags = System.Drawing.Imaging.ImageCodecFlags.Encoder;
			switch(enumObj)
			{
				case ImageCodecFlags.Encoder:
					enImageCodecFlags = System.Drawing.Imaging.ImageCodecFlags.Encoder;
					break;
				case ImageCodecFlags.Decoder:
					enImageCodecFlags = System.Drawing.Imaging.ImageCodecFlags.Decoder;
					break;
				case ImageCodecFlags.SupportBitmap:
					enImageCodecFlags = System.Drawing.Imaging.ImageCodecFlags.SupportBitmap;
					break;
				case ImageCodecFlags.SupportVector:
					enImageCodecFlags = System.Drawing.Imaging.ImageCodecFlags.SupportVector;
					break;
				case ImageCodecFlags.SeekableEncode:
					enImageCodecFlags = System.Drawing.Imaging.ImageCodecFlags.SeekableEncode;
					break;
				case ImageCodecFlags.BlockingDecode:
					enImageCodecFlags = System.Drawing.Imaging.ImageCodecFlags.BlockingDecode;
					break;
				case ImageCodecFlags.Builtin:
					enImageCodecFlags = System.Drawing.Imaging.ImageCodecFlags.Builtin;
					break;
				case ImageCodecFlags.System:
					enImageCodecFlags = System.Drawing.Imaging.ImageCodecFlags.System;
					break;
				case ImageCodecFlags.User:
					enImageCodecFlags = System.Drawing.Imaging.ImageCodecFlags.User;
					break;
				// The default branch leaves the Encoder preset untouched.
				default:
					break;
			}
				
			return enImageCodecFlags;
		}

		/// <summary>
		/// Turns a GDI+ codec flag value into the local one. Unlike the reverse method, it also
		/// accepts a value built from several flags, such as the Encoder | Decoder | Builtin set a
		/// built-in codec reports in ImageCodecInfo.Flags.
		/// </summary>
		public static ImageCodecFlags I2W_ImageCodecFlags(System.Drawing.Imaging.ImageCodecFlags enumObj)
		{
			// This preset is kept for an input that has no case of its own and, after the default
			// branch, still yields nothing.
			ImageCodecFlags enImageCodecFlags = ImageCodecFlags.Encoder;
			switch(enumObj)
			{
				case System.Drawing.Imaging.ImageCodecFlags.Encoder:
					enImageCodecFlags = ImageCodecFlags.Encoder;
					break;
				case System.Drawing.Imaging.ImageCodecFlags.Decoder:
					enImageCodecFlags = ImageCodecFlags.Decoder;
					break;
				case System.Drawing.Imaging.ImageCodecFlags.SupportBitmap:
					enImageCodecFlags = ImageCodecFlags.SupportBitmap;
					break;
				case System.Drawing.Imaging.ImageCodecFlags.SupportVector:
					enImageCodecFlags = ImageCodecFlags.SupportVector;
					break;
				case System.Drawing.Imaging.ImageCodecFlags.SeekableEncode:
					enImageCodecFlags = ImageCodecFlags.SeekableEncode;
					break;
				case System.Drawing.Imaging.ImageCodecFlags.BlockingDecode:
					enImageCodecFlags = ImageCodecFlags.BlockingDecode;
					break;
				case System.Drawing.Imaging.ImageCodecFlags.Builtin:
					enImageCodecFlags = ImageCodecFlags.Builtin;
					break;
				case System.Drawing.Imaging.ImageCodecFlags.System:
					enImageCodecFlags = ImageCodecFlags.System;
					break;
				case System.Drawing.Imaging.ImageCodecFlags.User:
					enImageCodecFlags = ImageCodecFlags.User;
					break;
				default:
					// Reached by any value that is not exactly one named flag. Assigning the
					// literal 0 needs no cast because C# converts 0 to any enum type implicitly.
					ImageCodecFlags enCombined = 0;
					// Each named GDI+ flag whose bits are set in the input is mapped on its own by
					// a recursive call and ORed into enCombined. Every value GetValues yields is
					// one of the nine cases above, so each recursive call returns straight from
					// the switch without recursing again. Example: Encoder | Decoder is 1 | 2 = 3,
					// so the loop ORs the local Encoder and the local Decoder together.
					foreach (System.Drawing.Imaging.ImageCodecFlags enFlag in System.Enum.GetValues(typeof(System.Drawing.Imaging.ImageCodecFlags)))
						if ((enumObj & enFlag) != 0)
							enCombined |= I2W_ImageCodecFlags(enFlag);
					// If enCombined is still 0, as when the input is 0 or holds only bits that no
					// named flag covers, the Encoder preset stands. Bits outside the named flags
					// are dropped in either case.
					if (enCombined != 0)
						enImageCodecFlags = enCombined;
					break;
			}
			
			return enImageCodecFlags;
		}
	}

	/// <summary>
	/// enumeration from GDI+ 
	/// </summary>
	internal class EnumEncoderParameterValueType
	{
		/// <summary>
		/// Maps each local value type to the GDI+ member of the same name. There is no default
		/// branch, so an unlisted value simply keeps the ValueTypeByte preset.
		/// </summary>
		public static System.Drawing.Imaging.EncoderParameterValueType W2I_EncoderParameterValueType(EncoderParameterValueType enumObj)
		{
			// ValueTypeByte doubles as the fallback, so a result of ValueTypeByte may stand for an
			// unmatched input.
			System.Drawing.Imaging.EncoderParameterValueType enEncoderParameterValueType = System.Drawing.Imaging.EncoderParameterValueType.ValueTypeByte;
			switch(enumObj)
			{
				case EncoderParameterValueType.ValueTypeByte:
					enEncoderParameterValueType = System.Drawing.Imaging.EncoderParameterValueType.ValueTypeByte;
					break;
				case EncoderParameterValueType.ValueTypeAscii:
					enEncoderParameterValueType = System.Drawing.Imaging.EncoderParameterValueType.ValueTypeAscii;
					break;
				case EncoderParameterValueType.ValueTypeShort:
					enEncoderParameterValueType = System.Drawing.Imaging.EncoderParameterValueType.ValueTypeShort;
					break;
				case EncoderParameterValueType.ValueTypeLong:
					enEncoderParameterValueType = System.Drawing.Imaging.EncoderParameterValueType.ValueTypeLong;
					break;
				case EncoderParameterValueType.ValueTypeRational:
					enEncoderParameterValueType = System.Drawing.Imaging.EncoderParameterValueType.ValueTypeRational;
					break;
				case EncoderParameterValueType.ValueTypeLongRange:
					enEncoderParameterValueType = System.Drawing.Imaging.EncoderParameterValueType.ValueTypeLongRange;
					break;
				case EncoderParameterValueType.ValueTypeUndefined:
					enEncoderParameterValueType = System.Drawing.Imaging.EncoderParameterValueType.ValueTypeUndefined;
					break;
				case EncoderParameterValueType.ValueTypeRationalRange:
					enEncoderParameterValueType = System.Drawing.Imaging.EncoderParameterValueType.ValueTypeRationalRange;
					break;
			}
			return enEncoderParameterValueType;
		}

		/// <summary>
		/// The reverse of W2I_EncoderParameterValueType. These are plain numbered kinds, not flags,
		/// so no combined values are handled and anything unlisted becomes ValueTypeByte.
		/// </summary>
		public static EncoderParameterValueType I2W_EncoderParameterValueType(System.Drawing.Imaging.EncoderParameterValueType enumObj)
		{
			// The fallback for a value none of the eight cases names.
			EncoderParameterValueType enEncoderParameterValueType = EncoderParameterValueType.ValueTypeByte;
			switch(enumObj)
			{
				case System.Drawing.Imaging.EncoderParameterValueType.ValueTypeByte:
					enEncoderParameterValueType = EncoderParameterValueType.ValueTypeByte;
					break;
				case System.Drawing.Imaging.EncoderParameterValueType.ValueTypeAscii:
					enEncoderParameterValueType = EncoderParameterValueType.ValueTypeAscii;
					break;
				case System.Drawing.Imaging.EncoderParameterValueType.ValueTypeShort:
					enEncoderParameterValueType = EncoderParameterValueType.ValueTypeShort;
					break;
				case System.Drawing.Imaging.EncoderParameterValueType.ValueTypeLong:
					enEncoderParameterValueType = EncoderParameterValueType.ValueTypeLong;
					break;
				case System.Drawing.Imaging.EncoderParameterValueType.ValueTypeRational:
					enEncoderParameterValueType = EncoderParameterValueType.ValueTypeRational;
					break;
				case System.Drawing.Imaging.EncoderParameterValueType.ValueTypeLongRange:
					enEncoderParameterValueType = EncoderParameterValueType.ValueTypeLongRange;
					break;
				case System.Drawing.Imaging.EncoderParameterValueType.ValueTypeUndefined:
					enEncoderParameterValueType = EncoderParameterValueType.ValueTypeUndefined;
					break;
				case System.Drawing.Imaging.EncoderParameterValueType.ValueTypeRationalRange:
					enEncoderParameterValueType = EncoderParameterValueType.ValueTypeRationalRange;
					break;
			}
			return enEncoderParameterValueType;
		}
	}

	/// <summary>
	/// enumeration from GDI+ 
	/// </summary>
	internal class EnumPixelFormat
	{
		/// <summary>
		/// Pairs each local pixel format with its GDI+ namesake by exact match only. This includes
		/// the flag-like members Indexed, Gdi, Alpha, PAlpha, Extended and Canonical.
		/// </summary>
		public static System.Drawing.Imaging.PixelFormat W2I_PixelFormat(PixelFormat enumObj)
		{
			// Indexed is the fallback. It is a flag rather than a usable bitmap format, so a
			// result of Indexed can mean either a real Indexed input or an unmatched one.
			System.Drawing.Imaging.PixelFormat enPixelFormat = System.Drawing.Imaging.PixelFormat.Indexed;
			switch(enumObj)
			{
				case PixelFormat.Indexed:
					enPixelFormat = System.Drawing.Imaging.PixelFormat.Indexed;
					break;
				case PixelFormat.Gdi:
					enPixelFormat = System.Drawing.Imaging.PixelFormat.Gdi;
					break;
				case PixelFormat.Alpha:
					enPixelFormat = System.Drawing.Imaging.PixelFormat.Alpha;
					break;
				case PixelFormat.PAlpha:
					enPixelFormat = System.Drawing.Imaging.PixelFormat.PAlpha;
					break;
				case PixelFormat.Extended:
					enPixelFormat = System.Drawing.Imaging.PixelFormat.Extended;
					break;
				case PixelFormat.Canonical:
					enPixelFormat = System.Drawing.Imaging.PixelFormat.Canonical;
					break;
				case PixelFormat.Undefined:
					enPixelFormat = System.Drawing.Imaging.PixelFormat.Undefined;
					break;
				case PixelFormat.Format1bppIndexed:
					enPixelFormat = System.Drawing.Imaging.PixelFormat.Format1bppIndexed;
					break;
				case PixelFormat.Format4bppIndexed:
					enPixelFormat = System.Drawing.Imaging.PixelFormat.Format4bppIndexed;
					break;
				case PixelFormat.Format8bppIndexed:
					enPixelFormat = System.Drawing.Imaging.PixelFormat.Format8bppIndexed;
					break;
				case PixelFormat.Format16bppGrayScale:
					enPixelFormat = System.Drawing.Imaging.PixelFormat.Format16bppGrayScale;
					break;
				case PixelFormat.Format16bppRgb555:
					enPixelFormat = System.Drawing.Imaging.PixelFormat.Format16bppRgb555;
					break;
				case PixelFormat.Format16bppRgb565:
					enPixelFormat = System.Drawing.Imaging.PixelFormat.Format16bppRgb565;
					break;
				case PixelFormat.Format16bppArgb1555:
					enPixelFormat = System.Drawing.Imaging.PixelFormat.Format16bppArgb1555;
					break;
				case PixelFormat.Format24bppRgb:
					enPixelFormat = System.Drawing.Imaging.PixelFormat.Format24bppRgb;
					break;
				case PixelFormat.Format32bppRgb:
					enPixelFormat = System.Drawing.Imaging.PixelFormat.Format32bppRgb;
					break;
				case PixelFormat.Format32bppArgb:
					enPixelFormat = System.Drawing.Imaging.PixelFormat.Format32bppArgb;
					break;
				case PixelFormat.Format32bppPArgb:
					enPixelFormat = System.Drawing.Imaging.PixelFormat.Format32bppPArgb;
					break;
				case PixelFormat.Format48bppRgb:
					enPixelFormat = System.Drawing.Imaging.PixelFormat.Format48bppRgb;
					break;
				case PixelFormat.Format64bppArgb:
					enPixelFormat = System.Drawing.Imaging.PixelFormat.Format64bppArgb;
					break;
				case PixelFormat.Format64bppPArgb:
					enPixelFormat = System.Drawing.Imaging.PixelFormat.Format64bppPArgb;
					break;
				// Max is mapped like any other member even though it marks a limit rather than a
				// format.
				case PixelFormat.Max:
					enPixelFormat = System.Drawing.Imaging.PixelFormat.Max;
					break;
			}
			return enPixelFormat;
		}

		/// <summary>
		/// The exact-match reverse of W2I_PixelFormat. A value that combines flags without being a
		/// listed format, such as Alpha | Gdi, matches no case and returns Indexed.
		/// </summary>
		public static PixelFormat I2W_PixelFormat(System.Drawing.Imaging.PixelFormat enumObj)
		{
			// This preset is what any GDI+ value outside the listed members turns into.
			PixelFormat enPixelFormat = PixelFormat.Indexed;
			switch(enumObj)
			{
				case System.Drawing.Imaging.PixelFormat.Indexed:
					enPixelFormat = PixelFormat.Indexed;
					break;
				case System.Drawing.Imaging.PixelFormat.Gdi:
					enPixelFormat = PixelFormat.Gdi;
					break;
				case System.Drawing.Imaging.PixelFormat.Alpha:
					enPixelFormat = PixelFormat.Alpha;
					break;
				case System.Drawing.Imaging.PixelFormat.PAlpha:
					enPixelFormat = PixelFormat.PAlpha;
					break;
				case System.Drawing.Imaging.PixelFormat.Extended:
					enPixelFormat = PixelFormat.Extended;
					break;
				case System.Drawing.Imaging.PixelFormat.Canonical:
					enPixelFormat = PixelFormat.Canonical;
					break;
				// GDI+ gives PixelFormat.DontCare the same value as Undefined, so a DontCare input
				// lands in this case too and comes back as the local Undefined.
				case System.Drawing.Imaging.PixelFormat.Undefined:
					enPixelFormat = PixelFormat.Undefined;
					break;
				case System.Drawing.Imaging.PixelFormat.Format1bppIndexed:
					enPixelFormat = PixelFormat.Format1bppIndexed;
					break;
				case System.Drawing.Imaging.PixelFormat.Format4bppIndexed:
					enPixelFormat = PixelFormat.Format4bppIndexed;
					break;
				case System.Drawing.Imaging.PixelFormat.Format8bppIndexed:
					enPixelFormat = PixelFormat.Format8bppIndexed;
					break;
				case System.Drawing.Imaging.PixelFormat.Format16bppGrayScale:
					enPixelFormat = PixelFormat.Format16bppGrayScale;
					break;
				case System.Drawing.Imaging.PixelFormat.Format16bppRgb555:
					enPixelFormat = PixelFormat.Format16bppRgb555;
					break;
				case System.Drawing.Imaging.PixelFormat.Format16bppRgb565:
					enPixelFormat = PixelFormat.Format16bppRgb565;
					break;
				case System.Drawing.Imaging.PixelFormat.Format16bppArgb1555:
					enPixelFormat = PixelFormat.Format16bppArgb1555;
					break;
				case System.Drawing.Imaging.PixelFormat.Format24bppRgb:
					enPixelFormat = PixelFormat.Format24bppRgb;
					break;
				case System.Drawing.Imaging.PixelFormat.Format32bppRgb:
					enPixelFormat = PixelFormat.Format32bppRgb;
					break;
				case System.Drawing.Imaging.PixelFormat.Format32bppArgb:
					enPixelFormat = PixelFormat.Format32bppArgb;
					break;
				case System.Drawing.Imaging.PixelFormat.Format32bppPArgb:
					enPixelFormat = PixelFormat.Format32bppPArgb;
					break;
				case System.Drawing.Imaging.PixelFormat.Format48bppRgb:
					enPixelFormat = PixelFormat.Format48bppRgb;
					break;
				case System.Drawing.Imaging.PixelFormat.Format64bppArgb:
					enPixelFormat = PixelFormat.Format64bppArgb;
					break;
				case System.Drawing.Imaging.PixelFormat.Format64bppPArgb:
					enPixelFormat = PixelFormat.Format64bppPArgb;
					break;
				// Max is carried across unchanged in name, as the forward method does.
				case System.Drawing.Imaging.PixelFormat.Max:
					enPixelFormat = PixelFormat.Max;
					break;
			}
			return enPixelFormat;
		}
	}
}
