/*
 * Holds one named address range with inclusive bounds, answers whether an address falls inside it,
 * and reports its base and size.
 */
using System;

namespace PcoSystem.Memory
{
    class Segment
    {
        string name;
        int lowerBound;
        int upperBound;

        //==============================================================================
        //
        //==============================================================================
        public Segment(string name, int baseAddress, int dimension)
        {
            this.name = name;
            this.lowerBound = baseAddress;
            // Stores the last address rather than the count: base 0x10 with dimension 4 gives
            // bounds 16 to 19, while a dimension of 0 puts the upper bound below the lower, so the
            // range contains nothing.
            this.upperBound = baseAddress + dimension - 1;
        }

        //==============================================================================
        //
        //==============================================================================
        public  bool IsInSegment(int address)
        {
            // Both ends are inclusive, matching how upperBound was derived.
            return (address >= lowerBound && address <= upperBound);
        }

        //==============================================================================
        //
        //==============================================================================
        public string Name
        {
            get { return this.name; }
        }

        //==============================================================================
        //
        //==============================================================================
        public int BaseAddress
        {
            get { return this.lowerBound; }
        }

        //==============================================================================
        //
        //==============================================================================
        public int Size
        {
            // Recovers the dimension passed to the constructor: 19 - 16 + 1 = 4.
            get { return this.upperBound - this.lowerBound + 1;  }
        }
    }
}
