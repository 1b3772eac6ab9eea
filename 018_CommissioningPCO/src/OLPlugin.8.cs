using System;
using System.Windows.Forms;
using System.Threading;
using Plugin;
using ObjectStore;
using ObjectStore.events;
using ObjectStore.ui;
using ObjectStore.server;
using ObjectStore.pco;
using GUIEngine.WorkBench;
using PluginManager;
using CommissioningCommon;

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

    private void localConnection_OnDisconnected()
    {
        Util.LogIt(Util.LogLevel.DEBUG, "OLPlugin.OnDisconnected");

        // wyla³¹czamy OTAdvice
        OTAdviceConnection(false);

        if (statusbar != null)
        {
            statusbar.StatusStripControl.Invoke(new SetStatusBarTextDelegate(this.SetStatusBarText), "", STATUSBAR_TEXT);
            statusbar.StatusStripControl.Invoke(new SetOnLineDelegate(this.SetOnLine), false);
            statusbar.StatusStripControl.Invoke(new SetStatusBarProgressDelegate(this.SetStatusBarProgress), 0);
            
            SystemInfo info = new SystemInfo();
            statusbar.StatusStripControl.Invoke(new FillSystemInfoDelegate(this.FillSystemInfo), info);
        }
        
        DocumentContainer.IDocumentView doc = GetCurrentDoc();
        if (doc != null)
            Invoker.Instance.MainInvoke(new ModuleAccessManager.DisableFunctionalityDelegate(((IModule)doc).DisableFunctionality), (Connection.IsConnected() ? onLineServices : offLineServices));

        if (LogicPCO.Config.ConfigStore.ConnectionDirect && localConnection.retry)
        {
            System.Threading.Timer reconnectTimer = new System.Threading.Timer(new TimerCallback(TimedReconnect));
            reconnectTimer.Change(2000, Timeout.Infinite);
        }

        // set the default pCOHome icon
        Invoker.Instance.MainInvoke((SetConnectionIconsDelegate)this.SetConnectionIcons, true, false);
    }
    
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
    
    private string convertCharArrayToString(byte[] array)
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
