/*
 * Wraps a System.Drawing.SolidBrush behind ISolidBrush and converts colors between ClColor and the
 * native Color.
 */
using System;
using System.Drawing;

namespace GUIEngine.WorkBench.ControlContainer
{
	// <summary>
	/// Summary description for ClSolidBrush.
	/// </summary>
	internal class ClSolidBrush:ISolidBrush
	{
		private System.Drawing.SolidBrush internalObject;
		internal SolidBrush NativeObject
		{
			get{return internalObject;}
		}

		/// <summary>
		/// col must be a ClColor, because the brush is created from its native color.
		/// </summary>
		public ClSolidBrush(IColor col)
		{
			ClColor cCol = col as ClColor;
			internalObject = new System.Drawing.SolidBrush(cCol.NativeObject);
		}

		public ClSolidBrush(System.Drawing.SolidBrush obj)
		{
			internalObject = obj;
		}

		public IColor Color
		{
			// Each read returns a new ClColor, and the setter needs a ClColor to reach the native
			// value.
			get{return new ClColor(internalObject.Color);}
			set{ClColor cValue = value as ClColor; internalObject.Color = cValue.NativeObject;}
		}

		public object Clone()
		{
			// Clone gives an independent native brush owned by the new wrapper.
			return new ClSolidBrush((System.Drawing.SolidBrush)internalObject.Clone());
		}

		public void Dispose()
		{internalObject.Dispose();}

		public bool Equals(object obj)
		{
			ClSolidBrush other = obj as ClSolidBrush;
			return internalObject.Equals(other != null ? other.NativeObject : obj);
		}
	}
}
