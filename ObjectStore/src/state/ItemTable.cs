using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;


namespace ObjectStore.state {
	/// <summary>
	/// A table of items.<br/>
	/// Intended to contain elements that implement IDescriptableItemState interfaces.
	/// </summary>
	public class ItemTable : IChangedStateSignaling, IDescriptableItemState, ICloneable, ICollection, IClipboardEnabled {
		#region Public attributes
		/// <summary> Type identifier for the most derived class of a table. </summary>
		public const int TYPEID = 200;
		#endregion
		#region Protected and private attributes
		/// <summary> Notify failures in Limit limit for key values </summary>
		private OutOfLimitKey outOfLimitKeyHandler;

		/// <summary> Handlers called before a single add. </summary>
		private TableTriggerSingleItem beforeSingleAddHandler;
		/// <summary> Handlers called before a single remove. </summary>
		private TableTriggerUpdateItem beforeSingleRemoveHandler;

		/// <summary> Handlers called before a single update. </summary>
		private TableTriggerUpdateItem beforeSingleUpdateHandler;
		/// <summary> Handlers called after a single add. </summary>
		private TableTriggerSingleItem afterSingleAddHandler;
		/// <summary> Handlers called after a single remove. </summary>
		private TableTriggerUpdateItem afterSingleRemoveHandler;

		/// <summary> Handlers called after a single update. </summary>
		private TableTriggerUpdateItem afterSingleUpdateHandler;
		/// <summary> Handlers called before a group add. </summary>
		private TableTriggerGroupItem beforeGroupAddHandler;

		/// <summary> Handlers called before a group remove. </summary>
		private TableTriggerGroupItem beforeGroupRemoveHandler;
		/// <summary> Handlers called after a group add. </summary>
		private TableTriggerGroupItem afterGroupAddHandler;

		/// <summary> Handlers called after a group remove. </summary>
		private TableTriggerGroupItem afterGroupRemoveHandler;
		/// <summary> TRUE if not update look up properties used to speed 
		/// up accesses when only searching consulted, but slows down if
		/// object changes are required (deleted and/or added again).		</summary>
		private bool noUpdateLookUpPropertiesForRemove;

		/// <summary> True to need reverse on restore. </summary>
		private bool m_bNeedReverseOnRestore = true;

		/// <summary> True to deny remove. </summary>
		private bool m_bDenyRemove = false;

		/// <summary> Current state. </summary>
		private ItemTableState m_oState = new ItemTableState(0);

		/// <summary> The object state list. </summary>
		private ObjectStateList m_oObjectStateList = null;

		/// <summary> The custom clipboard. </summary>
		private CustomClipboard m_oCustomClipboard = null;

		/// <summary> Type of the i type. </summary>
		private int m_iTypeID = TYPEID;

		/// <summary> The undo change. </summary>
		private StructureChange oUndoChange = null;

		/// <summary> The redo change. </summary>
		private StructureChange oRedoChange = null;

		/// <summary> List of undoes. </summary>
		private StructureChangeList oUndoList = null;

		/// <summary> List of redoes. </summary>
		private StructureChangeList oRedoList = null;

		/// <summary> True to state management. </summary>
		private bool m_bStateManagement = true;

		/// <summary> Type of the contained. </summary>
		private Type m_tContainedType = null;

		/// <summary> Type of the contained state. </summary>
		private Type m_tContainedStateType = null;

		/// <summary> Handler, called when the lookup item remove. </summary>
		private LookupItemRemove m_hLookupItemRemove_handler = null;

		/// <summary> Handler, called when the lookup item add. </summary>
		private LookupItemAdd m_hLookupItemAdd_handler = null;

		/// <summary> Name of the friendly. </summary>
		private string strFriendlyName = null;

		/// <summary> The lookup indexes by property. </summary>
		private PropertyItemList propertyItemLookup = new PropertyItemList();

		/// <summary> The changed table signal delegate. </summary>
		private ChangedTableSignalDelegate changedTableSignalDelegate;
		/// <summary> The changed table enable delegate. </summary>
		private ChangedTableEnableDelegate changedTableEnableDelegate;

		/// <summary> The changed table signal delegate static. </summary>
		private static ChangedTableSignalDelegate changedTableSignalDelegateStatic;
		/// <summary> The changed table enable delegate static. </summary>
		private static ChangedTableEnableDelegate changedTableEnableDelegateStatic;
		#endregion
		#region Properties events

		public event OutOfLimitKey OutOfLimitKeyEvent {
			add { outOfLimitKeyHandler += value; }
			remove { outOfLimitKeyHandler -= value; }
		}

		public event TableTriggerSingleItem TriggerBeforeSingleAdd {
			add { beforeSingleAddHandler += value; }
			remove { beforeSingleAddHandler -= value; }
		}
		public event TableTriggerUpdateItem TriggerBeforeSingleRemove {
			add { beforeSingleRemoveHandler += value; }
			remove { beforeSingleRemoveHandler -= value; }
		}
		public event TableTriggerUpdateItem TriggerBeforeSingleUpdate {
			add { beforeSingleUpdateHandler += value; }
			remove { beforeSingleUpdateHandler -= value; }
		}
		public event TableTriggerSingleItem TriggerAfterSingleAdd {
			add { afterSingleAddHandler += value; }
			remove { afterSingleAddHandler -= value; }
		}
		public event TableTriggerUpdateItem TriggerAfterSingleRemove {
			add { afterSingleRemoveHandler += value; }
			remove { afterSingleRemoveHandler -= value; }
		}
		public event TableTriggerUpdateItem TriggerAfterSingleUpdate {
			add { afterSingleUpdateHandler += value; }
			remove { afterSingleUpdateHandler -= value; }
		}
		public event TableTriggerGroupItem TriggerBeforeGroupAdd {
			add { beforeGroupAddHandler += value; }
			remove { beforeGroupAddHandler -= value; }
		}
		public event TableTriggerGroupItem TriggerBeforeGroupRemove {
			add { beforeGroupRemoveHandler += value; }
			remove { beforeGroupRemoveHandler -= value; }
		}
		public event TableTriggerGroupItem TriggerAfterGroupAdd {
			add { afterGroupAddHandler += value; }
			remove { afterGroupAddHandler -= value; }
		}
		public event TableTriggerGroupItem TriggerAfterGroupRemove {
			add { afterGroupRemoveHandler += value; }
			remove { afterGroupRemoveHandler -= value; }
		}
		#endregion

