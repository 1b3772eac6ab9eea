/*
 * Wraps a PropertyValueChangedEventArgs for IPropertyValueChangedEventArgs. It keeps the native
 * object and reads its values on demand instead of copying them at construction.
 */
using System.Windows.Forms;
using GUIEngine.WorkBench.ControlContainer;

namespace GUIEngine.WorkBench.ControlEventArgs
{
	public class ClPropertyValueChangedEventArgs : ClEventArgs, IPropertyValueChangedEventArgs
	{
		private System.Windows.Forms.PropertyValueChangedEventArgs internalObject;
		internal PropertyValueChangedEventArgs NativeObject
		{
			get
			{
				return this.internalObject;
			}
		}

		public ClPropertyValueChangedEventArgs(PropertyValueChangedEventArgs obj)
		{
			this.internalObject = obj;
		}

		#region IPropertyValueChangedEventArgs Members

		public GUIEngine.WorkBench.ControlContainer.IControlItem_GridItem ChangedItem
		{
			get
			{
				// Each read builds a new ClControlItem_GridItem, so two reads return distinct
				// wrapper objects around the same grid item.
				return new ClControlItem_GridItem( this.internalObject.ChangedItem);
			}
		}

		public object OldValue
		{
			get
			{
				return this.internalObject.OldValue;
			}
		}

		#endregion
	}
}
