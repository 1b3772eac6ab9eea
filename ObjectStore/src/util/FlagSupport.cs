/*
 * Wraps a single int of bit flags and reads or writes it as single bits, as masks, or as multi-bit
 * fields given by a position and a length. GetMask builds the mask that GetSegment and SetSegment
 * work through. Equality and the hash code depend only on the int value.
 */
using System;

namespace ObjectStore.util
{
	public struct FlagSupport 
	{
		private int flags;

		public static bool operator==(FlagSupport a, FlagSupport b)
		{
			return a.flags == b.flags;
		}
		
		public static bool operator!=(FlagSupport a, FlagSupport b)
		{
			return !(a == b);
		}

		/// <summary>
		/// Example: position 3 and length 2 give (1 &lt;&lt; 2) - 1 = 3, binary 11, and shifting by
		/// 3 gives 24, binary 11000.
		/// </summary>
		public static int GetMask(int position, int length)
		{
			// a run of 'length' one bits
			int raw = (1 << length) - 1;
			// shift to the correct position
			return raw << position;
		}
		
		public int Flags 
		{ 
			get {return flags;}
			set{flags = value;}
		}
		
		public bool GetBit(int position)
		{
			return GetFlag(1 << position);
		}
		
		/// <summary>
		/// Returns true when any bit of the mask is set, not only when all of them are.
		/// </summary>
		public bool GetFlag(int mask)
		{
			int test = flags & mask;
			return test != 0;
		}
		
		public void SetBit(int position, bool value)
		{
			SetFlag(1 << position, value);
		}
		
		public void SetFlag(int mask, bool value)
		{
			if (value)
				flags = flags | mask;
			else
				flags = flags & ~mask;
		}
		
		/// <summary>
		/// Example: with flags 44 (101100), position 2 and length 3, the mask is 28 (011100), 44
		/// &amp; 28 = 12, and 12 &gt;&gt; 2 = 3.
		/// </summary>
		public int GetSegment(int position, int length)
		{
			// apply the mask to the flags (to weed out the extraneous bits)
			int raw = flags & GetMask(position, length);
			// shift the result down to correct number of places to the right
			return raw >> position;
		}
		
		/// <summary>
		/// Bits of value beyond length are dropped by the mask, because &lt;&lt; binds tighter than
		/// &amp;. Example: flags 0, position 2, length 3, value 9 gives 9 &lt;&lt; 2 = 36 (100100),
		/// 36 &amp; 28 = 4, so GetSegment then returns 1.
		/// </summary>
		public void SetSegment(int position, int length, int value)
		{
			// get mask
			int mask = GetMask(position, length);
			// clear the current value (this could be implemented much more efficiently)
			SetFlag(mask, false);
			// now apply the update
			flags = flags | (value << position & mask);
		}

		/**
		* Determines whether the specified object is equal to the current object.
		* This method overrides Object.Equals().
		* 		   
		* @param obj The Object to compare with the current Object.
		*  @return Returns true if both objects are equal; otherwise returns false.
		*/
		public override bool Equals(Object obj)
		{
			// A boxed FlagSupport with the same flags is equal; any other object, including null,
			// is not.
			return ((obj is FlagSupport) && (this == (FlagSupport)obj));
		}

		public override int GetHashCode()
		{
			return flags;
		}
	}
}