		#region Constructors and Initialization
		public ItemTable() : this((ObjectStateList)null, (ChangedTableSignalDelegate)null, (ChangedTableEnableDelegate)null) { }

		public ItemTable(ObjectStateList oObjectStateList) : this(oObjectStateList, (ChangedTableSignalDelegate)null, (ChangedTableEnableDelegate)null) { }

		//PROC only   can be null
		public ItemTable(ChangedTableSignalDelegate ChangedTableSignalProc, ChangedTableEnableDelegate ChangedTableEnableProc) : this((ObjectStateList)null, ChangedTableSignalProc, ChangedTableEnableProc) {

		}

		public ItemTable(ObjectStateList oObjectStateList, ChangedTableSignalDelegate ChangedTableSignalProc, ChangedTableEnableDelegate ChangedTableEnableProc) {

			if (oObjectStateList != null)
				m_oObjectStateList = oObjectStateList;

			if (ChangedTableSignalProc != null)
				changedTableSignalDelegate += ChangedTableSignalProc;

			if (ChangedTableEnableProc != null)
				changedTableEnableDelegate += ChangedTableEnableProc;

			m_hLookupItemRemove_handler = new LookupItemRemove(RemoveItemLookup);
			m_hLookupItemAdd_handler = new LookupItemAdd(AddItemLookup);
		}

		public ItemTable(ItemTableState oState) : this((ObjectStateList)null, (ChangedTableSignalDelegate)null, (ChangedTableEnableDelegate)null) {
			if (null != oState)
				m_oState = oState.Clone() as ItemTableState;
		}

		public ItemTable(ItemTableState oState, ObjectStateList oObjectStateList) : this(oObjectStateList) {
			if (null != oState)
				m_oState = oState.Clone() as ItemTableState;

			m_oObjectStateList = oObjectStateList;
		}
		#endregion Constructors and Initialization
		
		#region Properties, settings and global checks
		public ChangedTableSignalDelegate ChangedTableSignalProc {
			set { changedTableSignalDelegate += value; }
		}
		public ChangedTableEnableDelegate ChangedTableEnableProc {
			set { changedTableEnableDelegate += value; }
		}

		public static ChangedTableSignalDelegate ChangedTableSignalProcShared {
			set { changedTableSignalDelegateStatic += value; }
		}
		public static ChangedTableEnableDelegate ChangedTableEnableProcShared {
			set { changedTableEnableDelegateStatic += value; }
		}

		private long SignalChange() {
			if (changedTableEnableDelegate != null) {
				if (changedTableEnableDelegate())
					if (changedTableSignalDelegate != null)
						return changedTableSignalDelegate(StructureID);
			}
			else if (changedTableEnableDelegateStatic != null) {
				if (changedTableEnableDelegateStatic())
					if (changedTableSignalDelegateStatic != null)
						return changedTableSignalDelegateStatic(StructureID);
			}
			return -1;
		}

		public bool NoUpdateLookUpPropertiesForRemove {
			get {
				return noUpdateLookUpPropertiesForRemove;
			}
			set {
				noUpdateLookUpPropertiesForRemove = value;
			}
		}

		public bool DenyRemove {
			get {
				return m_bDenyRemove;
			}
			set {
				m_bDenyRemove = value;
			}
		}

		public bool NeedReverseOnRestore {
			get {
				return m_bNeedReverseOnRestore;
			}
			set {
				m_bNeedReverseOnRestore = value;
			}
		}

		public string FriendlyName {
			get {
				if (String.IsNullOrEmpty(strFriendlyName))
					return StructureID.ToString();

				return strFriendlyName;
			}
			set {
				strFriendlyName = value;
			}
		}

		public int MaxIndexID {
			get {
				int max = -1;

				if (m_oState != null) {
					max = m_oState.MaxIndexID;
				}

				return max;
			}
		}

		public int StructureID {
			get {
				return m_oState.StructureID;
			}
			set {
				//change in structure no structure change required
				m_oState.StructureID = value;
			}
		}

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

		private bool RealStateManagement {
			get {
				return StateManagement && ObjectStore.state.GlobalStateManagement.StateManagement;
			}
		}

		public int IndexID {
			get {
				return m_oState.IndexID;
			}
			set {
				//change in IndexID no structure change (item state) required
				m_oState.IndexID = value;
			}
		}

		public GenericItemReference GetItemReference {
			get {
				return new GenericItemReference(StructureID, IndexID, TypeID, m_oState.AssociatedType);
			}
		}

		public Type ContainedType {
			get {
				return m_tContainedType;
			}
			set {
				if (m_tContainedType == null) {
					m_tContainedType = value;
					propertyItemLookup.ContainedType = m_tContainedType;
				}
			}
		}

		public Type ContainedStateType {
			get {
				return m_tContainedStateType;
			}
			set {
				if (m_tContainedStateType == null) {
					m_tContainedStateType = value;
					propertyItemLookup.ContainedStateType = m_tContainedStateType;
				}
			}
		}

