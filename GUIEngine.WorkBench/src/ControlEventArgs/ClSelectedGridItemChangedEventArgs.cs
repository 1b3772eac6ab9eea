/*
 * Exposes a SelectedGridItemChangedEventArgs through ISelectedGridItemChangedEventArgs by copying
 * its new and old selections at construction.
 */
using System.Windows.Forms;

namespace GUIEngine.WorkBench.ControlEventArgs
{
	public class ClSelectedGridItemChangedEventArgs : ClEventArgs, ISelectedGridItemChangedEventArgs
	{
		/// <summary>
		/// Both selections are held as plain objects rather than wrapped grid items, so callers get
		/// the native instances unchanged.
		/// </summary>
		private object newSelection;
		private object oldSelection;

		public ClSelectedGridItemChangedEventArgs(object selectedgriditemchangedeventargs)
		{
			gx = selectedgriditemchangedeventargs;

			newSelection = ((SelectedGridItemChangedEventArgs)selectedgriditemchangedeventargs).NewSelection;
			oldSelection = ((SelectedGridItemChangedEventArgs)selectedgriditemchangedeventargs).OldSelection;
		}

		#region ISelectedGridItemChangedEventArgs Members

		public object NewSelection
		{
			get
			{
				 return newSelection;
			}
		}

		public object OldSelection
		{
			get
			{
				return oldSelection;
			}
		}

		#endregion
	}
}
