/*
 * Wraps a ColumnHeader taken from the collection's Add. TextAlign reads and writes that wrapped
 * header through EnumTranslation, and the explicit interface members for Text, Index and Width
 * likewise use that wrapped header.
 */
using System;

namespace GUIEngine.WorkBench.ControlContainer{
	/// <summary>
	/// The interface for the columnheader
	/// </summary>
	public class ClControlItem_ColumnHeader : System.Windows.Forms.ColumnHeader, IControlItem_ColumnHeader{
		private System.Windows.Forms.ColumnHeader internalHeader;
		#region Constructors
		public ClControlItem_ColumnHeader(System.Windows.Forms.ColumnHeader ch){
			this.internalHeader = ch;
		}
		#endregion
		#region Properties
		/// <summary>
		/// Gets or Sets the TextAlign
		/// </summary>
		public HorizontalAlignment TextAlign{
			get{
				return EnumTranslation.I2W_HorizontalAlignment(this.internalHeader.TextAlign);
			}
			set{
				this.internalHeader.TextAlign = EnumTranslation.W2I_HorizontalAlignment(value);
			}
		}

		string IControlItem_ColumnHeader.Text{
			get{
				return this.internalHeader.Text;
			}
			set{
				this.internalHeader.Text = value;
			}
		}

		int IControlItem_ColumnHeader.Index{
			get{
				return this.internalHeader.Index;
			}
		}

		int IControlItem_ColumnHeader.Width{
			get{
				return this.internalHeader.Width;
			}
			set{
				this.internalHeader.Width = value;
			}
		}
		#endregion
	}
}
