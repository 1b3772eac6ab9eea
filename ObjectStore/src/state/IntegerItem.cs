/*
 * Wraps an IntegerState that holds an integer value with its index, structure and associated type,
 * and records each value change as an old/new state pair for undo and redo. Setting Value captures
 * a clone of the state before and after the write into a ChangedStateDescriptor and appends it to
 * the attached ObjectStateList. This happens only when a list is attached and both the item's flag
 * and the global state management flag are on. RestoreState later loads the old or new snapshot
 * back in, and GetItemState hands out clones, so stored snapshots are not altered through the
 * item.
 */
using System;

namespace ObjectStore.state {

	/// <summary>
	/// Description of IntegerItem.
	/// </summary>
	public class IntegerItem : IDescriptableItemState, ICloneable, IExtendedGetItemState {
		/// <summary>
		/// Description of TYPEID.
		/// </summary>
		public const int TYPEID = 0;

		/// <summary>
		/// Description of m_iState.
		/// </summary>
		private IntegerState m_iState = null;

		/// <summary>
		/// Description of m_iTypeID.
		/// </summary>
		private int m_iTypeID = IntegerItem.TYPEID;

		/// <summary>
		/// Description of m_oObjectStateList.
		/// </summary>
		private ObjectStateList m_oObjectStateList = null;

		/// <summary>
		/// Description of m_bStateManagement.
		/// </summary>
		private bool m_bStateManagement = true;

		/// <summary>
		/// Description of m_bNeedReverseOnRestore.
		/// </summary>
		private bool m_bNeedReverseOnRestore = true;

		/// <summary>
		/// Default constructor for a IntegerItem object
		/// </summary>
		/// <param name="oState">Integer State of the item</param>
		public IntegerItem(IDescriptableState oState) {
			// oState must be an IntegerState, because the as cast gives null for any other type
			// and the properties below read m_iState without a check.
			this.m_iState = (oState as IntegerState);
		}

		/// <summary>
		/// Constructor with parameter for a IntegerItem object
		/// </summary>
		/// <param name="oState">state</param>
		/// <param name="oObjectStateList">object state list</param>
		public IntegerItem(IDescriptableState oState, ObjectStateList oObjectStateList) {
			this.m_iState = (oState as IntegerState);
			// Value changes are appended to this list as ChangedStateDescriptor entries; the
			// constructors that take no list leave changes unrecorded.
			this.m_oObjectStateList = oObjectStateList;
		}

		/// <summary>
		/// Constructor with parameter for a IntegerItem object
		/// </summary>
		/// <param name="iValue">integer value of the item</param>
		/// <param name="iIndexID">indexID</param>
		/// <param name="iStructureID">structureID</param>
		public IntegerItem(int iValue, int iIndexID, int iStructureID) {
			// IntegerState takes the index first and the value second, while this constructor
			// takes the value first.
			m_iState = new IntegerState(iIndexID, iValue, iStructureID);
		}

		/// <summary>
		/// Constructor with parameters for a IntegerItem
		/// </summary>
		/// <param name="iValue">value</param>
		/// <param name="iIndexID">indexID</param>
		/// <param name="iStructureID">structureID</param>
		/// <param name="oObjectStateList">object state list</param>
		public IntegerItem(int iValue, int iIndexID, int iStructureID, ObjectStateList oObjectStateList) {
			m_iState = new IntegerState(iIndexID, iValue, iStructureID);
			this.m_oObjectStateList = oObjectStateList;
		}

		#region [ICloneable Members]

		/// <summary>
		/// We clone the object IntegerItem and ObjectStateList
		/// </summary>
		/// <returns></returns>
		public object Clone() {
			// Builds a new state from the current value and ids instead of cloning m_iState, and
			// clones the list so the copy records into its own list; StateManagement and
			// NeedReverseOnRestore are not passed on, so the clone starts with both set to true.
			return new IntegerItem(m_iState.Value, m_iState.IndexID, m_iState.StructureID,
				m_oObjectStateList == null ? null : (ObjectStateList) m_oObjectStateList.Clone());
		}

		#endregion

		#region [IDescriptableItemState Members]
		/// <summary>
		/// Description of NeedReverseOnRestore.
		/// </summary>
		public bool NeedReverseOnRestore {
			get {
				return this.m_bNeedReverseOnRestore;
			}
			set {
                // Only stored here; RestoreState in this class does not consult it.
                this.m_bNeedReverseOnRestore = value;
			}
		}

		/// <summary>
		/// Description of StructureID.
		/// </summary>
		public int StructureID {
			get {
				return this.m_iState.StructureID;
			}
			set {
			    // Writes straight into the state without SaveOldState, so id changes never produce
			    // a descriptor in the state list.
			    this.m_iState.StructureID = value;
			}
		}

		/// <summary>
		/// Description of IndexID.
		/// </summary>
		public int IndexID {
			get {
				return this.m_iState.IndexID;
			}
			set {
			    this.m_iState.IndexID = value;
			}
		}

