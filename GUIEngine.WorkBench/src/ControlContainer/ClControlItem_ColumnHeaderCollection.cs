/*
 * Adds interface-typed Add methods to a list view's column header collection, forwarding each add
 * to the collection it is given and returning either a wrapper or a position.
 */
namespace GUIEngine.WorkBench.ControlContainer{
	/// <summary>
	/// Summary description for ClControlItem_ColumnHeaderCollection.
	/// </summary>
	public class ClControlItem_ColumnHeaderCollection : System.Windows.Forms.ListView.ColumnHeaderCollection, IControlItem_ColumnHeaderCollection{
		private System.Windows.Forms.ListView.ColumnHeaderCollection internalCollection;

		#region Constructors
		public ClControlItem_ColumnHeaderCollection(System.Windows.Forms.ListView.ColumnHeaderCollection columnCollection, System.Windows.Forms.ListView owner):base(owner){
			this.internalCollection = columnCollection;
		}
		#endregion

		/// <summary>
		/// Method for adding a new one
		/// </summary>
		/// <param name="title">The Text for the column</param>
		/// <param name="width">The width of this column</param>
		/// <param name="TextAlignment">The text Alignment</param>
		/// <returns>The new IControlItem_ColumnHeader</returns>
		public IControlItem_ColumnHeader Add(string title, int width, HorizontalAlignment TextAlignment){
			// The wrapped collection creates the column, with the alignment translated by
			// EnumTranslation. The returned ColumnHeader is then wrapped in a new
			// ClControlItem_ColumnHeader, a separate object from the column that was added.
			return new ClControlItem_ColumnHeader(this.internalCollection.Add(title, width, EnumTranslation.W2I_HorizontalAlignment(TextAlignment)));
		}
		/// <summary>
		/// Adds a new Columns Header
		/// </summary>
		/// <param name="ch">The column</param>
		/// <returns>The place where it was added</returns>
		public int Add(IControlItem_ColumnHeader ch){
			return this.internalCollection.Add(ch as System.Windows.Forms.ColumnHeader);
		}

		/// <summary>
		/// Returns the position for objects that implement the column interface; anything else is
		/// not added and yields -1.
		/// </summary>
		public new int Add(object obj){
			if(obj is IControlItem_ColumnHeader)
				return this.internalCollection.Add(obj as System.Windows.Forms.ColumnHeader);
			return -1;
		}
	}
}
