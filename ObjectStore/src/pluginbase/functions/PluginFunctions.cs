/*
 * Answers plugin queries by raising events through SubscriptionManager and reading the answer that
 * a subscriber writes back into the same OTAppEventArgs. An empty name, no answer, or an answer
 * that is not a bool all give false.
 */
using ObjectStore.events;

namespace ObjectStore.pluginbase.functions
{
    public static class PluginFunctions
    {
	    /// <summary>
	    /// Check if a plugin exist on registering plugin
	    /// </summary>
	    /// <param name="pluginName"></param>
	    /// <returns></returns>
	    public static bool IsPluginExist(string pluginName)
	    {
            if (string.IsNullOrEmpty(pluginName)) return false;
            string eventName = "ISPLUGINLOADED";
            OTAppEventArgs args = new OTAppEventArgs("PluginFunctions");
            args.EventData.Add("GENERALOBJECT", pluginName);
            SubscriptionManager.Instance.RaiseEvent(eventName, args);
            // "GENERALOBJECT" carries the plugin name in and is expected to be overwritten with a
            // bool. If no subscriber replaces it, it still holds the string, and the result is
            // false.
            if (args.EventData.ContainsKey("GENERALOBJECT") && args.EventData["GENERALOBJECT"] is bool)
                return (bool)args.EventData["GENERALOBJECT"];
            else
                return false;
	    }

        /// <summary>
        /// Check if the manifest exist on registering plugin
        /// </summary>
        /// <param name="manifestName"></param>
        /// <returns></returns>
        public static bool IsExistManifest(string manifestName)
        {
            if (string.IsNullOrEmpty(manifestName)) return false;
            OTAppEventArgs args = new OTAppEventArgs("PluginFunctions");
            args.EventData.Add("MANIFEST_NAME", manifestName);
            SubscriptionManager.Instance.RaiseEvent("EXIST_MANIFEST", args);

            // The reply comes back under a different key, MANIFEST_EXIST, from the MANIFEST_NAME
            // input.
            if (args.EventData.ContainsKey("MANIFEST_EXIST") && args.EventData["MANIFEST_EXIST"] is bool)
                return (bool)args.EventData["MANIFEST_EXIST"];
            else
                return false;
        }
    }
}
