/*
 * Wraps a PropertyGrid's tab collection behind the application's interface, translating scope
 * values with EnumPropertyTabScope before tab types are added or cleared. Enumeration returns the
 * underlying PropertyTab objects, while the indexer wraps each one in a new
 * ClControlItem_PropertyTab on every read.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
	using System;
	using System.Collections;
	using System.Windows.Forms.Design;

	using GUIEngine.WorkBench.ControlContainer;

	/// <summary>
	/// Summary description for ClControlItem_PropertyTabCollection.
	/// </summary>
	public sealed class ClControlItem_PropertyTabCollection: IControlItem_PropertyTabCollection{
		private System.Windows.Forms.PropertyGrid.PropertyTabCollection internalObject;

		public ClControlItem_PropertyTabCollection(System.Windows.Forms.PropertyGrid.PropertyTabCollection grOwner){
			this.internalObject = grOwner;
		}

		#region IEnumerable Members
		public IEnumerator GetEnumerator(){
			return this.internalObject.GetEnumerator();
		}

		#endregion

		#region PropertyTabCollection Members
		public void AddTabType(Type type, PropertyTabScope scope){
			this.internalObject.AddTabType(type, EnumPropertyTabScope.W2I_PropertyTabScope(scope));
		}

		public IControlItem_PropertyTab this[int index]{
			get{
				return new ClControlItem_PropertyTab(this.internalObject[index]);
			}
		}
		#endregion

		#region IControlItem_PropertyTabCollection Members

		public void Clear(PropertyTabScope tabScope){
			this.internalObject.Clear(EnumPropertyTabScope.W2I_PropertyTabScope(tabScope));
		}

		#endregion
	}
}
