using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;

namespace ObjectStore.state
{
	/// <summary>
	/// Describes a change applied on a Structure
	/// Any listener on a StateStructure can receive this object in OnStructureChange
	/// </summary>
	public class StructureChange
	{
		//Action
		public readonly int ADD = 0;
		public readonly int REMOVE = 1;
		public readonly int INSERT = 2;
		public readonly int CHANGE = 3;

		//Action Type
		private int type = -1;
		public int ActionType
		{
			get
			{
				return type;
			}
		}

		public void SetAdd()
		{
			type = ADD;
		}
		
		public void SetInsert()
		{	
			type = INSERT;
		}
		
		public void SetRemove()
		{	
			type = REMOVE;
		}
		
		public void SetChange()
		{
			type = CHANGE;
		}

		//ProcessState
		private int myIndexID = -1;
		public int IndexID
		{
			get 
			{
				return myIndexID;
			}
			set
			{
				myIndexID = value;
			}
		}

		//ProcessState
		private int myStructureID = -1;
		public int StructureID
		{
			get 
			{
				return myStructureID;
			}
			set
			{
				myStructureID = value;
			}
		}
		
		//process
		private IDescriptableState state = null;
		public IDescriptableState ItemState
		{
			get 
			{
				return state;
			}
			set
			{
				state = value.Clone() as IDescriptableState;
			}
		}
		
		//process - paramListType
		public int Position = -1; 
		
		/// <summary>
		/// Hashtable to retrieve additional paramters
		/// </summary>
		public  Hashtable ParamList = new Hashtable();
}
} 