		public CustomClipboard Clipboard {
			set {
				m_oCustomClipboard = value;
			}
		}
		#endregion

		#region IClipboardEnabled Members
		public void Copy (ICollection items)
		{
			if (m_oCustomClipboard != null) {
				IEnumerator itemEnumerator = items.GetEnumerator();
				while (itemEnumerator.MoveNext()) {
					m_oCustomClipboard.Put(this[(itemEnumerator.Current as GenericItemReference).IndexID].Clone());
				}
			}
		}

		public void Cut (ICollection items)
		{
			if (m_oCustomClipboard != null) {
				IEnumerator itemEnumerator = items.GetEnumerator();
				if (m_oCustomClipboard != null) {
					while (itemEnumerator.MoveNext()) {
						m_oCustomClipboard.Put(this[(itemEnumerator.Current as GenericItemReference).IndexID].Clone());
					}
				}
				itemEnumerator.Reset();
				while (itemEnumerator.MoveNext()) {
					Remove((itemEnumerator.Current as GenericItemReference).IndexID);
				}
				SignalChange();
			}
		}

		public void Paste (ICollection items)
		{
			IDescriptableItemState item;

			if (items != null)
			{
				IEnumerator enu = items.GetEnumerator();
				while (enu.MoveNext()) {
					item = enu.Current as IDescriptableItemState;
					Add(item.Clone() as IDescriptableItemState);
				}
				SignalChange();
			}
		}

		public void Copy (int index){
			if (m_oCustomClipboard != null) {
				m_oCustomClipboard.Put(this[index].Clone());
			}
		}

		public void Cut (int index){
			if (m_oCustomClipboard != null) {
				m_oCustomClipboard.Put(this[index].Clone());
				Remove(index);
				SignalChange();
			}
		}

		public void Paste (IDescriptableItemState item){
			if (item != null) {
				Add(item.Clone() as IDescriptableItemState);
				SignalChange();
			}
		}
		#endregion

		#region Implementation of IDescriptableItemState
		private void CleanUndoRedoData() {
			oUndoChange = new StructureChange();
			oRedoChange = new StructureChange();

			oUndoList = new StructureChangeList(StructureID, TypeID);
			oRedoList = new StructureChangeList(StructureID, TypeID);

			oUndoList.NeedReverseOnRestore = NeedReverseOnRestore;
			oRedoList.NeedReverseOnRestore = NeedReverseOnRestore;
		}

		private void AssignUndoRedoData() {
			oUndoList.Add(oUndoChange);
			oRedoList.Add(oRedoChange);

			ChangedStateDescriptor oDescriptor = new ChangedStateDescriptor(StructureID, TypeID);
			oDescriptor.NeedReverseOnRestore = NeedReverseOnRestore;
			oDescriptor.OldState = oUndoList;
			oDescriptor.NewState = oRedoList;

			if (m_oObjectStateList != null)
				m_oObjectStateList.Add(oDescriptor);
		}

		public object Clone() {
			return new ItemTable(m_oState.Clone() as ItemTableState, m_oObjectStateList != null ? m_oObjectStateList.Clone() as ObjectStateList : null);
		}

		/// <summary>
		/// Adds an element to the table.
		/// </summary>
		/// <return>
		/// </return>
		/// <param name="oItem">The item.</param>
		/// <remarks> Link the same item to the state only once, otherwise the state manager is corrupted.</remarks>
		public int Add(IDescriptableItemState oItem) {
			//!!!SPECIFIC	just for this table - to override, the object must be Cloned
			if (beforeSingleAddHandler != null)
				beforeSingleAddHandler(StructureID, oItem);

			if (null == m_oState || null == oItem || m_oState.ContainsKey(oItem.IndexID))
				return -1;

			oItem.NeedReverseOnRestore = NeedReverseOnRestore;

			m_oState.Add(oItem);
			if (m_oObjectStateList == null || m_oObjectStateList.AddEnabled == false || m_oObjectStateList == null) { //in this case the item operates in a standalone mode, just like a structure
				AddItemLookup(oItem);
				//!!!SPECIFIC	just for this table - to override, the object must be Cloned
				if (afterSingleAddHandler != null)
					afterSingleAddHandler(StructureID, oItem);
				SignalChange();
				return oItem.IndexID;
			}

			if (RealStateManagement) {
				CleanUndoRedoData();

				oUndoChange.SetRemove();
				oUndoChange.Position = oItem.IndexID;
				oUndoChange.IndexID = oItem.IndexID;
				oUndoChange.StructureID = oItem.StructureID;

				oRedoChange.SetAdd();
				oRedoChange.Position = oItem.IndexID;
				oRedoChange.IndexID = oItem.IndexID;
				oRedoChange.StructureID = oItem.StructureID;
				oRedoChange.ItemState = oItem.GetItemState();

				AssignUndoRedoData();
			}

			ILookupEnabled ile = oItem as ILookupEnabled;
			if (ile != null) {
				ile.SetLookupHandlers(m_hLookupItemRemove_handler, m_hLookupItemAdd_handler);
			}

			AddItemLookup(oItem);
			//!!!SPECIFIC	just for this table - to override, the object must be Cloned
			if (afterSingleAddHandler != null)
				afterSingleAddHandler(StructureID, oItem);
			SignalChange();
			return oItem.IndexID;
		}

