/*
 * Holds one stored value together with an index ID, a structure ID and a type ID. The value is
 * exposed through both Value and StateDescriptor, which read and write the same field. Clone
 * copies the IDs and, when the value is ICloneable, clones the value as well.
 */
using System;

namespace ObjectStore.state
{
    public class ObjectState : IDescriptableState, IDescriptableStateGeneric<object>, ICloneable
    {
        /// <summary>
        /// Static, so it is shared by every instance. It stays null until the first ObjectState is
        /// constructed, and each constructor sets it to typeof(ObjectItem) again.
        /// </summary>
        static Type m_oAssociatedType = null;

        protected	int		m_iStructureID = -1;
        protected	int		m_iIndexID = -1;
        /// <summary>
        /// Assigned only by this initializer in this class, so TypeID is 0 unless a subclass
        /// changes it. A clone also has 0.
        /// </summary>
        protected	int		m_iTypeID = 0;
        protected object m_oValue = null; 

        public ObjectState(int iIndexID, object oValue, int iStructureID)
        {
            m_iIndexID = iIndexID;
            m_oValue = oValue;
            m_iStructureID = iStructureID;
            m_oAssociatedType = typeof(ObjectItem);
        }

        public int StructureID
        {
            get { return m_iStructureID; }
            set { m_iStructureID = value; }
        }

        public int IndexID
        {
            get { return m_iIndexID; }
            set { m_iIndexID = value; }
        }

        public int TypeID
        {
            get { return m_iTypeID; }
        }

        public Type AssociatedType
        {
            get { return m_oAssociatedType; }
        }

        public Object StateDescriptor
        {
            get { return m_oValue; }
            set { m_oValue = value; }
        }

        #region ICloneable Members

        public object Clone()
        {
            // A value that is not cloneable is shared by reference with the copy. The copy is
            // always a plain ObjectState, even when this instance is a subclass.
            if (m_oValue as ICloneable == null)
                return new ObjectState(m_iIndexID, m_oValue, m_iStructureID);
            else
                return new ObjectState(m_iIndexID, ((ICloneable)m_oValue).Clone(), m_iStructureID);
        }

        #endregion

        public object Value
        {
            get { return m_oValue; }
            set
            {
                m_oValue = value;
            }
        }
    }
}
