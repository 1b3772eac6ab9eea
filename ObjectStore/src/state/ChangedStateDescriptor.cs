/*
 * Holds one recorded change for undo and redo: the item that changed, identified by structure,
 * index and type ids. It carries either a pair of old and new state snapshots or, for a
 * property-level change, a property name, its index arguments and the old and new values. It is a
 * plain data holder: recording code fills it and undo code reads it back, as IntegerItem does
 * through its state list. Ids stay at -1 until they are set.
 */
using System;

namespace ObjectStore.state {

	/// <summary>Class with the necessary info about every object modified between the
	/// last commit and the last modification</summary>
	public class ChangedStateDescriptor {

		/// <summary>
		/// Named ids for master variable lists; this class does not use them itself.
		/// </summary>
		public const int PUBLIC_MASTER_VARIABLES_LIST      = 1210;
		public const int PRIVATE_MASTER_VARIABLES_LIST     = 1310;
		public const int MACROBLOCK_MASTER_VARIABLES_LIST  = 1370;
		public const int EXTEND_MASTER_VARIABLES_LIST      = 1375;

		/// <summary>
		/// -1 marks an id not yet given.
		/// </summary>
		private int myStructureID = -1;
		private int myIndexID = -1;
		private int myTypeID = -1;

		private bool myIsNeedReverse = true;

		/// <summary>
		/// Description of changeType.
		/// </summary>
		private ChangeType changeType = ChangeType.Object;

		/// <summary>
		/// Description of myOldState.
		/// </summary>
		private IDescriptableState myOldState = null;

		/// <summary>
		/// Description of myNewState.
		/// </summary>
		private IDescriptableState myNewState = null;

		/// <summary>
		/// Description of propertyName.
		/// </summary>
		private string propertyName = string.Empty;

		/// <summary>
		/// Description of propertyIndexes.
		/// </summary>
		private object[] propertyIndexes = null;

		/// <summary>
		/// Description of myOldPropertyValue.
		/// </summary>
		private object myOldPropertyValue = null;

		/// <summary>
		/// Description of myNewPropertyValue.
		/// </summary>
		private object myNewPropertyValue = null;

		/// <summary>
		/// Description of m_bNeedReverseOnRestore.
		/// </summary>
		private bool m_bNeedReverseOnRestore = true;

		/// <summary>
		/// Constructor which sets TypeID
		/// </summary>
		/// <param name="iTypeID">ObjectStore InternalType Type Id</param>
		public ChangedStateDescriptor(int iTypeID) {
			// Only the type is set here; structure and index stay at -1 until assigned through the
			// properties.
			this.myTypeID = iTypeID;
		}

		/// <summary>
		/// Constructor which sets StructureID and parameter TypeID
		/// </summary>
		/// <param name="iStructureID">Item Structure ID</param>
		/// <param name="iTypeID">ObjectStore InternalType Type ID</param>
		public ChangedStateDescriptor(int iStructureID, int iTypeID) {
			this.myStructureID = iStructureID;
			this.myTypeID = iTypeID;
		}

		/// <summary>
		/// Constructor which sets StructureID and parameter TypeID and old/new states pair
		/// </summary>
		/// <param name="iStructureID">Item Structure ID</param>
		/// <param name="iTypeID">ObjectStore InternalType Type ID</param>
		public ChangedStateDescriptor(int iStructureID, int iTypeID, IDescriptableState oOldState
														, IDescriptableState oNewState) {
			this.myStructureID = iStructureID;
			this.myTypeID = iTypeID;

			// The states are stored by reference, so a caller that later changes either object
			// also changes what undo or redo will load.
			this.OldState = oOldState;
			this.NewState = oNewState;
		}

		#region Public Properties
		/// <summary>
		/// Gets or sets the item structure identifer
		/// </summary>
		public int StructureID {

			get {
				return this.myStructureID;
			}
			set {
				this.myStructureID = value;
			}
		}

		/// <summary>
		/// Gets or sets the item identifer
		/// </summary>
		public int IndexID {

			get {
				return this.myIndexID;
			}
			set {

				// Negative values are silently ignored: setting -1 or -5 keeps the previous index,
				// so once an index is set it cannot be put back to -1.
				if (value > -1)
					this.myIndexID = value;
			}
		}

		/// <summary>
		/// Gets or sets the ObjectStore InternalType Type id
		/// </summary>
		public int TypeID {

			get {
				return this.myTypeID;
			}
			set {
				this.myTypeID = value;
			}
		}

		/// <summary>
		/// Gets object generic reference
		/// </summary>
		public GenericItemReference GetObjectGenericItemReference {

			get {
				// The reference carries only structure and index, not the type id.
				return new GenericItemReference(this.myStructureID, this.myIndexID);
			}
		}
		/// <summary>
		/// Description of NeedReverseOnRestore.
		/// </summary>
		public bool NeedReverseOnRestore {
			get {
				return this.m_bNeedReverseOnRestore;
			}
			set {
				// Plain flag that this class never reads.
				this.m_bNeedReverseOnRestore = value;
			}
		}

		/// <summary>
		/// Description of ChangeType.
		/// </summary>
		public ChangeType ChangeType {
			get {
				return this.changeType;
			}
			set {
				// Defaults to Object and is stored without any check against the other fields.
				this.changeType = value;
			}
		}

		/// <summary>
		/// Description of OldState.
		/// </summary>
		public IDescriptableState OldState {
			get {
				return this.myOldState;
			}
			set {
				this.myOldState = value;
			}
		}

		/// <summary>
		/// Description of NewState.
		/// </summary>
		public IDescriptableState NewState {
			get {
				return this.myNewState;
			}
			set {
				this.myNewState = value;
			}
		}

		/// <summary>
		/// Description of PropertyName.
		/// </summary>
		public string PropertyName {

			get {
				return this.propertyName;
			}
			set {
				this.propertyName = value;
			}
		}

		/// <summary>
		/// Description of PropertyIndexes.
		/// </summary>
		public object[] PropertyIndexes {

			get {
				return this.propertyIndexes;
			}
			set {
				// The array is kept as given, so later changes the caller makes to it are seen
				// here.
				this.propertyIndexes = value;
			}
		}

        /// <summary>
        /// Description of OldProperty.
        /// </summary>
        public object OldProperty {

            get {
                return this.myOldPropertyValue;
            }
            set {
                this.myOldPropertyValue = value;
            }
        }

        /// <summary>
        /// Description of NewProperty.
        /// </summary>
        public object NewProperty {

            get {
                return myNewPropertyValue;
            }
            set {
                this.myNewPropertyValue = value;
            }
        }

		#endregion

		#region Object overriden methods
		/// <summary>
		/// Gets a string representation for this object.
		/// </summary>
		/// <returns></returns>
		public override string ToString() {
			// Shows only structure and index; for example, a descriptor made with the two-id
			// constructor for structure 12 prints STR:12 - ID:-1.
			return "STR:" + StructureID.ToString() + " - ID:" + IndexID.ToString();
		}
		#endregion
	}
}