		/// <summary>
		/// Clears this object to its blank/initial state.
		/// </summary>
		/// <remarks> Add 'elements' to the state will be doable ONLY after this one. </remarks>
		public void Clear() {
			//!!!SPECIFIC	just for this table - to override, the object must be Cloned
			if (beforeGroupRemoveHandler != null)
				beforeGroupRemoveHandler(StructureID);

			if (m_bDenyRemove) {
				string errorMessage = "Clear attempt on '" + FriendlyName + "' table (" + StructureID + ")";
				errorMessage += "\r\nInvocation stack:\r\n";
				errorMessage += new StackTrace(true).ToString();
			}
			else {
				List<int> indices = new List<int>();
				foreach (int iIndexID in m_oState.Keys) {
					indices.Add(iIndexID);
				}

				//avoid restore, signaling individually beforehand a restore call to each indices.
				foreach (int index in indices) {
					InternalRemove(index, true);
				}
				//reset lookups, if used
				if (propertyItemLookup != null) {
					propertyItemLookup.GenerateExceptionOnClear = false; //avoid exception
					propertyItemLookup.Clear();
					propertyItemLookup.GenerateExceptionOnClear = true;
				}

				if (afterGroupRemoveHandler != null)
					afterGroupRemoveHandler(StructureID);
				SignalChange();
			}
		}

		/// <summary>
		/// Removes the element indicated.<br/>
		/// Signal changed table from this operation. (Which is a method independency not related to
		/// the other changed item signaling, based as it is on the state store/factory, not on
		/// the table creation).
		/// </summary>
		/// <param name="iIndexID">Index of the i index ID.</param>
		public void Remove(int iIndexID) {
			InternalRemove(iIndexID, false);
		}

		/// <summary>
		/// Removes the element indicated.<br/>
		/// Signal changed table from this operation. (Which is a method independency not related to
		/// the other changed item signaling, based as it is on the state store/factory, not on
		/// the table creation).
		/// </summary>
		/// <param name="iIndexID">Index of the i index ID.</param>
		private void InternalRemove(int iIndexID, Boolean callFromClear) {
			//!!!SPECIFIC	just for this table - to override, the object must be Cloned
			if (beforeSingleRemoveHandler != null)
				beforeSingleRemoveHandler(StructureID, iIndexID);

			if (m_bDenyRemove) {
				string errorMessage = "Remove attempt on '" + FriendlyName + "' table (" + StructureID + "), index " + iIndexID;
				errorMessage += "\r\nCurrent thread: " + Thread.CurrentThread.Name + " - " + Thread.CurrentThread.ManagedThreadId + "\r\n";
				errorMessage += "\r\nInvocation stack:\r\n";
				errorMessage += new StackTrace(true).ToString();
			}
			else {
				if (m_oState.ContainsKey(iIndexID)) {
					IDescriptableItemState item = m_oState[iIndexID];
					if (m_oObjectStateList != null && m_oObjectStateList.AddEnabled) {
						if (RealStateManagement) {
							CleanUndoRedoData();

							oUndoChange.SetAdd();
							oUndoChange.Position = iIndexID;
							oUndoChange.IndexID = iIndexID;
							oUndoChange.StructureID = m_oState.StructureID;
							oUndoChange.ItemState = item.GetItemState();

							oRedoChange.SetRemove();
							oRedoChange.Position = iIndexID;
							oRedoChange.IndexID = iIndexID;
							oRedoChange.StructureID = m_oState.StructureID;

							AssignUndoRedoData();
						}
					}

					if (!callFromClear) {
						if (!noUpdateLookUpPropertiesForRemove)
							RemoveItemLookup(item);
					}

					ILookupEnabled ile = item as ILookupEnabled;
					if (ile != null) {
						ile.ResetLookupHandlers();
					}

					m_oState.Remove(iIndexID);
				}
				//!!!SPECIFIC	just for this table - to override, the object must be Cloned
				if (afterSingleRemoveHandler != null)
					afterSingleRemoveHandler(StructureID, iIndexID);
				SignalChange();
			}
		}

		public int AddRange(ICollection oCollection) {
			int iUpper = 0;

			//!!!SPECIFIC	just for this table - to override, the object must be Cloned
			if (beforeGroupAddHandler != null)
				beforeGroupAddHandler(StructureID);

			if (oCollection != null) {
				if (-1 == (iUpper = m_oState.AddRange(oCollection))) {
					return -1;
				}

				if (m_oObjectStateList == null || m_oObjectStateList.AddEnabled == false || m_oObjectStateList == null) { //in this case the item operates in a standalone mode, just like a structure
					foreach (IDescriptableItemState dis in oCollection) {
						AddItemLookup(dis);
					}
					//!!!SPECIFIC	just for this table - to override, the object must be Cloned
					if (afterGroupAddHandler != null)
						afterGroupAddHandler(StructureID);
					SignalChange();
					return iUpper;
				}

				foreach (IDescriptableItemState oItem in oCollection) {
					AddItemLookup(oItem);

					if (!RealStateManagement)
						continue;
					else
						oItem.NeedReverseOnRestore = NeedReverseOnRestore;

					CleanUndoRedoData();

					oUndoChange.SetRemove();
					oUndoChange.Position = oItem.IndexID;
					oUndoChange.IndexID = oItem.IndexID;

					oRedoChange.SetAdd();
					oRedoChange.Position = oItem.IndexID;
					oRedoChange.IndexID = oItem.IndexID;
					oRedoChange.ItemState = oItem.GetItemState();

					AssignUndoRedoData();
				}
			}
			//!!!SPECIFIC	just for this table - to override, the object must be Cloned
			if (afterGroupAddHandler != null)
				afterGroupAddHandler(StructureID);
			SignalChange();
			return iUpper;
		}

