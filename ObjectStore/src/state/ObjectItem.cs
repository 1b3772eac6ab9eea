/*
 * Holds one data value in an ObjectState and records each assignment to Value as a
 * ChangedStateDescriptor in a shared ObjectStateList, which can later drive undo and redo. Each
 * descriptor holds snapshots taken before and after the change. RestoreState copies one of those
 * snapshots back into the item without adding an entry. Recording happens only when a list was
 * supplied and both the item's StateManagement flag and GlobalStateManagement.StateManagement are
 * true.
 */
using System;
using System.Collections.Generic;
namespace ObjectStore.state {
    /// <summary>
    /// Item que maneta el m odelo de datos de un objeto
    /// permitiendo soportar okObjeto/okCancel
    /// </summary>
    public class ObjectItem : IDescriptableItemState, ICloneable, IExtendedGetItemState {
        public const int TYPEID = 0;
        /// <summary>
        /// This is the live state, and every property reads and writes it directly. Constructors
        /// that take an IDescriptableState need an ObjectState, because any other type leaves this
        /// field null.
        /// </summary>
        private ObjectState m_oState = null;
        private int m_iTypeID = ObjectItem.TYPEID;
        private ObjectStateList m_oObjectStateList = null;
        /// <summary>
        /// Defaults to true, so an item built with a list records changes until this flag is
        /// switched off.
        /// </summary>
        private bool m_bStateManagement = true;
        private bool m_bNeedReverseOnRestore = true;

        /// <summary>
        /// Creates a new object item given an input state
        /// </summary>
        /// <param name="oState">State containing information</param>
        public ObjectItem(IDescriptableState oState) {
            this.m_oState = oState as ObjectState;
        }

        /// <summary>
        /// Creates a new object item given an input state
        /// </summary>
        /// <param name="oState">State containing information</param>
        /// <param name="oObjectStateList">List where the current state must be saved after modifications</param>
        public ObjectItem(IDescriptableState oState, ObjectStateList oObjectStateList) {
            this.m_oState = oState as ObjectState;
            this.m_oObjectStateList = oObjectStateList;
        }

        public ObjectItem(object oValue, int iIndexID, int iStructureID) {
            m_oState = new ObjectState(iIndexID, oValue, iStructureID);
        }

        public ObjectItem(object oValue, int iIndexID, int iStructureID, ObjectStateList oObjectStateList) {
            m_oState = new ObjectState(iIndexID, oValue, iStructureID);
            this.m_oObjectStateList = oObjectStateList;
        }

        public object Clone() {
            // The copy gets the same ObjectStateList, so its later changes land in the same
            // history as this item's.
            return new ObjectItem(m_oState.Value, m_oState.IndexID, m_oState.StructureID, m_oObjectStateList);
        }

        public bool NeedReverseOnRestore {
            get {
                return this.m_bNeedReverseOnRestore;
            }
            set {
                m_bNeedReverseOnRestore = value;
            }
        }

        /// <summary>
        /// Changing an ID writes straight into the state and adds no history entry; only Value
        /// assignments are recorded.
        /// </summary>
        public int StructureID {
            get {
                return m_oState.StructureID;
            }
            set {
                m_oState.StructureID = value;
            }
        }

        public int IndexID {
            get {
                return m_oState.IndexID;
            }
            set {
                m_oState.IndexID = value;
            }
        }

        /// <summary>
        /// Item type
        /// </summary>
        public int TypeID {
            get {
                return m_iTypeID;
            }
        }

        public bool StateManagement {
            get {
                return m_bStateManagement;
            }
            set {
                m_bStateManagement = value;
            }
        }

        public GenericItemReference GetItemReference {
            get {
                return new GenericItemReference(this.StructureID, this.IndexID, TypeID, m_oState.AssociatedType);
            }
        }

        public object Value {
            get {
                return m_oState.Value;
            }
            set {
                // Example: with a list attached and a value of 5, setting 7 makes SaveOldState
                // snapshot 5. The state then takes 7, and SaveNewState snapshots 7 and appends the
                // descriptor. Assigning an equal value still records an entry.
                ChangedStateDescriptor oCSD = SaveOldState();
                m_oState.Value = value;
                SaveNewState(oCSD);
            }
        }

        private ChangedStateDescriptor SaveOldState() {
            // When the list is missing or either flag is off, this returns null and nothing is
            // recorded. The descriptor is keyed by StructureID and TypeID, and the index travels
            // only inside the snapshots.
            if (!(m_oObjectStateList == null || !StateManagement || !GlobalStateManagement.StateManagement)) {
                ChangedStateDescriptor oCSD = new ChangedStateDescriptor(this.StructureID, TypeID);
                oCSD.OldState = GetItemState();
                return oCSD;
            } else {
                return null;
            }
        }

        private void SaveNewState(ChangedStateDescriptor oCSD) {
            if (!(m_oObjectStateList == null || !StateManagement || !GlobalStateManagement.StateManagement)) {
                oCSD.NewState = GetItemState();
                m_oObjectStateList.Add(oCSD);
            }
        }

        public IDescriptableState GetItemState() {
            // Returns a clone rather than m_oState itself, so snapshots kept in history are
            // separate objects from the live state.
            return m_oState.Clone() as IDescriptableState;
        }

        public void SetItemState(IDescriptableState oItemState) {
            // The incoming state is cloned, so the history snapshot stays untouched when this item
            // changes again and the same step can be applied repeatedly. Nothing is added to the
            // list here.
            m_oState = oItemState.Clone() as ObjectState;
        }

        public void RestoreState(bool isUndo, ChangedStateDescriptor oCSD) {
            if (isUndo) {
                SetItemState(oCSD.OldState);
            } else {
                SetItemState(oCSD.NewState);
            }
        }

        /// <summary>
        /// Retrieves the current state of the item
        /// </summary>
        /// <param name="clone">If true, inner object values are cloned</param>
        /// <returns>Item state</returns>
        public IDescriptableState GetItemState(bool clone) {
            IDescriptableState oState = GetItemState();

            if (clone) {
                ObjectState objectState = oState as ObjectState;

                // Only values that implement ICloneable are replaced by a copy. Other values, and
                // states that are not ObjectState, come back exactly as GetItemState produced
                // them.
                if (objectState != null && objectState.Value is ICloneable) {
                    objectState.Value = (objectState.Value as ICloneable).Clone();
                }
            }

            return oState;
        }
    }
}
