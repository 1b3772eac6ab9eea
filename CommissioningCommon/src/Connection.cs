/*
 * The connection state machine that a device connection (LogicPCO ConnectionPco) derives from, written
 * from its callers in LogicPCO, CommissioningCommon and CommissioningPCO. The subclass supplies, per connection type, the driver
 * steps ConnectExt / GetResultExt / DisconnectExt, which answer like the driver: 0 done, 1 or 2 a
 * service still running (GetResultExt polls it and gives the result code), 3 failed.
 * Connect runs on a pool thread (a WaitCallback) and raises OnConnecting, then OnConnected or
 * OnErrorConnecting (with the plug-in's connect-error code, not the driver's result code). The
 * "Connecting ..." text that the subclass writes is cleared once the driver accepts, and the
 * progress goes back to 0 when an attempt fails. On an open line it tries the driver again and
 * raises only OnErrorConnecting, if that fails. Once
 * connected, retry stays set until the user disconnects, so the plug-in reconnects after the
 * driver reports the line lost (CallbackOffLine) or a reconnection fails.
 */
namespace CommissioningCommon
{
    public abstract class Connection
    {
        public delegate void SetStatusBarTextDelegate(string text, string name);
        public delegate void SetStatusBarProgressDelegate(int value);
        public delegate void SetOnLineDelegate(bool onLine);
        public delegate void OnConnectingDelegate();
        public delegate void OnConnectedDelegate();
        public delegate void OnDisconnectedDelegate();
        public delegate void OnErrorConnectingDelegate(int err);
        protected delegate int ConnectDelegate();
        protected delegate int GetResultDelegate(ref int resCode, ref int perc);
        protected delegate int DisconnectDelegate();

        public enum ConnectionType { WIN_LOAD, COMMISSIONING, SMARTKEY, WINLOAD = WIN_LOAD, ONLINE = COMMISSIONING, Direct = COMMISSIONING }

        /// <summary>Addresses that let the driver find the controller itself on pLAN or on the supervisor port.</summary>
        public const int ConnectionPLAN = 0xFFFF, ConnectionSV = 0xFFFE;

        public event OnConnectingDelegate OnConnecting;
        public event OnConnectedDelegate OnConnected;
        public event OnDisconnectedDelegate OnDisconnected;
        public event OnErrorConnectingDelegate OnErrorConnecting;

        protected SetStatusBarTextDelegate SetStatusBarText;
        protected SetStatusBarProgressDelegate SetStatusBarProgress;
        protected SetOnLineDelegate SetOnLine;
        protected ConnectDelegate ConnectExt;
        protected GetResultDelegate GetResultExt;
        protected DisconnectDelegate DisconnectExt;
        protected IDriver.offline_delegateMethod callbackOffLine;
        public bool retry;

        /// <summary>The name of the status-bar item that the connect texts are written to.</summary>
        public abstract string StatusBarTextString { get; set; }

        enum State { Disconnected, Connecting, Connected }
        State state = State.Disconnected;
        bool busy;
        readonly object sync = new object();

        protected Connection(SetStatusBarTextDelegate setStatusBarText, SetStatusBarProgressDelegate setStatusBarProgress, SetOnLineDelegate setOnLine)
        {
            SetStatusBarText = setStatusBarText;
            SetStatusBarProgress = setStatusBarProgress;
            SetOnLine = setOnLine;
        }

        protected abstract void InitDelegates(ConnectionType connType);

        public bool IsConnected() { return state == State.Connected; }
        public bool IsConnecting() { return state == State.Connecting; }

        /// <summary>Opens the connection of the given ConnectionType; on an open line it tries the driver again with the
        /// current settings, staying connected for its listeners (no OnConnecting or OnConnected) unless that fails.
        /// Does nothing while a connect is under way.</summary>
        public void Connect(object connType)
        {
            bool again;
            lock (sync)
            {
                if (busy) return;
                busy = true;
                again = state == State.Connected;
                if (!again) state = State.Connecting;
            }
            Util.LogIt(Util.LogLevel.DEBUG, "Connection.Connect ConnType:{0}", connType);
            InitDelegates((ConnectionType)connType);
            if (!again && OnConnecting != null) OnConnecting();
            int resCode = 0, perc = 0;
            int res = ConnectExt();
            while (res == 1 || res == 2) res = GetResultExt(ref resCode, ref perc);
            if (res == 3) GetResultExt(ref resCode, ref perc);
            if (res == 0 && resCode == 0)
            {
                if (SetStatusBarText != null) SetStatusBarText("", StatusBarTextString);
                state = State.Connected;
                retry = true;
                busy = false;
                if (again) return;
                if (SetOnLine != null) SetOnLine(true);
                if (OnConnected != null) OnConnected();
                return;
            }
            state = State.Disconnected;
            busy = false;
            if (SetStatusBarProgress != null) SetStatusBarProgress(0);
            Util.LogIt(Util.LogLevel.ERROR, "Connection.Connect failed res:{0} code:{1}", res, resCode);
            int err = resCode != 0 ? resCode : res;
            // The plug-in's own connect-error codes (OLPlugin.localConnection_OnErrorConnecting): 4 bad password, 5 off line.
            if (err == (int)IDriver.IDriver.DLL_RET_VALUES.WRONGPCOPASSWORD) err = 4;
            else if (err == (int)IDriver.IDriver.DLL_RET_VALUES.OFFLINE || err == (int)IDriver.IDriver.DLL_RET_VALUES.NOPCOFOUND) err = 5;
            if (OnErrorConnecting != null) OnErrorConnecting(err);
            if (retry && OnDisconnected != null) OnDisconnected();
        }

        /// <summary>Closes the connection; stopRetry (the user's request) ends the reconnections.</summary>
        public void Disconnect(bool stopRetry)
        {
            if (stopRetry) retry = false;
            if (state == State.Disconnected) return;
            if (DisconnectExt != null) DisconnectExt();
            state = State.Disconnected;
            if (OnDisconnected != null) OnDisconnected();
        }

        /// <summary>The driver's offline callback: the line to the controller is lost.</summary>
        protected void CallbackOffLine()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "Connection.CallbackOffLine");
            state = State.Disconnected;
            if (SetOnLine != null) SetOnLine(false);
            if (OnDisconnected != null) OnDisconnected();
        }
    }
}