		/// <summary>
		/// Description of StateManagement.
		/// </summary>
		public bool StateManagement {
			get {
				return this.m_bStateManagement;
			}
			set {
			    // Per-item switch: recording needs this flag,
			    // GlobalStateManagement.StateManagement and an attached list all together.
			    this.m_bStateManagement = value;
			}
		}

		/// <summary>
		/// Type of this item (ObjectStore required property)
		/// </summary>
		public int TypeID {
			get {
				return this.m_iTypeID;
			}
		}

		/// <summary>
		/// Gets the generic reference of this item
		/// </summary>
		public GenericItemReference GetItemReference {
			get {
				// Built fresh on each read from the current ids, type 0 and the state's associated
				// type.
				return new GenericItemReference(this.StructureID, this.IndexID, this.TypeID, this.m_iState.AssociatedType);
			}
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Get or set the value of an integer property
		/// </summary>
		public int Value {

			get {
				return m_iState.Value;
			}

			set {

				// Snapshot taken before the write, or null when recording is off. Example:
				// changing Value from 5 to 7 with a list attached appends one descriptor whose
				// OldState holds 5 and NewState holds 7; assigning the same value again still
				// appends a descriptor.
				ChangedStateDescriptor oCSD = this.SaveOldState();
				m_iState.Value = value;
				this.SaveNewState(oCSD);
			}
		}

		#endregion

		#region Others Public Methods

		/// <summary>
		/// Save the old state of this variable
		/// </summary>
		/// <returns>ChangedStateDescriptor if the changes have to be saved else null</returns>
		private ChangedStateDescriptor SaveOldState() {
			//There is an Item List AND We have to save the changes in that List
			if (((this.m_oObjectStateList != null) && (this.StateManagement)) && (GlobalStateManagement.StateManagement)) {
				// This constructor sets the structure id and type, so the descriptor's IndexID
				// stays at -1.
				ChangedStateDescriptor oCSD = new ChangedStateDescriptor(this.StructureID, this.TypeID);
				// GetItemState returns a clone, so the write that follows does not alter this
				// snapshot.
				oCSD.OldState = this.GetItemState();

				return oCSD;
			} else
				return null;
		}

		/// <summary>
		/// Save the new state of this variable
		/// </summary>
		/// <parameter name="oCSD">object ChangedStateDescriptor returned by SaveOldState</parameter>
		private void SaveNewState(ChangedStateDescriptor oCSD) {
			//There is an Item List AND We have to save the changes in that List
			if (((this.m_oObjectStateList != null) && (this.StateManagement)) && (GlobalStateManagement.StateManagement)) {
				oCSD.NewState = this.GetItemState();
				// One entry is added per write, after the new state has been captured.
				m_oObjectStateList.Add(oCSD);
			}
		}
		#endregion [Public Methods]

		#region [IDescriptableItemState Members]
		/// <summary>
		/// Gets the state descriptor for this item
		/// </summary>
		/// <returns>IDescriptableState type object with the state</returns>
		public IDescriptableState GetItemState() {
			return this.m_iState.Clone() as IDescriptableState;
		}

		/// <summary>
		/// Sets the state stored for an item. EJ:It can be used to restore the old state back an Item.
		/// <param name="oItemState">IDescriptableState type od object that will be load into the item</param>
		/// </summary>
		public void SetItemState(IDescriptableState oItemState) {
			// A clone is stored, so the descriptor passed in keeps its snapshot unchanged and can
			// be restored again; a state of any other type becomes null through the as cast.
			this.m_iState = oItemState.Clone() as IntegerState;
		}

		/// <summary>
		/// It changes the old state of the item with a new one o not depending the parameter.
		/// </summary>
		/// <param name="isUndo">True if this method is called from a undo method. False other way</param>
		/// <param name="oCSD">A ChangedStateDescriptor type object.</param>
		public void RestoreState(bool isUndo, ChangedStateDescriptor oCSD) {
			// Undo loads the snapshot taken before the write and redo the one taken after; neither
			// records a new descriptor, because SetItemState bypasses the Value setter.
			if (isUndo) 
				this.SetItemState(oCSD.OldState);
			else
				this.SetItemState(oCSD.NewState);
		}

		/// <summary>
		/// <para>Gets the state, clone the associated state or not, depending on 'clone' parameter</para>
		/// <para><b>WARNING: MAY BREAK THE API when setting clone to false. USE IT WITH CARE :(</b></para>
		/// <para><b>clone=false may be a little more efficient, but, what happens if the client
		/// modify the identifier of the associated state, will lead to a bad lexicon indexed entry.</b></para>
		/// </summary>
		/// <returns>Returns the cloned associated state or the direct pointer to it </returns>
		public IDescriptableState GetItemState(bool clone) {
			// With clone false the caller gets the live state object, so any change it makes
			// alters this item directly and is never recorded.
			if (clone)
				return m_iState.Clone() as IDescriptableState;
			else
				return m_iState;
		}

		#endregion [IDescriptableItemState Members]
	}

	
}
