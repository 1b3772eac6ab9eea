/*
 * Exception type for pool errors that offers the three usual constructors and passes the message
 * and inner exception on to Exception.
 */
using System;

namespace ObjectStore.memory
{
    public class ObjectPoolException : Exception
    {
        public ObjectPoolException()
        {
        }

        public ObjectPoolException(string message)
            : base(message)
        {
        }

        public ObjectPoolException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
