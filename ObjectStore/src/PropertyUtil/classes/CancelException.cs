/*
 * Exception that carries a context name and value, both set through properties after construction
 * because the only constructor takes no arguments.
 */
using System;

namespace ObjectStore.PropertyUtil.classes
{
    public class CancelException : Exception
    {
        private object mContextValue;
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string mContextName = string.Empty;

        public CancelException(){ }

        public string ContextName
        {
            get { return mContextName; }
            set { mContextName = value; }
        }

        public object ContextValue
        {
            get { return mContextValue; }
            set { mContextValue = value; }
        }
    }
}
