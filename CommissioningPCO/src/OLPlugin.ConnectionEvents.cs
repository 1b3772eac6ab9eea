/*
 * Reacts to the connection coming up and going down. On disconnect it clears the status bar and
 * the system info, tells the current document which services remain, and, for a direct connection
 * with retry set, arms a one-shot timer that reconnects after 2 seconds. On connect it reads the
 * controller's system info, builds the on-line services from it and updates the same places,
 * marshalling UI work to the UI thread through the delegates declared here.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Plugin;
using ObjectStore;
using ObjectStore.events;
using ObjectStore.ui;
using GUIEngine.WorkBench;
using PluginManager;
using CommissioningCommon;
using DocumentContainer = GUIEngine.WorkBench.DocumentContainer;

namespace CommissioningPCO 
{
public partial class OLPlugin : AbstractPlugin, IPluginInterface, IOptionsForPlugin, ICommissioningPlugin
{
    public delegate void SetStatusBarTextDelegate(string text, string name);
    public delegate void SetOnLineDelegate(bool onLine);
    public delegate void SetStatusBarProgressDelegate(int value);
    public delegate void AddPropertySystemItemDelegate(string value);
    public delegate void AddPropertySystemProgKeyItemDelegate(string keyPresent, string bootDevice);
    public delegate void SetPropertyValueDelegate(string property, object value);
    public delegate void EnableNANDDelegate(bool enable);
    public delegate void UploadDownloadEnableDelegate(bool enable);
    public delegate void FillSystemInfoDelegate(SystemInfo info);
    private delegate void OnRaiseEventDelegate(OTAppEventArgs args);
    private delegate void SetConnectionIconsDelegate(bool connect, bool disconnect);
    private delegate void lateFillModemInfoDelegate();

    /// <summary>
    /// A new one-shot timer is created on each eligible disconnect, and the previous one is
    /// disposed first, so at most one reconnect is pending from this field.
    /// </summary>
    private System.Threading.Timer directReconnectTimer;
    
    /// <summary>
    /// Home through logEditor take the values 0 to 9, so the explicit None = 10 directly follows
    /// them.
    /// </summary>
    public enum Win
    {
        Home = 0,
        Setup,
        AccessLevels,
        Categories,
        Watch,
        EventWatch,
        AllVariables,
        Alarms,
        pCOLoad,   
        logEditor,
        None = 10
    };

    /// <summary>
    /// Control.Invoke blocks the calling thread until the UI thread has run each status-bar update,
    /// and it needs the status strip to have a handle.
    /// </summary>
    private void localConnection_OnDisconnected()
    {
        Util.LogIt(Util.LogLevel.DEBUG, "OLPlugin.OnDisconnected");

        // wyla³¹czamy OTAdvice
        OTAdviceConnection(false);

        if (statusbar != null)
        {
            ((Control)statusbar.StatusStripControl).Invoke(new SetStatusBarTextDelegate(this.SetStatusBarText), "", STATUSBAR_TEXT);
            ((Control)statusbar.StatusStripControl).Invoke(new SetOnLineDelegate(this.SetOnLine), false);
            ((Control)statusbar.StatusStripControl).Invoke(new SetStatusBarProgressDelegate(this.SetStatusBarProgress), 0);
            
            // A new SystemInfo has empty strings and zero numbers, so FillSystemInfo blanks the
            // controller details.
            SystemInfo info = new SystemInfo();
            ((Control)statusbar.StatusStripControl).Invoke(new FillSystemInfoDelegate(this.FillSystemInfo), info);
        }
        
        DocumentContainer.IDocumentView doc = GetCurrentDoc();
        // The current document must implement IModule, because the cast throws otherwise; the
        // services are chosen by the connection state at this moment.
        if (doc != null)
            Invoker.Instance.MainInvoke(new DisableFunctionalityDelegate(((IModule)doc).DisableFunctionality), (Connection.IsConnected() ? onLineServices : offLineServices));

        if (LogicPCO.Config.ConfigStore.ConnectionDirect && localConnection.retry)
        {
            if (directReconnectTimer != null)
                directReconnectTimer.Dispose();
            directReconnectTimer = new System.Threading.Timer(new TimerCallback(TimedReconnect));
            // A due time of 2000 ms and an infinite period make TimedReconnect fire once, on a
            // thread-pool thread.
            directReconnectTimer.Change(2000, Timeout.Infinite);
        }

        // set the default pCOHome icon
        Invoker.Instance.MainInvoke((SetConnectionIconsDelegate)this.SetConnectionIcons, true, false);
    }
    
    /// <summary>
    /// The connection is up (raised on the connecting thread): reads the controller's info, sets
    /// the on-line services from it and does in reverse what OnDisconnected does.
    /// </summary>
    private void localConnection_OnConnected()
    {
        Util.LogIt(Util.LogLevel.DEBUG, "OLPlugin.OnConnected");
        SystemInfo info = new SystemInfo();
        // GetSystemInfo fills info first, because the on-line services are built from its pcoType.
        GetSystemInfo(info);
        onLineServices = new Services(true, Services.Protocol.Serial, driver, info.pcoType);
        OTAdviceConnection(true);

        if (statusbar != null)
        {
            // Through Invoker: the connecting thread can finish before the status strip has a handle (or after it lost it).
            Invoker.Instance.MainInvoke(new SetOnLineDelegate(this.SetOnLine), true);
            Invoker.Instance.MainInvoke(new FillSystemInfoDelegate(this.FillSystemInfo), info);
        }

        // The as cast skips documents that do not implement IModule instead of throwing.
        IModule doc = GetCurrentDoc() as IModule;
        if (doc != null)
            Invoker.Instance.MainInvoke(new DisableFunctionalityDelegate(doc.DisableFunctionality), onLineServices);

        Invoker.Instance.MainInvoke((SetConnectionIconsDelegate)this.SetConnectionIcons, false, true);
    }

    /// <summary>
    /// Runs on the timer thread and tries again with currentConnType only when the plugin is
    /// neither connected nor already connecting.
    /// </summary>
    void TimedReconnect(Object state)
    {
        if (!ConnectionIsEstablished())
        {
            if (!ConnectionIsEstablishing())
            {
                ConnectionEstablish(currentConnType);
            }
        }
    }
    
    /// <summary>
    /// Each byte becomes one char, stopping at the first zero byte or at the end of the array; for
    /// example {0x41, 0x42, 0x00, 0x43} gives "AB".
    /// </summary>
    private string convertByteArrayToString(byte[] array)
    {
        int size = array.Length;
        
        string temp = "";
        
        for (int i = 0; (i < size) && (array[i] != 0); ++i)
        {
            temp += (char)array[i];
        }
        
        return temp;
    }
    
    public class SystemInfo
    {
        public string pcoType = "";
        
        public string biosVer = "";
        public string biosDate = "";
        public string bootVer = "";
        public string bootDate = "";
        
        public uint hwPicoFlashExternal;
        public uint hwPicoBootFromRaw;
        public uint hwPicoFlashOnBoard;
        public uint hwPicoRAM;
        public string hwPicoBootFrom = "";
        public string hwPicoModel = "";
        public bool hwPcoSigned;
    }
}
}
