/*
 * Exception thrown when the factory finds no fitting implementation for a requested type; it is
 * serializable and carries either a message or none.
 */
using System;

namespace ObjectStore.factory
{
    /// <summary>
    /// Exception which is raised when the factory is unable to find
    /// a suitable implementation for a given type.
    /// </summary>
    [System.Serializable]
    public class ImplementationNotFoundException : System.SystemException
    {
        public ImplementationNotFoundException(string sMessage)
            : base(sMessage) { }

        public ImplementationNotFoundException()
            : base() { }
    }

}