		/// <summary>
		/// Get or Set the element indicated by the iIndexID value.
		/// </summary>
		/// <value>The index ID of the requested element.</value>
		public IDescriptableItemState this[int iIndexID] {
			get {
				return m_oState[iIndexID];
			}
			set {
				//!!!SPECIFIC	just for this table - to override, the object must be Cloned
				if (beforeSingleUpdateHandler != null)
					beforeSingleUpdateHandler(StructureID, iIndexID);

				IDescriptableItemState oValue = null;
				if (m_oState.ContainsKey(iIndexID))
					oValue = m_oState[iIndexID];

				if (m_oObjectStateList != null && m_oObjectStateList.AddEnabled) {
					if (RealStateManagement) {
						CleanUndoRedoData();

						oUndoChange.SetChange();
						oUndoChange.Position = iIndexID;
						oUndoChange.ItemState = oValue != null ? oValue.GetItemState() : null;
					}
				}

				if (oValue != null)
					RemoveItemLookup(oValue);
				oValue = value;
				oValue.NeedReverseOnRestore = NeedReverseOnRestore;
				m_oState[iIndexID] = oValue;

				if (m_oObjectStateList != null && m_oObjectStateList.AddEnabled) {
					if (RealStateManagement) {
						oRedoChange.SetChange();
						oRedoChange.Position = iIndexID;
						oRedoChange.ItemState = oValue.GetItemState();

						AssignUndoRedoData();
					}
				}

				AddItemLookup(oValue);
				ILookupEnabled ile = oValue as ILookupEnabled;
				if (ile != null) {
					ile.SetLookupHandlers(m_hLookupItemRemove_handler, m_hLookupItemAdd_handler);
				}
				//!!!SPECIFIC	just for this table - to override, the object must be Cloned
				if (afterSingleUpdateHandler != null)
					afterSingleUpdateHandler(StructureID, iIndexID);
				SignalChange();
			}
		}

		/// <summary>
		/// Gets a list of key names in this collection.
		/// </summary>
		/// <value>An <see cref="T:System.Collections.ICollection"></see> representing the key names in this collection.</value>
		public ICollection Keys {
			get {
				return m_oState.Keys;
			}
		}

		/// <summary>
		/// Gets a list of value names in this collection.
		/// </summary>
		/// <value>An <see cref="T:System.Collections.ICollection"></see> representing the value names in this collection.</value>
		public ICollection Values {
			get {
				return m_oState.Values;
			}
		}

		public bool ContainsKey(int key) {
			return m_oState.ContainsKey(key);
		}

		public bool ContainsValue(IDescriptableItemState val) {
			return m_oState.ContainsValue(val);
		}

		public bool Contains(int key) {
			return m_oState.ContainsKey(key);
		}

		public bool TryGetValue(int index, out IDescriptableItemState val) {
			return m_oState.TryGetValue(index, out val);
		}

		/// <summary>
		/// Gets the current state descriptor.
		/// </summary>
		/// <returns>	Its type corresponds to the one handled by the object.</returns>
		/// <remarks> Although it is not used now, it could be in the future. </remarks>
		public IDescriptableState GetItemState() {
			return null;
		}

		/// <summary>
		/// Sets the current state descriptor.
		/// </summary>
		/// <param name="oItemState">Its type corresponds to the one handled by the object.</param>
		/// <remarks>	Regardless of the current state, sets the required one. Use for
		/// in-thread propagation to updates from server.<br/>
		/// As the workspace passes StructureChange objects, will not propagate here. Use
		/// Clear to restart, if required.<br/>
		/// Cannot use the internal item state because it will be the base object, this risking
		/// to execute a base state invoked in the table object. Has the same behavior as if the
		/// object was to be updated. The real way is to obtain the right instance form the factory.</remarks>
		public void SetItemState(IDescriptableState oItemState) {
			StructureChange oStructureChange = oItemState as StructureChange;

			if (oStructureChange.ActionType == oStructureChange.ADD) {
				object[] oParams = { oStructureChange.ItemState, m_oObjectStateList };

				IDescriptableItemState oItem = Activator.CreateInstance(oStructureChange.ItemState.AssociatedType, oParams) as IDescriptableItemState;

				m_oState.Add(oItem);
				AddItemLookup(oItem);
			}
			else if (oStructureChange.ActionType == oStructureChange.REMOVE) {
				if (!m_oState.ContainsKey(oStructureChange.Position))
					return;

				IDescriptableItemState oItem = m_oState[oStructureChange.Position];

				RemoveItemLookup(oItem);
				m_oState.Remove(oStructureChange.Position);
			}

			SignalChange();
		}

		/// <summary>
		/// Restores the state indicated by the state to restore.
		/// </summary>
		/// <param name="isUndo">   True if undo.</param>
		/// <param name="oCSD">     The state to restore. (Previously set by SetItemsState.)</param>
		public void RestoreState(Boolean isUndo, ChangedStateDescriptor oCSD) {
			Boolean listMode = true;
			StructureChangeList oCurrentList = null;
			if (oCSD.OldState as StructureChangeList != null) {
				oCurrentList = oCSD.OldState as StructureChangeList;
			}
			else {
				listMode = false;
			}
			if (listMode) {
				if (isUndo)
					oCurrentList = (oCSD.OldState as StructureChangeList).Clone() as StructureChangeList;
				else
					oCurrentList = (oCSD.NewState as StructureChangeList).Clone() as StructureChangeList;

				oCurrentList.Reverse();

				for (Int32 i = oCurrentList.Count; i-- > 0; ) {
					StructureChange sc = oCurrentList.Get(i);

					if (sc.ActionType == sc.ADD) {
						object[] oParams = { sc.ItemState, m_oObjectStateList };

						IDescriptableItemState oItem = Activator.CreateInstance(sc.ItemState.AssociatedType, oParams) as IDescriptableItemState;

						if (!isUndo) {
							IDescriptableItemState oClone = oItem.Clone() as IDescriptableItemState;
							Add(oClone);
						}
						else {
							Add(oItem);
						}
					}
					else if (sc.ActionType == sc.REMOVE) {
						Remove(sc.Position);
					}
				}
			}
			else {
				Int32 iPosition = oCSD.OldState == null ? oCSD.IndexID : oCSD.OldState.IndexID;

				if (ContainsKey(iPosition)) {
					IDescriptableItemState oItem = this[iPosition];

					RemoveItemLookup(oItem);
					oItem.RestoreState(isUndo, oCSD);
					AddItemLookup(oItem);
				}
				else {
					IDescriptableState oRealState = isUndo ? oCSD.OldState : oCSD.NewState;
					object[] oParams = { oRealState };

					IDescriptableItemState oItem = Activator.CreateInstance(oRealState.AssociatedType, oParams) as IDescriptableItemState;
					Add(oItem);
				}
			}

			SignalChange();
		}
		#endregion

