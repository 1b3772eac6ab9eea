/*
 * The text buffer the XML nodes and formatters write into.
 */
using System.Text;

namespace ObjectStore.xml
{
    /// <summary>
    /// Wraps one StringBuilder that callers can only append to or read as a whole.
    /// </summary>
    public class SimpleStringBuilder
    {
        private readonly StringBuilder m_oBuffer = new StringBuilder();

        public int Capacity { get { return m_oBuffer.Capacity; } }

        /// <summary>
        /// The indented formatter calls this with Capacity plus 1024 after an OutOfMemoryException,
        /// then retries appending the node name.
        /// </summary>
        public int EnsureCapacity(int capacity) { return m_oBuffer.EnsureCapacity(capacity); }

        /// <summary>
        /// Returns this instance so appends can be chained.
        /// </summary>
        public SimpleStringBuilder Append(string value) { m_oBuffer.Append(value); return this; }

        public SimpleStringBuilder Append(char value) { m_oBuffer.Append(value); return this; }

        public override string ToString() { return m_oBuffer.ToString(); }
    }
}
