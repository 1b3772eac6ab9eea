/*
 * Wraps a System.Drawing.Brush behind IBrush and forwards Clone, Dispose and Equals to it.
 */
using System;
using System.Drawing;

namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Summary description for ClBrush.
	/// </summary>
	internal class ClBrush:IBrush
	{
		private System.Drawing.Brush internalObject;
		internal Brush NativeObject
		{
			get{return internalObject;}
		}

		/// <summary>
		/// Leaves NativeObject null.
		/// </summary>
		public ClBrush(){}

		public ClBrush(System.Drawing.Brush obj)
		{
			internalObject = obj;
		}

		/// <summary>
		/// Creates a separate native SolidBrush of the same color, so it is disposed independently
		/// of solidBr.
		/// </summary>
		public ClBrush(ISolidBrush solidBr)
		{
			ClSolidBrush clObj = solidBr as ClSolidBrush;
			internalObject = new System.Drawing.SolidBrush(clObj.NativeObject.Color);
		}

		public object Clone()
		{
			return new ClBrush((System.Drawing.Brush)internalObject.Clone());
		}

		public void Dispose()
		{internalObject.Dispose();}

		public bool Equals(object obj)
		{
			ClBrush other = obj as ClBrush;
			// Compares against the other wrapper's native brush, or against obj itself when obj is
			// not a ClBrush.
			return internalObject.Equals(other != null ? other.NativeObject : obj);
		}
	}
}
