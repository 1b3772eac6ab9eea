/*
 * Exposes the name of a PropertyTab passed in as an object; because the argument is cast with as,
 * anything that is not a PropertyTab leaves the field null.
 */
using System.Windows.Forms.Design;

namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Summary description for ClControlItem_PropertyTab.
	/// </summary>
	public class ClControlItem_PropertyTab : IControlItem_PropertyTab
	{
		private PropertyTab intenalObject;
		
		public ClControlItem_PropertyTab(object tab)
		{
			this.intenalObject = tab as PropertyTab;
		}

		public string TabName{
			get{
				return this.intenalObject.TabName;
			}
		}
	}
}
