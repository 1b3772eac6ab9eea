/*
 * Exposes one process-wide memory segment store, built on the first read of Instance and reused
 * after that, plus a factory for separate store objects.
 */
using PcoSystem.Memory;

namespace PcoSystem
{
    /// <summary>
    /// This class is a singleton class that holds a shared set of memory segments.
    /// </summary>
    public sealed class PcoSystem
    {
        /// <summary>
        /// Stays null until Instance is first read; after that it holds the object that every later
        /// read returns.
        /// </summary>
        private static IMemorySegment instance;

        /// <summary>
        /// Private constructor for the PcoSystem object.
        /// </summary>
        private PcoSystem() { }

        /// <summary>
        /// Gets the shared memory segments instance.
        /// </summary>
        public static IMemorySegment Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MemorySegments();
                }

                return instance;
            }
        }

        /// <summary>
        /// Creates a new memory segments object.
        /// </summary>
        /// <returns>The newly created memory segments object.</returns>
        public static IMemorySegment CreateMemorySegments()
        {
            // Each call returns a new object, never the one held in instance.
            return new MemorySegments();
        }
    }
}
