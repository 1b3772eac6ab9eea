/*
 * Wraps a Windows Forms Binding behind the IBinding interface, forwarding each property and method
 * to the instance held in internalObject. Values with their own interface types are converted on
 * the way out: the update mode goes through EnumDataSourceUpdateMode, and the bound control is
 * wrapped in a new ClControl.
 */
using System;
using System.Windows.Forms;



namespace GUIEngine.WorkBench.ControlContainer {
	class ClBinding : IBinding {
		private Binding internalObject;

		internal Binding NativeObject { get { return internalObject; } }

		public ClBinding() {}

		public ClBinding(Binding obj) {
			internalObject = obj;
		}

		#region IBinding Members

		public object DataSource {
			get { return internalObject.DataSource; }
		}

		public bool IsBinding {
			get { return internalObject.IsBinding; }
		}

		public string PropertyName {
			get { return internalObject.PropertyName; }
		}

		public bool FormattingEnabled {
			get {
				return internalObject.FormattingEnabled;
			}
			set {
				internalObject.FormattingEnabled = value;
			}
		}

		public System.IFormatProvider FormatInfo {
			get {
				return internalObject.FormatInfo;
			}
			set {
				internalObject.FormatInfo = value;
			}
		}

		public string FormatString {
			get {
				return internalObject.FormatString;
			}
			set {
				internalObject.FormatString = value;
			}
		}

		public object NullValue {
			get {
				return internalObject.NullValue;
			}
			set {
				internalObject.NullValue = value;
			}
		}

		public object DataSourceNullValue {
			get {
				return internalObject.DataSourceNullValue;
			}
			set {
				internalObject.DataSourceNullValue = value;
			}
		}

		/// <summary>
		/// Maps between this interface's DataSourceUpdateMode enum and the Windows Forms one in
		/// both directions, with I2W used when reading and W2I used when writing.
		/// </summary>
		public GUIEngine.WorkBench.ControlContainer.DataSourceUpdateMode DataSourceUpdateMode {
			get {
				return EnumDataSourceUpdateMode.I2W_DataSourceUpdateMode(internalObject.DataSourceUpdateMode);
			}
			set {
				internalObject.DataSourceUpdateMode = EnumDataSourceUpdateMode.W2I_DataSourceUpdateMode(value);
			}

		}

		public void ReadValue() {
			internalObject.ReadValue();
		}

		public void WriteValue() {
			internalObject.WriteValue();
		}

		/// <summary>
		/// Builds a new ClControl on every read, so two reads return distinct wrapper objects
		/// around the same control.
		/// </summary>
		public IControlItem Control {
			get {
				return new ClControl(internalObject.Control);
			}
		}


		#endregion
	}
}
