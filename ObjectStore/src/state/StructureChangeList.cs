using System;
using System.Collections.Generic;

namespace ObjectStore.state
{
    /// <summary>
    /// Maintains a sequence of structure changes of which the order can be reversed and that
    /// includes the index of its associated parent
    /// </summary>
    public class StructureChangeList : IDescriptableState, IDescriptableStateGeneric<object>, ICloneable
    {
	    #region Indentifiers
	        /// <summary>
        /// The structure id that will be associated with this list
        /// </summary>
        private int m_iStructureID = 0;

        /// <summary>
        /// If this structure change lists associated with a given index, it is identified here
        /// </summary>
        private int m_iIndexID = 0;

        /// <summary>
        /// Indicates what type of item is messed with by this structure change
        /// </summary>
        private int m_iTypeID = -1;
	    #endregion

        #region List

        /// <summary>
        /// Maintains the structure changes in sequence from which can be added at anytime and whose
        /// order can be reversed in-place
        /// </summary>
        private List<StructureChange> m_oList = new List<StructureChange>();

        #endregion

        #region ReverseOnRestore flag

        /// <summary>
        /// A flag to determine whether or not reversal of order is necessary during a transaction abort
        /// </summary>
        private bool m_bNeedReverseOnRestore = true;

        #endregion
	    #region Constructors

	        /// <summary>
        /// Empty constructor
        /// </summary>
        /// <param name="ParentID">The parent structure or index id to associate with this change list</param>
        public StructureChangeList(int ParentID, int TypeID)
        {
	        m_iStructureID = ParentID;
	        m_iTypeID = TypeID;
        }

        /// <summary>
        /// Pre-built list to add to this list before any additional entries
        /// </summary>
        /// <param name="ParentID"></param>
        /// <param name="oList"></param>
        public StructureChangeList (int ParentID, int TypeID, List<StructureChange> oList)
	    {
	            m_iStructureID = ParentID;
	            m_iTypeID = TypeID;
	            m_oList.AddRange(oList);
	    }
	    #endregion

	    #region Methods
	        /// <summary>
        /// Simply reverses the order of the underlying array
        /// </summary>
        public void Reverse()
        {
            m_oList.Reverse();
        }

        /// <summary>
        /// Adds a structure change to the list
        /// </summary>
        /// <param name="oChange"></param>
        public void Add(StructureChange oChange)
        {
            m_oList.Add(oChange);
        }

        /// <summary>
        /// Gets a stucture change at a given index
        /// </summary>
        /// <param name="index">The index from which to retrieve the structure change</param>
        /// <returns>The structure change of interest</returns>
        public StructureChange Get(int index)
        {
            return m_oList[index];
        }

        /// <summary>
        /// Gets the underlying size of the underlying array
        /// </summary>
        public int Count
        {
            get
            {
                return m_oList.Count;
            }
        }

        /// <summary>
        /// Gets and sets the structure id associated with this structure change
        /// </summary>
        public int StructureID
        {
            get
            {
                return m_iStructureID;
            }
            set
            {
                m_iStructureID = value;
            }
        }

        /// <summary>
        /// Gets and sets the index id associated with this structure change
        /// </summary>
        public int IndexID
        {
            get
            {
                return m_iIndexID;
            }
            set
            {
                m_iIndexID = value;
            }
        }

        /// <summary>
        /// Gets and sets the bool value to reverse on a failed transaction
        /// </summary>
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

	    /// <summary>
	    /// The identifier to indentify what type of stucture change group this is
	    /// </summary>
	    public int TypeID
	    {
		    get
		    {
			    return m_iTypeID;
		    }
		    set
		    {
			    m_iTypeID = value;
		    }
	    }

	    /// <summary>
	    /// Retrieves the structure change list as a generic<seealso cref="object"/>
	    /// </summary>
	    public object StateDescriptor
	    {
		    get
		    {
			    return m_oList;
		    }
		    set
		    {
			    // Do nothing, the structure change list is read-only
		    }
	    }

	    /// <summary>
	    /// Creates a new structure change list with the same identifiers and changes
	    /// </summary>
	    /// <returns>The duplicated structure change list</returns>
	    public object Clone()
	    {
		    return new StructureChangeList(m_iStructureID, m_iTypeID, m_oList) { IndexID = m_iIndexID, NeedReverseOnRestore = m_bNeedReverseOnRestore };
	    }
        #endregion

        #region Associated Properties

        private static readonly Type m_oAssociatedType = null;
        public Type AssociatedType
        {
            get { return m_oAssociatedType; }
        }

        #endregion
	}
}
