/*
 * Keeps a uint as a BitArray built from its bytes so that single bits can be read by index. A
 * value of zero leaves the array null, and GetBit treats a null array as all bits false.
 */
using System;
using System.Collections;

namespace ObjectStore.util
{
	public class UintFlagSupport
	{
		private BitArray bitArray = null;
		
		/// <summary>
		/// This class implements uint flags in a BitArray as a member variable.  
		/// </summary>
		/// <param name="pFlags">uint flags to be stored.</param>
		public UintFlagSupport(uint pFlags)
		{
			# region
			// for 0, leave it as null
			if (pFlags == 0)
				return;

			// Convert the uInt value to a bit array (of byte) so that we can get
			// the bit we are interested after.
			Byte[] bValues = BitConverter.GetBytes(pFlags);

			// On a little-endian machine, BitArray index n matches bit n of the value; for
			// example, 5 sets indexes 0 and 2.
			this.bitArray = new BitArray(bValues);
			#endregion
		}//end UintFlagSupport()
		
		/// <summary>
		/// Get a bit of the BitArray based on the index
		/// </summary>
		/// <param name="index">array index</param>
		/// <returns>TRUE of FALSE based on the bit indexed.</returns>
		public bool GetBit(int index)
		{
			# region
			if (this.bitArray == null)
				return false;

			// Any index outside 0 to 31 returns false rather than throwing.
			if (index >= 0 && index < 32)
			{
				return this.bitArray.Get(index);
			}
			return false;
			#endregion
		}
	}//end of UintFlagSupport class
}//end of namespace ObjectStore.util
