/*
 * Wraps a System.Drawing StringFormat behind the IStringFormat interface and forwards each call to
 * the native format. Enum values cross the boundary through I2W/W2I translation helpers. Clone and
 * the two generic-format properties return new ClStringFormat wrappers, so callers never handle
 * the native type directly.
 */
using System;
using System.Drawing;

namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Summary description for ClStringFormat.
	/// </summary>
	internal class ClStringFormat : IStringFormat
	{
		/// <summary>
		/// The wrapped native format; Dispose releases it, so the wrapper is unusable after that
		/// call.
		/// </summary>
		private StringFormat internalObject;
		internal StringFormat NativeObject{get{return internalObject;}}
		public ClStringFormat()
		{
			internalObject = new StringFormat();
		}
		/// <summary>
		/// Wraps the given format as-is, so later changes also affect the caller's instance.
		/// </summary>
		public ClStringFormat(StringFormat obj)
		{
			internalObject = obj;
		}
		// IStringFormat
		#region program Members
		
		public StringFormatFlags FormatFlags
		{
			get{return EnumStringFormatFlags.I2W_StringFormatFlags(internalObject.FormatFlags);}
			set{internalObject.FormatFlags = EnumStringFormatFlags.W2I_StringFormatFlags(value);}		
		}
		public StringAlignment Alignment
		{
			get{return EnumStringAlignment.I2W_StringAlignment(internalObject.Alignment);}
			set{internalObject.Alignment = EnumStringAlignment.W2I_StringAlignment(value);}
		}
		public StringAlignment LineAlignment
		{
			get{return EnumStringAlignment.I2W_StringAlignment(internalObject.LineAlignment);}
			set{internalObject.LineAlignment = EnumStringAlignment.W2I_StringAlignment(value);}			
		}
		public HotkeyPrefix HotkeyPrefix
		{
			get{return EnumHotkeyPrefix.I2W_HotkeyPrefix(internalObject.HotkeyPrefix);}
			set{internalObject.HotkeyPrefix = EnumHotkeyPrefix.W2I_HotkeyPrefix(value);}
		}
		public StringTrimming Trimming
		{
			get{return EnumStringTrimming.I2W_StringTrimming(internalObject.Trimming);}
			set{internalObject.Trimming = EnumStringTrimming.W2I_StringTrimming(value);}
		}
		public StringDigitSubstitute DigitSubstitutionMethod
		{
			// Read-only here; the method is set together with the language through
			// SetDigitSubstitution.
			get{return EnumStringDigitSubstitute.I2W_StringDigitSubstitute(internalObject.DigitSubstitutionMethod);}			
		}
		public void Dispose()
		{
			internalObject.Dispose();
		}
		public object Clone()
		{
			// Clones the native format before wrapping it, so changes to the copy do not reach
			// this instance.
			return new ClStringFormat((StringFormat)internalObject.Clone());
		}
		public int DigitSubstitutionLanguage
		{
			get{return internalObject.DigitSubstitutionLanguage;}
		}
		/// <summary>
		/// Offsets go to the native format unchanged; GetTabStops returns them along with the first
		/// offset.
		/// </summary>
		public void SetTabStops(float firstTabOffset, float[] tabStops)
		{
			internalObject.SetTabStops(firstTabOffset,tabStops);
		}
		public float[] GetTabStops(out float firstTabOffset)
		{
			return internalObject.GetTabStops(out firstTabOffset);
		}
		public void SetDigitSubstitution(int language,StringDigitSubstitute substitute)
		{
			// The substitute enum is translated to the native type before the call; language
			// passes through as given.
			internalObject.SetDigitSubstitution(language,EnumStringDigitSubstitute.W2I_StringDigitSubstitute(substitute));
		}

		#endregion program Members

		#region static program Members
		
		/// <summary>
		/// Builds a new wrapper on every read around the framework's GenericDefault format.
		/// </summary>
		public IStringFormat GenericDefault
		{
			get
			{
				return new ClStringFormat(StringFormat.GenericDefault);			
			}
		}
		public IStringFormat GenericTypographic
		{
			get
			{
				return new ClStringFormat(StringFormat.GenericTypographic);			
			}
		}
		#endregion static program Members
		/// <summary>
		/// Compares native formats, unwrapping a ClStringFormat argument first so two wrappers
		/// around one format are equal.
		/// </summary>
		public bool Equals(object obj)
		{
			ClStringFormat other = obj as ClStringFormat;
			return internalObject.Equals(other != null ? other.internalObject : obj);
		}
	}
}
