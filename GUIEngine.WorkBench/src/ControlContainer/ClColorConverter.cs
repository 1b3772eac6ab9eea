/*
 * Adapts System.Drawing.ColorConverter to the engine's IColorConverter interface by forwarding
 * each call to one wrapped converter. Arguments whose type is exactly ClColor are swapped for
 * their native color before forwarding. ConvertFromInvariantString wraps its parsed color in a new
 * ClColor, while the other conversions return the native result as is.
 */
using System;

namespace GUIEngine.WorkBench.ControlContainer
{
	public class ClColorConverter:IColorConverter
	{
		/// <summary>
		/// Internal object reference
		/// </summary>
		private System.Drawing.ColorConverter internalObject;
		
		/// <summary>
		/// Internal object reference
		/// </summary>
		internal System.Drawing.ColorConverter NativeObject
		{
			get
			{
				return internalObject;
			}
		}
	
		public ClColorConverter()
		{
			internalObject = new System.Drawing.ColorConverter();
		}
		
		/// <summary>
		/// Wraps a given converter instead of creating one, so several wrappers can share one
		/// native instance.
		/// </summary>
		public ClColorConverter(System.Drawing.ColorConverter obj)
		{
			internalObject = obj;
		}

		public Boolean CanConvertFrom(System.Type sourceType)
		{
			return internalObject.CanConvertFrom(sourceType);
		}
		
		public Boolean CanConvertTo(System.Type destinationType)
		{
			return internalObject.CanConvertTo(destinationType);
		}
		
		public Object ConvertFrom(object value)
		{
			return internalObject.ConvertFrom(value);
		}
		
		public IColor ConvertFromInvariantString(String text)
		{
			// The native result comes back as a boxed object, so it is unboxed to Color before
			// ClColor wraps it; a result of any other type throws InvalidCastException.
			return new ClColor((System.Drawing.Color)internalObject.ConvertFromInvariantString(text));
		}
		
		public Object ConvertFromString(String text)
		{
			return internalObject.ConvertFromString(text);
		}
		
		public Object ConvertTo(object value, System.Type destinationType)
		{
			Object obj = null;
			// value must not be null, since GetType is called on it. The exact-type test means a
			// subclass of ClColor is not unwrapped and reaches the native converter as is.
			System.Type type = value.GetType();
			if (type == typeof(ClColor)) {
				ClColor cls = value as ClColor;
				obj = cls.NativeObject;				
			}
			else
			{
				obj = value;
			}
			return internalObject.ConvertTo(obj, destinationType);
		}
		
		public String ConvertToInvariantString(Object value)
		{
			Object obj = null;
			System.Type type = value.GetType();
			if (type == typeof(ClColor)) {
				ClColor cls = value as ClColor;
				obj = cls.NativeObject;				
			}
			else
			{
				obj = value;
			}
			return internalObject.ConvertToInvariantString(obj);
		}
		
		public String ConvertToString(object value)
		{
			Object obj = null;
			System.Type type = value.GetType();
			if (type == typeof(ClColor)) {
				ClColor cls = value as ClColor;
				obj = cls.NativeObject;				
			}
			else
			{
				obj = value;
			}
			return internalObject.ConvertToString(obj);
		}
		
		public Boolean GetCreateInstanceSupported()
		{
			return internalObject.GetCreateInstanceSupported();
		}
		
		public System.Collections.ICollection GetStandardValues()
		{
			return internalObject.GetStandardValues();
		}
		
		public Boolean GetStandardValuesExclusive()
		{
			return internalObject.GetStandardValuesExclusive();
		}
		
		public Boolean GetStandardValuesSupported()
		{
			return internalObject.GetStandardValuesSupported();
		}
		
		public Boolean IsValid(object value)
		{
			Object obj = null;
			System.Type type = value.GetType();
			if (type == typeof(ClColor)) {
				ClColor cls = value as ClColor;
				obj = cls.NativeObject;				
			}
			else
			{
				obj = value;
			}
			return internalObject.IsValid(obj);
		}
		
		/// <summary>
		/// These new members hide the object versions only when called through a ClColorConverter
		/// reference; GetType then reports the wrapped converter's type, not this class.
		/// </summary>
		public new System.Type GetType()
		{
			return internalObject.GetType();
		}
		
		public new String ToString()
		{
			return internalObject.ToString();
		}
		
		public new Boolean Equals(object obj)
		{
			ClColorConverter other = obj as ClColorConverter;
			// Another wrapper is compared by its native converter; anything else goes straight to
			// the native Equals.
			return internalObject.Equals(other != null ? other.NativeObject : obj);
		}
		
		public new Int32 GetHashCode()
		{
			return internalObject.GetHashCode();
		}
	}
}
