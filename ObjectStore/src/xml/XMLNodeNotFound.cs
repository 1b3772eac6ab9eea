/*
 * A serializable SystemException that only passes an optional message to its base class.
 */
using System;

namespace ObjectStore.xml
{
    [Serializable]
    public class	XMLNodeNotFound	:	SystemException
    {
        public	XMLNodeNotFound(string sMessage):base(sMessage)
        {

        }

        public	XMLNodeNotFound()
        {
        }
    }
}
