using System;

namespace ObjectStore.state{
    /// <summary>
    /// Integer state.
    /// </summary>
    public class IntegerState : IDescriptableState, IDescriptableStateGeneric<object>, ICloneable
    {
        /// <summary>
        /// State structure ID.
        /// </summary>
        private int m_iStructureID = -1;
        /// <summary>
        /// Index identifier.
        /// </summary>
        private int m_iIndexID = -1;
        /// <summary>
        /// Type identifier.
        /// </summary>
        private int m_iTypeID = 0;
        /// <summary>
        /// State's value.
        /// </summary>
        private int m_iValue = 0;

        static Type m_oAssociatedType = null;

        /// <summary>
        /// Initialize a IntegerState with specific values.
        /// <param name="iIndexID">Index identification</param>
        /// <param name="iValue">Integer value</param>
        /// <param name="iStructureID">State structure id</param>
        /// </summary>
        public IntegerState(int iIndexID, int iValue, int iStructureID)
        {
            this.m_iIndexID = iIndexID;
            this.m_iValue = iValue;
            this.m_iStructureID = iStructureID;
            m_oAssociatedType = typeof(IntegerItem);
        }

        /// <summary><see cref="IState.StructureID"/></summary>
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
        /// <summary><see cref="IState.IndexID"/></summary>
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
        /// <summary><see cref="IState.TypeID"/></summary>
        public int TypeID
        {
            get
            {
                return m_iTypeID;
            }
        }
        /// <summary><see cref="IDescriptableState.AssociatedType"/></summary>
        public Type AssociatedType
        {
            get { return m_oAssociatedType; }
        }
        /// <summary><see cref="IDescriptableState.StateDescriptor"/></summary>
        public Object StateDescriptor
        {
            get{
                return m_iValue;
            }
            set
            {
                m_iValue = (int)value;
            }
        }
        /// <summary>
        /// Clone the current instance.
        /// </summary>
        /// <returns>A new instance representing a copy of the current instance</returns>
        public Object Clone()
        {
            return new IntegerState(this.m_iIndexID, this.m_iValue, this.m_iStructureID);
        }
        /// <summary>
        /// Getter and setter for the integer value
        /// </summary>
        public int Value
        {
            get { return m_iValue; }
            set { m_iValue = value; }
        }
    }
}
