/*
 * Keeps a TI value inside a TS state object together with an index id and a structure id, and
 * records undo and redo history in a shared ObjectStateList. Changes through Value, SetProperty
 * and the ApplyStateChange overloads call the remove-lookup handler before the value changes and
 * the add-lookup handler after it, between SaveOldState and SaveNewState. History is written only
 * when the static per-type flag, GlobalStateManagement.StateManagement and the list are all
 * present. RestoreState replays one descriptor either way, swapping the whole state or setting one
 * named property.
 */
using System;
using ObjectStore.configuration;
using ObjectStore;
namespace ObjectStore.state {
	public class BaseItem<TI,TS> : IDescriptableItemState, ICloneable , IExtendedGetItemState ,ILookupEnabled
	where TI : class, ICloneable
	where TS : class, IDescriptableState, new()
	{

		// Root for TypeProperty lookup
		private static TypePropertyDictionary<TI> Lookup = new TypePropertyDictionary<TI>();

		protected TS m_oState = null;
		protected ObjectStateList m_oObjectStateList = null;
		// lookup handling
		private LookupItemRemove removeLookupHandler = null;
		private LookupItemAdd addLookupHandler = null;
		protected bool m_bNeedReverseOnRestore = true;

		// Cached Type
		private static Type TIType = typeof(TI);
		// Cached TypeID
		protected static int m_iTypeID = -1;

		protected static bool m_bStateManagement = false; 

		public void SetLookupHandlers(LookupItemRemove removeLookupHandler, LookupItemAdd addLookupHandler){
			// Handlers already set are kept; ResetLookupHandlers must run first to replace them.
			if (this.removeLookupHandler == null)
				this.removeLookupHandler = removeLookupHandler;
			if (this.addLookupHandler == null)
				this.addLookupHandler = addLookupHandler;
		}

		public void ResetLookupHandlers(){
			removeLookupHandler = null;
			addLookupHandler = null;
		}

        public BaseItem(IDescriptableState oState)
		{
			// m_bStateManagement is static for each closed BaseItem<TI,TS> type, so this enables
			// history for all such items; no constructor sets it back to false.
			if (OTEnvironment.Get("UndoRedoEnabled", "1") == "1")
				m_bStateManagement = true;

			// If oState is not a TS, the item has no state: IndexID and StructureID read -1, Value
			// reads null and setting Value does nothing.
			m_oState = oState as TS;
			if (m_oState != null)
			{
				m_oState.IndexID = oState.IndexID;
				if(oState.StateDescriptor != null)
				{
					m_oState.StateDescriptor = oState.StateDescriptor;
				}
				m_oState.StructureID = oState.StructureID;
			}
		}

		public BaseItem(IDescriptableState oState,ObjectStateList oObjectStateList)
		{
			if (OTEnvironment.Get("UndoRedoEnabled", "1") == "1")
				m_bStateManagement = true;

			m_oState = oState as TS;
			m_oObjectStateList = oObjectStateList;

			if (m_oState != null)
			{
				m_oState.IndexID = oState.IndexID;
				if(oState.StateDescriptor != null)
				{
					m_oState.StateDescriptor = oState.StateDescriptor;
				}
				m_oState.StructureID = oState.StructureID;
			}

			m_oObjectStateList = oObjectStateList;
		}

		public BaseItem(TI oValue, int iIndexID, int iStructureID) : this(oValue, iIndexID, iStructureID, null) {
			if (OTEnvironment.Get("UndoRedoEnabled", "1") == "1")
				m_bStateManagement = true;
		}

		public BaseItem(TI oValue, int iIndexID, int iStructureID, ObjectStateList oObjectStateList)
		{
			if (OTEnvironment.Get("UndoRedoEnabled", "1") == "1")
				m_bStateManagement = true;

			m_oState				= new TS();
			m_oState.IndexID		= iIndexID;

			// Nota: deve essere mantenuto l'esatto equivalente di questo vientro in IndexedCollection.cs:SetState(int iIndex, object objectState) NB (***)
			if(BaseItemHelper.CloneOnInsert)
			{
				m_oState.StateDescriptor = oValue.Clone() as TI;
			}
			else
			{
				m_oState.StateDescriptor = oValue;
			}

			m_oState.StructureID = iStructureID;

			m_oObjectStateList = oObjectStateList;
		}

		public virtual object Clone()
		{
			// The copy gets a cloned descriptor but the same ObjectStateList, so its changes are
			// recorded in the same history.
			object oObject = (m_oState.StateDescriptor as TI).Clone();
			return new BaseItem<TI,TS>(oObject as TI, m_oState.IndexID, m_oState.StructureID, m_oObjectStateList);
		}

		public int StructureID
		{
			get
			{
				if (m_oState != null) return m_oState.StructureID; else return -1;
			}
			set
			{
				if (m_oState != null) m_oState.StructureID = value;
			}
		}

		public int IndexID
		{
			get 
			{
				if (m_oState != null) return m_oState.IndexID; else return -1;
			}
			set 
			{ 
				if (m_oState!=null) m_oState.IndexID = value; 
			}
		}

		public int TypeID
		{
			get
			{
				// m_iTypeID is static, starts at -1 and is not assigned anywhere in this class.
				return m_iTypeID;
			}
		}

		public bool NeedReverseOnRestore
		{
			get
			{
				return m_bNeedReverseOnRestore;
			}
			set
			{
				m_bNeedReverseOnRestore = value;
			}
		}

		public bool StateManagement
		{
			get
			{
				return m_bStateManagement;
			}
			set
			{
				// The field is static, so this changes recording for every item of the same TI and
				// TS.
				m_bStateManagement = value;
			}
		}

		public GenericItemReference GetItemReference
		{
			get
			{
				return new GenericItemReference(StructureID, IndexID, TypeID, TIType);
			}
		}

		public TI Value{
			get{
				return (m_oState == null) ? default(TI) : m_oState.StateDescriptor as TI;
			}
			set{
				if (m_oState != null){ 					

					// The remove handler runs while the item still holds the old value and the add
					// handler after the new one is set, so each sees the matching value.
					ChangedStateDescriptor oCSD = SaveOldState();

					if (removeLookupHandler != null)
						removeLookupHandler(this);
					
					m_oState.StateDescriptor = value;

					if (addLookupHandler != null)
						addLookupHandler(this);

					SaveNewState(oCSD);
				}
			}
		}

		public void SetProperty(string propertyName, object value){
			ApplyStateChange(propertyName, value);
		}

		protected void ApplyStateChange(string property, object val){
			ApplyStateChange(property, val, null);
		}

		protected void ApplyStateChange(string property, object val, object[] indexes){

			if (string.IsNullOrEmpty(property)) return;

			// A property change stores no snapshot of the whole state; only the property's old and
			// new values are kept below.
			ChangedStateDescriptor changedDesc = SaveOldState(ChangeType.Property);
			
			// When recording is off a throwaway descriptor is made so the steps below can still
			// fill it; SaveNewState then ignores it.
			if (changedDesc == null) changedDesc = new ChangedStateDescriptor(StructureID, TypeID);
			
			try{

				TI oValue = Value;
				
				// Returning here, before the remove handler, leaves the lookups untouched and
				// records nothing.
				if (oValue == null) return;

				if (removeLookupHandler != null)
                    removeLookupHandler(this);

				changedDesc.PropertyName = property;
				changedDesc.PropertyIndexes = indexes;

				// The current value is read before the write so undo can put it back, e.g.
				// changing a property from 5 to 8 records OldProperty 5 and NewProperty 8.
				changedDesc.OldProperty = Lookup.GetPropertyValue(oValue, property, indexes);

				Lookup.SetPropertyValue(oValue, property, val, indexes);

				changedDesc.NewProperty = val;
				changedDesc.NeedReverseOnRestore = this.NeedReverseOnRestore;

				this.SaveNewState(changedDesc, ChangeType.Property);

                // RestoreState checks this to take the single-property path instead of swapping
                // the whole state.
                changedDesc.ChangeType = ChangeType.Property;
				
				if (addLookupHandler != null)
                    addLookupHandler(this);

			}catch(Exception){
				if (addLookupHandler != null)
					addLookupHandler(this);
				throw;
			}
		}

        protected void ApplyStateChange(BaseStateSetProperty SetHandler)
		{
			// The whole state is snapshotted before and after the delegate runs, so the delegate
			// may change any number of fields and one undo restores them together.
			ChangedStateDescriptor oCSD = SaveOldState();

			if (oCSD != null)
				oCSD.NeedReverseOnRestore = this.NeedReverseOnRestore;
			try
			{
				if (removeLookupHandler != null)
					removeLookupHandler(this);

				if (SetHandler != null) SetHandler();

				if (addLookupHandler != null)
					addLookupHandler(this);

				SaveNewState(oCSD);
			}
			catch (Exception)
			{
				if (addLookupHandler != null)
					addLookupHandler(this);
				throw;
			}

		}

		public void SaveNewState(TI value)
		{
            ApplyGlobalChangeState(value);
		}

        protected void ApplyGlobalChangeState(Object pValue)
		{
			ChangedStateDescriptor oCSD = SaveOldState();

			if (oCSD != null)
				oCSD.NeedReverseOnRestore = this.NeedReverseOnRestore;
			
			try{
				
				if (removeLookupHandler != null)
					removeLookupHandler(this);

				if (m_oState != null)
					m_oState.StateDescriptor = pValue;

				if (addLookupHandler != null)
					addLookupHandler(this);

                this.SaveNewState(oCSD);

			}catch(Exception){
			}
		}

		protected ChangedStateDescriptor SaveOldState()
		{
			return SaveOldState(ChangeType.Object);
		}

        protected ChangedStateDescriptor SaveOldState(ChangeType ct)
		{
			// All three conditions are needed; otherwise null is returned and the matching
			// SaveNewState call records nothing.
			if ((StateManagement && GlobalStateManagement.StateManagement) && m_oObjectStateList != null)
			{
				ChangedStateDescriptor oCSD = new ChangedStateDescriptor(StructureID, TypeID);
				oCSD.IndexID = IndexID;
                if (ct == ChangeType.Object)
				    oCSD.OldState = GetItemState();
				return oCSD;
			}
			else
				return null;
		}

		protected void SaveNewState(ChangedStateDescriptor oCSD)
		{
			SaveNewState(oCSD, ChangeType.Object);
		}

		protected void SaveNewState(ChangedStateDescriptor oCSD, ChangeType ct)
		{
			if ((StateManagement && GlobalStateManagement.StateManagement )&& m_oObjectStateList != null)
			{
				oCSD.IndexID = IndexID;
                if (ct == ChangeType.Object)
				    oCSD.NewState = GetItemState();
				m_oObjectStateList.Add(oCSD);
			}
		}

        public IDescriptableState GetItemState()
		{
			// With no state yet, a new empty TS is stored and returned itself rather than a copy;
			// otherwise the state's own Clone is returned as the snapshot.
			if (m_oState == null)
			{
				m_oState = new TS();
				return m_oState;
			}
			else
			return ((IDescriptableStateGeneric<object>)m_oState).Clone() as IDescriptableState;
		}

        public void SetItemState(IDescriptableState oItemState)
		{
            // A fresh TS with a cloned descriptor is installed, so the history entry keeps its own
            // descriptor and can be replayed again; the lookup handlers are not called here.
            TS oCS = new TS();
            IDescriptableState oStateClone = oCS;

            oStateClone.IndexID = oItemState.IndexID;
            oStateClone.StructureID = oItemState.StructureID;
            oStateClone.StateDescriptor = (oItemState.StateDescriptor as TI).Clone();

            m_oState = oStateClone as TS;
        }

        public void RestoreState(Boolean isUndo, ChangedStateDescriptor oCSD)
        {
            TI oValue;

            // Undo applies OldState or OldProperty and redo applies NewState or NewProperty;
            // property changes are skipped when Value is null or no property name was recorded.
            if (isUndo)
            {
                if (oCSD.ChangeType == ChangeType.Object)
                {
                    SetItemState(oCSD.OldState);
                }
                else
                {
                    oValue = this.Value;
                    if (oValue == null)
                        return;
                    if (String.IsNullOrEmpty(oCSD.PropertyName))
                        return;
                    Lookup.SetPropertyValue(oValue, oCSD.PropertyName, oCSD.OldProperty, oCSD.PropertyIndexes);
                }
            }
            else
            {
                if (oCSD.ChangeType == ChangeType.Object)
                {
                    SetItemState(oCSD.NewState);
                }
                else
                {
                    oValue = this.Value;
                    if (oValue == null)
                        return;
                    if (String.IsNullOrEmpty(oCSD.PropertyName))
                        return;
                    Lookup.SetPropertyValue(oValue, oCSD.PropertyName, oCSD.NewProperty, oCSD.PropertyIndexes);
                }
            }
        }

		public IDescriptableState GetItemState(bool clone)
		{
			// False returns the live state object, which changes along with the item; true returns
			// a snapshot through GetItemState().
			if(clone)
			{
				return GetItemState();
			}
			else
				return m_oState;
		}
    }
}
