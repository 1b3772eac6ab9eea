/*
 * Serializable exception type derived from SystemException that can be built with or without a
 * message.
 */
using System;

namespace ObjectStore.xml
{
    [Serializable]
    public class XMLReadOnlyException : SystemException
    {
        public XMLReadOnlyException(string sMessage)
            : base(sMessage)
        {
        }

        public XMLReadOnlyException()
        {
        }
    }
}