		#region ICollection Members
		public bool IsSynchronized {
			get {
				return m_oState.IsSynchronized;
			}
		}

		public int Count {
			get {
				return m_oState.Count;
			}
		}

		public void CopyTo(Array array, int index) {
			//The dimension of the 'array' object MUST be equal or lesser than 'Count' plus 'index'
			m_oState.CopyTo(array, index);
		}

		public object SyncRoot {
			get {
				return m_oState.SyncRoot;
			}
		}
		#endregion

		#region IEnumerable Members
		public IEnumerator GetEnumerator() {
			return m_oState.GetEnumerator();
		}
		#endregion

		#region LookupHandlers
		private ICollection LookupProperties {
			get {
				return propertyItemLookup.ConfiguredKeys;
			}
		}

		public Boolean HaveLookupProperties {
			get {
				if (propertyItemLookup != null && propertyItemLookup.ConfiguredKeys != null && propertyItemLookup.ConfiguredKeys.Count > 0) return true;
				return false;
			}
		}

		public Boolean ExistLookupProperty(String keyName) {
			if (propertyItemLookup != null && propertyItemLookup.ConfiguredKeys != null && propertyItemLookup.ConfiguredKeys.Contains(keyName)) return true;
			return false;
		}

		public void AddLookupKey(LookupTargetType searchType, String key, Boolean ignoreValueCase) {
			AddLookupKey(searchType, key, ignoreValueCase, -1, null);
		}
		public void AddLookupKey(LookupTargetType searchType, String key, Boolean ignoreValueCase, Int32 limit, CheckUsePossibleValue checkStorageKey) {
			if (searchType == LookupTargetType.Item && ContainedType == null)
				throw new Exception("ITEMTABLE Lookup property cannot be added due to missing ItemTable State Type parameter: " + key);
			if (searchType == LookupTargetType.State && ContainedStateType == null)
				throw new Exception("ITEMTABLE Lookup property cannot be added due to missing ItemTable State Type parameter: " + key);

			PropertyInfo pi = null;
			if (searchType == LookupTargetType.Item)
				pi = ContainedType.GetProperty(key);
			else
				pi = ContainedStateType.GetProperty(key);

			if (pi == null) {
				if (searchType == LookupTargetType.Item)
					pi = ContainedType.GetProperty(key, BindingFlags.Instance | BindingFlags.NonPublic);
				else
					pi = ContainedStateType.GetProperty(key, BindingFlags.Instance | BindingFlags.NonPublic);
			}
			if (pi != null) AddLookupKey(searchType, key, pi.PropertyType, ignoreValueCase, limit, checkStorageKey);
			else throw new Exception("ITEMTABLE Lookup property not valid: " + key);
		}

		public void AddLookupKey(LookupTargetType searchType, String key, Type propertyType) {
			AddLookupKey(searchType, key, propertyType, true, -1, null);
		}
		public void AddLookupKey(LookupTargetType searchType, String key, Type propertyType, Int32 limit) {
			AddLookupKey(searchType, key, propertyType, true, limit, null);
		}

		public void AddLookupKey(LookupTargetType searchType, String key, Type propertyType, Boolean ignoreValueCase) {
			AddLookupKey(searchType, key, propertyType, ignoreValueCase, -1, null);
		}
		public void AddLookupKey(LookupTargetType searchType, String key, Type propertyType, Boolean ignoreValueCase, Int32 limit, CheckUsePossibleValue checkStorageKey) {
			propertyItemLookup.ConfigKey(searchType, key, propertyType, ignoreValueCase, limit, checkStorageKey);

			ObjectStore.reflection.LegacyDynamicProperty.PropertyValueGetDelegate gDelegate = propertyItemLookup.RetrievePropertyDelegate(key);

			foreach (IDescriptableItemState item in Values) {
				propertyItemLookup.AddItem(key, gDelegate, item);
			}

			if (LookupProperties.Count > 0)
				checkLookup = true;
		}

		/// <summary>
		/// Set to true to use propertyLoop for fast table searches.
		/// </summary>
		private Boolean checkLookup = false;

		/// <summary>
		/// Adds an item to all declared propertyLookups.<br/>
		/// Use this if the item changes after the creation.<br/>
		/// Beware that the change is not automatic.<br/>
		/// </summary>
		/// <remarks>Use this method only when really needed. Otherwhise take advantage only Delegated methods available.</remarks>
		/// <param name="item"></param>
		private void AddItemLookup(IDescriptableItemState item) {
			if (!checkLookup)
				return;

			foreach (String key in LookupProperties) {
				Int32 limitSize = propertyItemLookup.AddItem(key, item);
				if (propertyItemLookup.IsOutOfLimit(key, limitSize)) {
					if (outOfLimitKeyHandler != null)
						outOfLimitKeyHandler(key, item, StructureID);
				}
			}
		}

