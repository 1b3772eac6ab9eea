/*
 * Holds a search key and its value, with the value stored as text and both fields set to null
 * again on dispose.
 */
using System;

namespace ObjectStore.state
{
    public struct SearchParameter : IDisposable
    {

        public String key;
        public String value;

        public SearchParameter(String key, Object value)
        {
            this.key = key;
            // A null value becomes an empty string rather than null.
            this.value = (value == null) ? String.Empty : value.ToString();
        }

        #region IDisposable Implementation
        public void Dispose()
        {
            key = null;
            value = null;
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
