/*
 * Adapts a DotNetMagic tab close request to ITabControlCancelEventArgs. Cancel reads and writes
 * the native event directly, so a handler that sets it affects the close itself. The page name and
 * title are also read from the native event.
 */
using dnmc = Crownwood.DotNetMagic.Controls;

namespace GUIEngine.WorkBench.ControlEventArgs
{
	public class ClTabControlCancelEventArgs : ClEventArgs, ITabControlCancelEventArgs
	{
		private dnmc.TGCloseRequestEventArgs baseEvent;
		internal dnmc.TGCloseRequestEventArgs NativeObject
		{
			get
			{
				return this.baseEvent;
			}
		}
		public ClTabControlCancelEventArgs()
		{
		}
		public ClTabControlCancelEventArgs(object obj)
		{
			this.baseEvent = (dnmc.TGCloseRequestEventArgs) obj;
		}
		#region ITabControlCancelEventArgs Members

		
		public bool Cancel
		{
			get
			{
				return this.baseEvent.Cancel;
			}
			set
			{
				this.baseEvent.Cancel=value;
			}
		}

		public string DocumentName
		{
			get
			{
				// When the request carries no tab page, this returns an empty string instead of
				// throwing, and DocumentTitle follows the same rule.
				return (this.baseEvent.TabPage == null ? "" : this.baseEvent.TabPage.UniqueName) ;
			}
		}

		public string DocumentTitle
		{
			get
			{
				return (this.baseEvent.TabPage == null ? "" : this.baseEvent.TabPage.Title) ;
			}
		}

		#endregion
	}
}