		/// <summary>
		/// Removes item to all declared propertyLookups.<br/>
		/// Use this if the item changes after the creation.<br/>
		/// Beware that the change is not automatic.
		/// Empty Entries are not removed get performance up.
		/// </summary>
		/// <remarks>Use this method only when really needed. Otherwhise take advantage only Delegated methods available.</remarks>
		/// <param name="item"></param>
		private void RemoveItemLookup(IDescriptableItemState item) {
			if (!checkLookup)
				return;

			foreach (String key in LookupProperties) {
				propertyItemLookup.RemoveItem(key, item);
			}
		}

		public IndexItemList SearchAsDictionary(SearchParameter sp) {
			if (!String.IsNullOrEmpty(sp.key)) {
				PropertyValueItemList val;
				if (propertyItemLookup.TryGetValue(sp.key, out val)) {
					IndexItemList indx;
					if (val.TryGetValue(sp.value, out indx)) {
						return indx;
					}
				}
			}
			return null;
		}

		public IndexItemList SearchAsDictionary(SearchParameter[] spl) {
			if (spl != null && spl.Length > 0) {
				IndexItemList toRet = SearchAsDictionary(spl[0]);
				if (toRet == null)
					return new IndexItemList();
				if (spl.Length == 1) {
					return (toRet != null) ? toRet : new IndexItemList();
				}

				for (int i = 1; i < spl.Length; i++) {
					IndexItemList temp = SearchAsDictionary(spl[i]);
					if (temp == null)
						return new IndexItemList();
					toRet = new IndexItemList(toRet & temp);
				}
				if (toRet != null)
					return toRet;
			}
			return new IndexItemList();
		}

		public void RemoveLookupkey(string propertyName, string propertyValue) {
			if (propertyValue == null)
				throw new ArgumentNullException("DEV>RemoveLookUpkey>propertyValue null");
			if (!String.IsNullOrEmpty(propertyName)) {
				if (propertyItemLookup != null) {
					PropertyValueItemList val;
					if (propertyItemLookup.TryGetValue(propertyName, out val)) {
						IndexItemList indx;
						if (val.TryGetValue(propertyValue, out indx)) {
							indx.Clear();
							val.Remove(propertyValue); //removes the value so null is returned rather than an empty item list
						}
					}
				}
			}
		}

		private class PropertyValueItemList : Dictionary<string, IndexItemList> {
			public PropertyValueItemList() : base(StringComparer.InvariantCultureIgnoreCase) { }
			public PropertyValueItemList(Boolean ignoreCase) : base(ignoreCase ? StringComparer.InvariantCultureIgnoreCase : StringComparer.CurrentCulture) { }

			public Int32 AddItem(string valueKey, IDescriptableItemState ids) {
				IndexItemList indexList = null;
				if (!this.TryGetValue(valueKey, out indexList)) {
					indexList = new IndexItemList();
					this.Add(valueKey, indexList);
				}
				IDescriptableItemState ids2 = null;
				if (indexList != null && !indexList.TryGetValue(ids.IndexID, out ids2))
					indexList.Add(ids.IndexID, ids);
				return indexList.Count;
			}

			public void RemoveItem(string valueKey, IDescriptableItemState ids) {
				IndexItemList indexList = null;
				if (!this.TryGetValue(valueKey, out indexList)) {
					return;
				}
				else {
					IDescriptableItemState ids2 = null;
					if (!indexList.TryGetValue(ids.IndexID, out ids2)) {
					}
					else {
						indexList.Remove(ids.IndexID);
					}
				}
			}
		}
		/// <summary>
		/// A <see cref="Dictionary{TKey, TValue}"/> of key as the type foe every pair key=>value
		/// </summary>
		private class PropertyTypeList : Dictionary<string, Type> {
			public PropertyTypeList() : base(StringComparer.InvariantCultureIgnoreCase) { }
		}
		/// <summary>
		/// A <see cref="Dictionary{TKey, TValue}"/> of key with a bool type used for defining if an item value is case insensitive.
		/// </summary>
		private class PropertyCaseList : Dictionary<string, bool> {
			public PropertyCaseList() : base(StringComparer.InvariantCultureIgnoreCase) {}
		}
		/// <summary>
		/// A <see cref="Dictionary{TKey, TValue}"/> of key a dinamic invokable delegate as type
		/// </summary>
		private class PropertyDelegateList : Dictionary<string, ObjectStore.reflection.LegacyDynamicProperty.PropertyValueGetDelegate> {
			public PropertyDelegateList() : base(StringComparer.InvariantCultureIgnoreCase) { }
		}
		/// <summary>
		/// A <see cref="Dictionary{TKey, TValue}"/> of key an indication for the target type to look at for a key name
		/// </summary>
		private class PropertyLookupList : Dictionary<string, LookupTargetType> {
			public PropertyLookupList() : base(StringComparer.InvariantCultureIgnoreCase) { }
		}
		/// <summary>
		/// A <see cref="Dictionary{TKey, TValue}"/> of key a limit size of elements that could be stored in the Dictionary
		/// </summary>
		private class PropertyLimitList : Dictionary<string, Int32> {
			public PropertyLimitList() : base(StringComparer.InvariantCultureIgnoreCase) { }
		}
		/// <summary>
		/// A <see cref="Dictionary{TKey, TValue}"/> of key a delegate to be checked before insert a item
		/// </summary>
		private class PropertyCheckInsertList : Dictionary<string, CheckUsePossibleValue> {
			public PropertyCheckInsertList() : base(StringComparer.InvariantCultureIgnoreCase) { }
		}

		private class PropertyItemList : Dictionary<string, PropertyValueItemList> {
			private Type m_tContainedType = null;
			private Type m_tContainedStateType = null;

			private PropertyCaseList propertyCaseLookup = new PropertyCaseList();
			private PropertyTypeList propertyTypeLookup = new PropertyTypeList();
			private PropertyDelegateList propertyDelegateLookup = new PropertyDelegateList();
			private PropertyLookupList propertySearchLookup = new PropertyLookupList();

