/*
 * Adapts System.Drawing.FontConverter to IFontConverter, forwarding each call to one wrapped
 * converter and wrapping parsed results in ClFont.
 */
using System;

namespace GUIEngine.WorkBench.ControlContainer
{
	public class ClFontConverter:IFontConverter
	{
		private System.Drawing.FontConverter internalObject;
		
		internal System.Drawing.FontConverter NativeObject
		{
			get
			{
				return internalObject;
			}
		}
		public ClFontConverter()
		{
			internalObject = new System.Drawing.FontConverter();
		}
		public ClFontConverter(System.Drawing.FontConverter obj)
		{
			internalObject = obj;
		}
		public bool CanConvertFrom(System.Type sourceType)
		{
			return internalObject.CanConvertFrom(sourceType);
		}
		
		public bool CanConvertTo(System.Type destinationType)
		{
			return internalObject.CanConvertTo(destinationType);
		}
		
		public IFont ConvertFrom(object value)
		{
			// The native result is handed to ClFont exactly as FontConverter returns it.
			return new ClFont(internalObject.ConvertFrom(value));
		}
		
		public IFont ConvertFromInvariantString(String text)
		{
			return new ClFont(internalObject.ConvertFromInvariantString(text));
		}

		public String ConvertToInvariantString(IFont value)
		{
			// value must be a ClFont: any other IFont, or null, leaves cont null, and the next
			// line throws NullReferenceException.
			ClFont cont = value as ClFont;
			return internalObject.ConvertToInvariantString(cont.NativeObject);
		}
	}
}
