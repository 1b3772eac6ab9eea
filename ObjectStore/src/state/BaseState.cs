/*
 * A generic record that holds a cloneable value together with two integer positions, the structure
 * ID and the index ID. The value can be reached untyped through StateDescriptor or typed through
 * Value. The type ID and associated type are static, so each closed type such as BaseState<Foo>
 * has its own pair, and this class leaves them at -1 and null. Clone builds a new record with the
 * same IDs and a clone of the value.
 */
namespace ObjectStore.state
{
	using System;
	using ObjectStore.generic;
	
	/// <summary>
	/// BaseState (superclass) for all states
	/// </summary>
	public class BaseState<T> : IDescriptableState, IDescriptableStateGeneric<object>, ICloneable where T:class, ICloneable
	{
		/// <summary>
		///   - indicates the type of serialized form
		/// </summary>
		/// <remarks>
		///   Classes created outside of the ObjectStore assembly should
		///   modify TypeID so that it accounts for more data structure types
		/// 
		///   i.e TypeID == 5 and subclasses should use TypeID == 6,
		///       TypeID == 7 ... TypeID == N use TypeID == N + 1
		///
		/// </remarks>
		protected static int m_iTypeID = -1;
		
		/// <summary>
		///   - static type so that this BaseState<T> object 
		///     can always tell its AssociatedType() 
		/// </summary>
		protected static Type m_oAssociatedType = null;
		
		/// <summary>
		///   - indicates the serialized 'descriptor'
		/// </summary>
		protected T m_oValue;
		
		/// <summary>
		///   - the index indicates the cell at 
		///     <code>StorageStructure.Cluster</code>
		/// </summary>
		protected int m_iStructureID = -1;
		
		/// <summary>
		///   - the index indicates the cell at 
		///     <code>StorageStructure.Index</code>
		/// </summary>
		protected int m_iIndexID = -1;
		
		#region instance Properties
 
		/// <summary>
		///   - the index indicates the cell at 
		///     <code>StorageStructure.Cluster</code>
		/// </summary>
		public int StructureID
		{
			get
			{
				return this.m_iStructureID;
			}
			
			set
			{
				this.m_iStructureID = value;
			}
		}

		/// <summary>
		///   - the index indicates the cell at 
		///     <code>StorageStructure.Index</code>
		/// 
		/// </summary>
		public int IndexID
		{
			get
			{
				return this.m_iIndexID;
			}

			set
			{
				this.m_iIndexID = value;
			}
		}
		
		/// <summary>
		/// Return typeCode
		/// </summary>
		public int TypeID
		{
			get
			{
				return m_iTypeID;
			}
		}

		/// <summary>
		///   - return .NET reflection Type information
		/// </summary>
		public Type AssociatedType
		{
			get
			{
				return m_oAssociatedType;
			}
		}
        
		/// <summary>
		///   - returns <see cref="IDescriptableState"/> outer wrapper 
		/// </summary>
		public object StateDescriptor
		{
			get
			{
				return this.m_oValue;
			}

			set
			{ 
				// The "as T" cast turns a value of any other type into null, so such a value is
				// discarded without an error.
				this.m_oValue = value as T;
			}
		}
		#endregion
		
		#region constructors
		/// <summary>
		///   - default <see cref="BaseState&lt;T&gt;"/> constructor
		/// </summary>
		public BaseState() 
		{
		}
		
		/// <summary>
		///   - non-default <see cref="BaseState&lt;T&gt;"/> constructor
		/// </summary>
		/// <param name="iIndexID">
		///   index into <see cref="DimensionStorage"/> object residing
		///   in <see cref="ObjectStorage"/> object
		/// </param>
		/// <param name="oValue">
		///   the object representing <see cref="ObjectStore"/> 
		///   data
		/// </param>
		/// <param name="iStructureID"> 'bucket' location pointing </param>
		public BaseState(int iIndexID, T oValue, int iStructureID)
		{
			// The parameter order is index, value, structure, and Clone passes its arguments in
			// that same order.
			this.m_iIndexID = iIndexID;
			this.m_oValue = oValue;
			this.m_iStructureID = iStructureID;
		}
		#endregion
		
		#region public instance methods
		/// <summary>
		///   - clone/copy <see cref="ObjectStore"/> object instance
		///     to create another object.
		///
		///     <para>
		///     The  <see cref="ICloneable.Clone"/> shallow/deep copy depending.
		///     </para>
		/// </summary>
		/// <returns>
		///   a cloned object
		/// </returns>
		public virtual object Clone()
		{
			// A null value is carried over as null instead of being cloned; otherwise, how deep
			// the copy goes depends on T.Clone. The result is a plain BaseState<T> even when Clone
			// is called on a subclass that does not override it.
			if (this.m_oValue != null)
				return new BaseState<T>(this.m_iIndexID, 
					this.m_oValue.Clone() as T, this.m_iStructureID); 
			else
				return new BaseState<T>(this.m_iIndexID, 
					null, this.m_iStructureID); 
		}
		#endregion

        public T Value {
            get {
                // Both accessors go through StateDescriptor, so Value always reads and writes the
                // same object as m_oValue.
                return StateDescriptor as T;
            }

            set {
                StateDescriptor = value;
            }
        }
        
	} //end class BaseState
}//end namespace ObjectStore.State
