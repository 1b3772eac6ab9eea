/*
 * Wraps a WinForms VScrollProperties object behind IVScrollProperties. Every property read and
 * write goes straight to the wrapped instance with no caching, so a change shows on the native
 * scroll bar at once. The internal constructor and NativeObject let engine code wrap and unwrap
 * the native object.
 */
using System;
namespace GUIEngine.WorkBench.ControlContainer
{
	internal sealed class ClVScrollProperties : IVScrollProperties
	{
		private System.Windows.Forms.VScrollProperties internalObject;

		internal System.Windows.Forms.VScrollProperties NativeObject{ get{ return internalObject; } }
		public ClVScrollProperties(){}

		internal ClVScrollProperties(System.Windows.Forms.VScrollProperties obj)
		{
			internalObject = obj;
		}

		public bool Enabled
		{
			get { return internalObject.Enabled; }
			set { internalObject.Enabled = value; }
		}

		public int LargeChange
		{
			get { return internalObject.LargeChange; }
			set { internalObject.LargeChange = value; }
		}

		public int Maximum
		{
			get { return internalObject.Maximum; }
			set { internalObject.Maximum = value; }
		}

		public int Minimum
		{
			get { return internalObject.Minimum; }
			set { internalObject.Minimum = value; }
		}

		public int SmallChange
		{
			get { return internalObject.SmallChange; }
			set { internalObject.SmallChange = value; }
		}

		public int Value
		{
			get { return internalObject.Value; }
			set { internalObject.Value = value; }
		}

		public bool Visible
		{
			get { return internalObject.Visible; }
			set { internalObject.Visible = value; }
		}

		/// <summary>
		/// Explicit interface member: called through IVScrollProperties, it returns the wrapper's
		/// runtime type, ClVScrollProperties, not the type of the wrapped native object.
		/// </summary>
		Type IVScrollProperties.GetType()
		{
			return GetType();
		}

	}
}
