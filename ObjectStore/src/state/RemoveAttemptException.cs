using System;

namespace ObjectStore.state
{
    /// <summary>
    /// Super-Class specifically for exceptions related to removal of items from ObjectStore items
    /// </summary>
    public class RemoveAttemptException : Exception
    {
        /// <summary>
        /// Constructor to set the message describing the nature of the exception
        /// </summary>
        /// <param name="msg">The exception message</param>
        public RemoveAttemptException(String msg)
            : base(msg)
        {
            // Do not do anything
        }
    }
}