			private PropertyLimitList propertyLimitList = new PropertyLimitList();

			private PropertyCheckInsertList propertyCheckInsertList = new PropertyCheckInsertList();

			private Boolean generateExceptionOnClear = true;

			public PropertyItemList() : base(StringComparer.InvariantCultureIgnoreCase) { }

			public Boolean IsOutOfLimit(String key, Int32 size) {
				if (propertyLimitList.Count == 0)
					return false;
				Int32 limit = -1;
				if (propertyLimitList.TryGetValue(key, out limit)) {
					if (limit == -1)
						return false;
					if (size > limit)
						return true;
				}
				return false;
			}

			public List<String> ConfiguredKeys {
				get {
					return new List<string>(propertyTypeLookup.Keys);
				}
			}

			public void ConfigKey(LookupTargetType searchType, string key, Type propertyType) {
				ConfigKey(searchType, key, propertyType, true, -1);
			}
			public void ConfigKey(LookupTargetType searchType, string key, Type propertyType, Int32 limit) {
				ConfigKey(searchType, key, propertyType, true, limit);
			}

			public void ConfigKey(LookupTargetType searchType, string key, Type propertyType, Boolean ignoreValueCase) {
				ConfigKey(searchType, key, propertyType, ignoreValueCase, -1);
			}
			public void ConfigKey(LookupTargetType searchType, string key, Type propertyType, Boolean ignoreValueCase, Int32 limit) {
				ConfigKey(searchType, key, propertyType, ignoreValueCase, limit, null);
			}
			public void ConfigKey(LookupTargetType searchType, string key, Type propertyType, Boolean ignoreValueCase, Int32 limit, CheckUsePossibleValue checkStorageKey) {
				if (propertyType == null)
					throw new Exception("ITEMTABLE Lookup property cannot be added due to null Type parameter: " + key);
				if (propertyTypeLookup.ContainsKey(key)) return;

				propertyTypeLookup.Add(key, propertyType);
				propertySearchLookup.Add(key, searchType);
				propertyCaseLookup.Add(key, ignoreValueCase);

				propertyLimitList.Add(key, limit);
				propertyCheckInsertList.Add(key, checkStorageKey);

				ObjectStore.reflection.LegacyDynamicProperty.PropertyValueGetDelegate del = null;
				if (!propertyDelegateLookup.TryGetValue(key, out del)) {
					del = ObjectStore.reflection.LegacyDynamicProperty.GetPropertyValueDelegate(searchType == LookupTargetType.Item ? ContainedType : ContainedStateType, propertyType, key);
					propertyDelegateLookup.Add(key, del);
				}
			}

			public Int32 AddItem(String key, IDescriptableItemState item) {
				return AddItem(key, propertyDelegateLookup[key], item);
			}
			public Int32 AddItem(String key, ObjectStore.reflection.LegacyDynamicProperty.PropertyValueGetDelegate GetProperty, IDescriptableItemState item) {
				if (GetProperty == null) {
					return -1;
				}
				String strValue = String.Empty;
				object value = null;
				CheckUsePossibleValue cupv = null;
				if (propertySearchLookup[key] == LookupTargetType.Item)
					value = GetProperty(item);
				else
					value = GetProperty(((IExtendedGetItemState)item).GetItemState(false).StateDescriptor);

				if (value != null) strValue = value.ToString();
				else strValue = String.Empty;

				if (propertyCheckInsertList.TryGetValue(key, out cupv)) {
					if (cupv != null && !cupv(strValue)) {
						return -2;
					}
				}

				PropertyValueItemList value2 = null;
				if (!TryGetValue(key, out value2)) {
					value2 = new PropertyValueItemList(propertyCaseLookup[key]);
					Add(key, value2);
				}
				return value2.AddItem(strValue, item);
			}

			public void RemoveItem(String key, IDescriptableItemState item) {
				RemoveItem(key, propertyDelegateLookup[key], item);
			}
			public void RemoveItem(String key, ObjectStore.reflection.LegacyDynamicProperty.PropertyValueGetDelegate GetProperty, IDescriptableItemState item) {
				if (GetProperty == null) {
					return;
				}
				String strValue = String.Empty;
				object value = null;
				if (propertySearchLookup[key] == LookupTargetType.Item)
					value = GetProperty(item);
				else
					value = GetProperty(((IExtendedGetItemState)item).GetItemState(false).StateDescriptor);

				if (value != null) strValue = value.ToString();
				else strValue = String.Empty;

				PropertyValueItemList value2 = null;
				if (!TryGetValue(key, out value2)) {
					//not used before, no delete required
				}
				else value2.RemoveItem(strValue, item);
			}

			public ObjectStore.reflection.LegacyDynamicProperty.PropertyValueGetDelegate RetrievePropertyDelegate(String key) {
				ObjectStore.reflection.LegacyDynamicProperty.PropertyValueGetDelegate del = null;
				if (!propertyDelegateLookup.TryGetValue(key, out del)) return null;

				return del;
			}

			public Boolean GenerateExceptionOnClear {
				set {
					generateExceptionOnClear = value;
				}
			}
			public new void Clear() {
				if (!generateExceptionOnClear)
					base.Clear();
			}

			public void ClearAllKey() {
				base.Clear();
			}

			public Type ContainedType {
				get {
					return m_tContainedType;
				}
				set {
					if (m_tContainedType == null) m_tContainedType = value;
				}
			}

			public Type ContainedStateType {
				get {
					return m_tContainedStateType;
				}
				set {
					if (m_tContainedStateType == null) m_tContainedStateType = value;
				}
			}
		}
		#endregion
	}
}
