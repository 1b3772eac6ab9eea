/*
 * Maps names to LogInfo entries, matching keys without regard to case.
 */
using System;
using System.Collections.Generic;

namespace ObjectStore.events
{
    public class LogDictionary : Dictionary<string, LogInfo>
    {
        public LogDictionary()
            : base(StringComparer.InvariantCultureIgnoreCase)
        {
        }
    }
}
