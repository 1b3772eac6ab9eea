/*
 * Turns text output, clear and view-selection requests into events sent through
 * SubscriptionManager under the OtStdOut name, so the subscribers listening on that name can act
 * on them. Every method builds a fresh dictionary keyed by OtStdOutputParams constants and passes
 * it by ref to SendEvent. Text writes and async writes raise the same flush event and differ only
 * by an extra async flag entry. Blank output is dropped before any event is raised, and the
 * one-argument overloads forward with an empty plugin name.
 */
#region Using Directives

using System.Collections.Generic;

using ObjectStore.events;

#endregion

namespace ObjectStore.stdout
{
    #region Class OtStdOutput

    /// <summary>
    /// Sends output requests to the OtStdOut subscribers
    /// </summary>
    public sealed class OtStdOutput
    {

        #region Constructors
        #endregion 
        #region Public Methods

        /// <summary>
        /// Write data in to the OtStdOutput
        /// </summary>
        /// <param name="output">Data output</param>
        public static void Write(string output)
        {
            // Null or empty text is dropped here as well, so the two-argument overload is only
            // reached with real output and an empty plugin name.
            if (string.IsNullOrEmpty(output)) return;
            OtStdOutput.Write(string.Empty, output);
        }

        /// <summary>
        /// Write data in to the OtStdOutput
        /// </summary>
        /// <param name="plugin">Plugin name</param>
        /// <param name="output">Data output</param>
        public static void Write(string plugin, string output)
        {
            // A null plugin is mapped to an empty string, so the plugin entry in the event
            // parameters is never null.
            if (plugin == null)
                plugin = string.Empty;

            // Blank output raises no event at all; for example Write("Tool", "") returns here and
            // nothing is sent.
            if ((string.IsNullOrEmpty(output)))
                return;

            OTAppEventArgs Parameter = new OTAppEventArgs(OTSTDOUT_NAME);
            Dictionary<string, object> myParams = new Dictionary<string, object>();
            myParams.Add(OtStdOutputParams.PLUGIN_NAME_PARAM, plugin);
            myParams.Add(OtStdOutputParams.OUTPUT_STRING_PARAM, output);
            // The dictionary is passed by ref, so a subscriber may change or replace it; it is
            // built fresh for each call and is not read again here.
            SubscriptionManager.SendEvent(OTSTDOUT_NAME, OtStdOutputEvents.FLUSH_TO_OTSTDOUT_EVENT, ref myParams);

        }

        /// <summary>
        /// Write data in to the OtStdOutput Async
        /// </summary>
        /// <param name="output">Data output</param>
        public static void WriteAsync(string output)
        {
            if (string.IsNullOrEmpty(output)) return;
            OtStdOutput.WriteAsync(string.Empty, output);
        }

        /// <summary>
        /// Write data in to the OtStdOutput Async
        /// </summary>
        /// <param name="plugin">Plugin name</param>
        /// <param name="output">Data output</param>
        public static void WriteAsync(string plugin, string output)
        {
            if (plugin == null)
                plugin = string.Empty;

            if ((string.IsNullOrEmpty(output)))
                return;

            OTAppEventArgs Parameter = new OTAppEventArgs(OTSTDOUT_NAME);
            Dictionary<string, object> myParams = new Dictionary<string, object>();
            myParams.Add(OtStdOutputParams.PLUGIN_NAME_PARAM, plugin);
            myParams.Add(OtStdOutputParams.OUTPUT_STRING_PARAM, output);
            // The same flush event as Write is raised; only this extra flag entry, set to true,
            // marks the request as asynchronous, and how that is handled is up to the receiver.
            myParams.Add(OtStdOutputParams.ISASYNCCALL_PARAM, true);
            SubscriptionManager.SendEvent(OTSTDOUT_NAME, OtStdOutputEvents.FLUSH_TO_OTSTDOUT_EVENT, ref myParams);
        }

        /// <summary>
        /// Clear output view of the OTSTDOUT
        /// </summary>
        public static void ClearOutput()
        {
            OTAppEventArgs Parameter = new OTAppEventArgs(OTSTDOUT_NAME);
            Dictionary<string, object> myParams = new Dictionary<string, object>();
            // Clearing needs no parameters, so an empty dictionary is sent with the clear event.
            SubscriptionManager.SendEvent(OTSTDOUT_NAME, OtStdOutputEvents.FLUSH_CLEAR_OTSTDOUT_EVENT, ref myParams);
        }

        /// <summary>
        /// Set output view of the OTSTDOUT
        /// </summary>
        /// <param name="pluginName">Plugin name string. It could be empty</param>
        public static void SetOutputView(string pluginName)
        {
            OTAppEventArgs Parameter = new OTAppEventArgs(OTSTDOUT_NAME);
            Dictionary<string, object> myParams = new Dictionary<string, object>();
            // Unlike Write, pluginName is passed as given, so a null value reaches subscribers as
            // a null entry.
            myParams.Add(OtStdOutputParams.PLUGIN_NAME_PARAM, pluginName);
            SubscriptionManager.SendEvent(OTSTDOUT_NAME, OtStdOutputEvents.FLUSH_SETVIEW_OTSTDOUT_EVENT, ref myParams);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Description : Name of the StdOut
        /// </summary>
        public static readonly string OTSTDOUT_NAME = "OtStdOut";

        #endregion


    }
    #endregion

}
