/*
 * Serializable exception with an optional message; it adds no members of its own.
 */
using System;


namespace ObjectStore.system.configuration
{
    [Serializable ]
    public class PropertyNotReloadableException: Exception
    {
        public PropertyNotReloadableException()
		{	
		}

		public PropertyNotReloadableException(string sMessage): base (sMessage)
		{
		}        
     }
}
