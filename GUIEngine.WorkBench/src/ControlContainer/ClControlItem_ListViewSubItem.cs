/*
 * Extends the Windows Forms ListViewSubItem so it can be handed out as the application's sub-item
 * interface. Its explicit interface members read and write the inherited Font, colours and Text. A
 * new sub-item starts with the base defaults.
 */
using System;
using System.Drawing;

namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Contains an implementation for a ListViewSubItem class.
	/// </summary>
	public class ClControlItem_ListViewSubItem : System.Windows.Forms.ListViewItem.ListViewSubItem, IControlItem_ListViewSubItem
	{
		#region Constructors
		public ClControlItem_ListViewSubItem(){
		}
		#endregion

		#region Delegate Implementations for IControlItem_ListViewSubItem
		Font IControlItem_ListViewSubItem.Font{
			get{
				return this.Font;
			}
			set{
				this.Font = value;
			}
		}

		Color IControlItem_ListViewSubItem.BackColor{
			get{
				return this.BackColor;
			}
			set{
				this.BackColor = value;
			}
		}

		Color IControlItem_ListViewSubItem.ForeColor{
			get{
				return this.ForeColor;
			}
			set{
				this.ForeColor = value;
			}
		}

		string IControlItem_ListViewSubItem.Text{
			get{
				return this.Text;
			}
			set{
				this.Text = value;
			}
		}
		#endregion
	}
}
