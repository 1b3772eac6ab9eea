/*
 * Categories keying EventLogger's counters; written by name and parsed back with Enum.Parse.
 */
namespace ObjectStore.events
{
    public enum LogInfoType
    {
        generic = 0,
        business_action,
        cross_event,
        plugin_action,
        INFO,
        NotificationLog
    }

}
