/*
 * Serializable SystemException subclass with an optional message; it adds no data of its own.
 */
using System;


namespace ObjectStore.system.factory
{
    [Serializable]
    public class ImplementationNotFoundException : SystemException
    {
        public ImplementationNotFoundException(string sMessage)
            : base(sMessage)
        {

        }
        public ImplementationNotFoundException()
        {
        }



    }
}
