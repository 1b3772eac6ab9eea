/*
 * Three severity levels for classifying messages.
 */
namespace ObjectStore.entities
{
    public enum MessageType
    {
        /// <summary>
        /// Value 0, so the default severity.
        /// </summary>
        Error,
        Warning,
        Info
    }
}
