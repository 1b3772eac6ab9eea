/*
 * Adapts a Windows Forms ItemCheckEventArgs to IItemCheckEventArgs by copying the item index when
 * it is constructed. The current and new check states are translated through CheckStateConverter
 * at the same time.
 */
using System;
using System.Windows.Forms;


namespace GUIEngine.WorkBench.ControlEventArgs
{
	public class ClItemCheckEventArgs : ClEventArgs, IItemCheckEventArgs
	{
		private int index;
		private GUICheckState currentValue;
		private GUICheckState newValue;

		public ClItemCheckEventArgs(object itemcheckeventargs)
		{
			gx = itemcheckeventargs;

			index = ((ItemCheckEventArgs)itemcheckeventargs).Index;

			// The check states go through the converter rather than a direct enum cast, so the two
			// enums need not share numeric values.
			currentValue = CheckStateConverter.GUI( ((ItemCheckEventArgs)itemcheckeventargs).CurrentValue );
			newValue = CheckStateConverter.GUI( ((ItemCheckEventArgs)itemcheckeventargs).NewValue );
		}

		#region IItemCheckEventArgs Members

		public int Index
		{
			get
			{
				return index;
			}
		}

		public GUICheckState CurrentValue
		{
			get
			{
				return currentValue;
			}
		}

		public GUICheckState NewValue
		{
			get
			{
				return newValue;
			}
		}

		#endregion
	}
}
