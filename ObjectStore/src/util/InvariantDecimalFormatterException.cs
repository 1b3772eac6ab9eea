/*
 * Exception thrown by InvariantDecimalFormatter's Convert methods when text cannot be parsed; it
 * adds nothing beyond the three usual constructors.
 */
using System;

namespace ObjectStore.util
{
    public class InvariantDecimalFormatterException : Exception
    {
        public InvariantDecimalFormatterException()
        {
        }
        public InvariantDecimalFormatterException(string message)
            : base(message)
        {
        }
        public InvariantDecimalFormatterException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
