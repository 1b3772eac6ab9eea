/*
 * Mutable record of one object type's pool: its size limits, creation timeout, usage counters, the
 * queue of idle objects and its creation delegate.
 */
using System;
using System.Collections.Generic;

namespace ObjectStore.memory
{
    public class ObjectData
    {
        public Type objectType;
        public short minPoolSize;
        public short maxPoolSize;
        public int creationTimeout;
        public short inPool;
        public short inUse;
        public short inWait;
        public Queue<object> pool;
        public CreateObject createDelegate; 
    }
}
