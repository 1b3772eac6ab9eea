/*
 * Adapts an IDriver device driver to the base Connection class, choosing its connect, poll and
 * disconnect behaviour from settings read from ConfigStore. The constructor registers an offline
 * callback with the driver. InitDelegates then binds the ConnectExt, GetResultExt and
 * DisconnectExt delegates for the requested connection type, and all three types end up in the
 * same WinLoad methods. A connect starts either a direct or a remote session through the driver.
 * Repeated GetResult calls then poll the service status and push progress to the status bar.
 * Disconnect stops a service reported by the driver as status 2, closes the device and shows the
 * offline state.
 */
using System;
using CommissioningCommon;
using Util = CommissioningCommon.Util; 
using IDriver;
using static LogicPCO.Config;

namespace CommissioningPCO
{
	public class ConnectionPco : CommissioningCommon.Connection 
	{
        #region StringStore
        /// <summary>
        /// Localized status texts, each resolved through T.Get when an instance is built; some
        /// calls pass a second string alongside the key. The ConnectingAuto*, ConnectingCommUSB and
        /// Connecting entries are used as format strings: the port goes in as {0}, and Connecting
        /// also receives the direct address as {1}.
        /// </summary>
        public class StringStorageClass
        {
            public string ConnectingAutoPLAN = T.Get("%CONNECTION.CONNECTING_AUTOPLAN%");
            public string ConnectingAutoSV = T.Get("%CONNECTION.CONNECTING_AUTOSV%");
            public string Connecting = T.Get("%CONNECTION.CONNECTING%");
            public string ConnectingCommUSB = T.Get("%CONNECTION.CONNECTING_COMMUSB%");
            public string ConnectingRemotely = T.Get("%CONNECTION.CONNECTINGREMOTELY%","Connecting remotely...");
            public string Disconnecting = T.Get("%CONNECTION.DISCONNECTING%");
            public string ConnectionError = T.Get("%CONNECTION.ERROR%","Comunication error.");
            public string Disconnected = T.Get("%CONNECTION.DISCONNECTED%", "Disconnected.");
        }
		#endregion
		#region local vars
		/// <summary>
		/// Created once in the constructor and exposed read-only through StringStorage.
		/// </summary>
		ConnectionPco.StringStorageClass stringStorage;
		/// <summary>
		/// Passed as the second argument to every SetStatusBarText call; it starts as "TEXT" and
		/// can be replaced through StatusBarTextString.
		/// </summary>
		String statusBarTextString;

		IDriver.IDriver driver;
		#endregion

		#region public properties
		public ConnectionPco.StringStorageClass StringStorage
		{
			get{ return stringStorage; }
		}
		public override String StatusBarTextString
		{
			set{ statusBarTextString = value; }
			get{ return statusBarTextString;}
		}
		#endregion

		#region ctor
		/// <summary>
		/// Init the class and sets the Offline callback for the driver
		/// </summary>
		public ConnectionPco(CommissioningCommon.Connection.SetStatusBarTextDelegate setStatusBarText,CommissioningCommon.Connection.SetStatusBarProgressDelegate setStatusBarProgress ,CommissioningCommon.Connection.SetOnLineDelegate setOnLine, IDriver.IDriver driver ): base (setStatusBarText, setStatusBarProgress, setOnLine)
		{
			stringStorage = new ConnectionPco.StringStorageClass();
			this.statusBarTextString = "TEXT";
			
			this.driver=driver;

			// Stored in the callbackOffLine field, so this object keeps a reference to the same
			// delegate instance that is handed to the driver.
			callbackOffLine = new IDriver.offline_delegateMethod(CallbackOffLine);
			driver.Offline_Callback(callbackOffLine);	

		}
		#endregion
		
		#region Private Methods
		/// <summary>
		/// Initial delegates should be inicialized based on the connection type required
		/// </summary>
		/// <param name="connType">The connection type requested.</param>
		protected override void InitDelegates( ConnectionType connType )
		{
			Util.LogIt(Util.LogLevel.DEBUG, "Connection.InitDelegates ConnType:{0}", connType );

			// Any connection type not listed here leaves the three Ext delegates as they were.
			switch(connType)
			{
				case ConnectionType.WIN_LOAD:
					ConnectExt = new ConnectDelegate(ConnectWinLoad);
					GetResultExt = new GetResultDelegate(GetResultWinLoad);
					DisconnectExt = new DisconnectDelegate(DisconnectWinLoad);
					break;
				case ConnectionType.COMMISSIONING:
					ConnectExt = new ConnectDelegate(ConnectCommissioning);
					GetResultExt = new GetResultDelegate(GetResultCommissioning);
					DisconnectExt = new DisconnectDelegate(DisconnectCommissioning);
					break;
				case ConnectionType.SMARTKEY:
					ConnectExt = new ConnectDelegate(ConnectSmartKey);
					GetResultExt = new GetResultDelegate(GetResultSmartKey);
					DisconnectExt = new DisconnectDelegate(DisconnectSmartKey);
					break;
			}
		}

		/// <summary>
		/// This function must Init a direct/remote connection
		/// </summary>
		private int ConnectWinLoad()
		{			
			Util.LogIt(Util.LogLevel.DEBUG, "Connection.ConnectWinLoad" );
			// These values stay 0 when the matching configuration entry is empty or is never read.
			ushort PLC_Pswd_l = 0;
			ushort SV_Pswd_u = 0; // By default there is no password for the SV
			uint baudrat = 0;
			ushort retorno = 0;
			ushort retorno2 = 0;
			ushort address = 0;

			byte[] COMNegociatedModem;
			byte[] COMNegociatedPhoneNr;
		
			System.Text.ASCIIEncoding AE = new System.Text.ASCIIEncoding();
		
            if(SetStatusBarProgress != null)SetStatusBarProgress(0);
            // Direct mode is checked first, so it wins if both flags are set. If neither flag is
            // set, the driver is not called and 0 is returned.
            if(ConfigStore.ConnectionDirect)
			{	
				try
				{
					// An empty password keeps 0. Any parse failure, such as "abc" or "70000"
					// (above the UInt16 range), makes the method return 0 without calling the
					// driver.
					if (ConfigStore.ConnectionDirectPassword != "")SV_Pswd_u = Convert.ToUInt16(ConfigStore.ConnectionDirectPassword);
					address = Convert.ToUInt16(ConfigStore.ConnectionDirectAddress);
					baudrat = Convert.ToUInt32(ConfigStore.ConnectionDirectBaudRate);
				}
				catch(System.Exception ) {return 0;}

				{
					// The address mode can override the parsed address: PLAN uses ConnectionPLAN,
					// SV uses ConnectionSV and COMM_USB uses 1. In any other mode the parsed
					// address is kept and also shown in the status text.
					if (ConfigStore.ConnectionDirectAddressMode == Store.ConnectionMode.PLAN)
					{
						if(SetStatusBarText != null) SetStatusBarText(String.Format(stringStorage.ConnectingAutoPLAN, ConfigStore.CommunicationPort), statusBarTextString);
						address=(ushort)ConnectionPLAN;
					}
					else if (ConfigStore.ConnectionDirectAddressMode == Store.ConnectionMode.SV)
					{
						if(SetStatusBarText != null) SetStatusBarText(String.Format(stringStorage.ConnectingAutoSV, ConfigStore.CommunicationPort), statusBarTextString);
						address=(ushort)ConnectionSV;
					}
					else if (ConfigStore.ConnectionDirectAddressMode == Store.ConnectionMode.COMM_USB)
					{
						if(SetStatusBarText != null) SetStatusBarText(String.Format(stringStorage.ConnectingCommUSB, ConfigStore.CommunicationPort), statusBarTextString);
						address=(ushort)1;
					}
					else
					{
						if(SetStatusBarText != null) SetStatusBarText(String.Format(stringStorage.Connecting, ConfigStore.CommunicationPort, ConfigStore.ConnectionDirectAddress), statusBarTextString);
					}					
				}				
				ushort connectionType = 2; //Elegim el protocol PPP
				ushort offsetBaudrate = 1; // 0 -> 9600baud / 1 -> 19200 baud; Per defecte a 19200
				// Set to 1 only in SV mode; every other mode sends 0.
				byte svAccess = 0;
			
				if (ConfigStore.ConnectionDirectAddressMode == Store.ConnectionMode.SV)	
					svAccess = 1; // 1 -> Connexio SV
			
				// The password goes to the driver as the decimal text of the parsed number, so a
				// configured "007" is sent as "7".
				retorno = driver.Connect_Device(ConfigStore.CommunicationPort, SV_Pswd_u.ToString(), connectionType, offsetBaudrate, address, baudrat, svAccess);
			}
            else if(ConfigStore.ConnectionRemote)
			{
				try
				{
					if (ConfigStore.ConnectionRemotePassword != "")
						PLC_Pswd_l = Convert.ToUInt16(ConfigStore.ConnectionRemotePassword);
			
					address = Convert.ToUInt16(ConfigStore.ConnectionRemoteAddress);
					// ASCII encoding turns any non-ASCII character in the modem string or phone
					// number into '?'.
					COMNegociatedModem = AE.GetBytes(ConfigStore.CommunicationModem);
					COMNegociatedPhoneNr = AE.GetBytes(ConfigStore.ConnectionRemotePhoneNr);
				}
				catch(System.Exception ){return 0;}
				
                if(SetStatusBarText != null) SetStatusBarText(stringStorage.ConnectingRemotely, statusBarTextString);
				retorno = driver.RemotoInit(PLC_Pswd_l, address, COMNegociatedModem, COMNegociatedPhoneNr);
			}
            
			// The driver's ushort result code is widened to int unchanged.
			return Convert.ToInt32(retorno);
		}

		/// <summary>
		/// Direct/Remote disconnnection
		/// </summary>
		private int DisconnectWinLoad()
		{
			Util.LogIt(Util.LogLevel.DEBUG, "Connection.DisconnectWinLoad" );
			bool waitEndService = true;
			ushort retorno = 0;
            if(SetStatusBarText != null) SetStatusBarText(stringStorage.Disconnecting, statusBarTextString);
			ushort resCode=0;
			ushort resCode2=0;
			ushort perc=0;

			// Queries the service status before disconnecting. If either the call's return or
			// resCode equals 2, StopService runs first.
			retorno=driver.Get_ServiceStatus(  ref resCode, ref perc,  ref resCode2);
			if (retorno==2 || resCode==2)
			{
				driver.StopService();
			}
			if(ConfigStore.ConnectionDirect)
			{					
				// The configured address string is converted to UInt32 here, and waitEndService is
				// always true.
				retorno=driver.Disconnect_Device(Convert.ToUInt32(ConfigStore.ConnectionDirectAddress),waitEndService);
			}
            else if(ConfigStore.ConnectionRemote)
			{
				retorno=driver.Disconnect_Device(Convert.ToUInt32(ConfigStore.ConnectionRemoteAddress),waitEndService);
			}
			
			// Runs whatever the driver returned, so the UI shows the offline state even after a
			// failed disconnect.
			ShowOffLine();
			// For return code 3 the status is queried again, and the Disconnected text set by
			// ShowOffLine is replaced with ConnectionError.
			if (retorno==3)
			{
				ushort resCode3=0;
				ushort resCode4=0;
				ushort perc2=0;

				driver.Get_ServiceStatus(  ref resCode3, ref perc2,  ref resCode4);
                if(SetStatusBarText != null)SetStatusBarText(stringStorage.ConnectionError, statusBarTextString);
			}
			return (int)retorno;
		}

		/// <summary>
		/// Shows Offline
		/// </summary>
		private void ShowOffLine()
		{
            // Each of the three UI delegates is checked for null on its own, so any of them may be
            // absent.
            if(SetStatusBarText != null)
			{
				SetStatusBarText(stringStorage.Disconnected, statusBarTextString);
			}
            if(SetOnLine != null) SetOnLine(false);
            if(SetStatusBarProgress != null) SetStatusBarProgress(0);			
		}

		/// <summary>
		/// Gets the present status of the direct/remote connection
		/// </summary>
		private int GetResultWinLoad(ref int resCode, ref int perc)
		{
			ushort retorno=0;
			ushort res=0;
			ushort perc1=0; 
			ushort res2=0;

			// Blocks the calling thread for 500 ms on every poll, which spaces out callers that
			// loop on GetResultExt.
			System.Threading.Thread.Sleep(500);
			retorno=driver.Get_ServiceStatus(ref res,  ref perc1, ref res2);
			// Only res and perc1 are copied into the caller's ref parameters; res2 is read but not
			// passed out.
			perc = perc1;
			resCode = res ;
			
			// Rewrites the status text on every poll, using the same mode-based choice of text as
			// ConnectWinLoad.
			if(ConfigStore.ConnectionDirect)           
			{
                if (SetStatusBarText != null)
				{
					if ( SetStatusBarText != null )
					{
						if (ConfigStore.ConnectionDirectAddressMode == Store.ConnectionMode.PLAN)
						{
							SetStatusBarText(String.Format(stringStorage.ConnectingAutoPLAN, ConfigStore.CommunicationPort), statusBarTextString);
						}
						else if (ConfigStore.ConnectionDirectAddressMode == Store.ConnectionMode.SV)
						{
							SetStatusBarText(String.Format(stringStorage.ConnectingAutoSV, ConfigStore.CommunicationPort), statusBarTextString);
						}
						else if (ConfigStore.ConnectionDirectAddressMode == Store.ConnectionMode.COMM_USB)
						{
							SetStatusBarText(String.Format(stringStorage.ConnectingCommUSB, ConfigStore.CommunicationPort), statusBarTextString);
						}
						else
						{
							SetStatusBarText(String.Format(stringStorage.Connecting, ConfigStore.CommunicationPort, ConfigStore.ConnectionDirectAddress), statusBarTextString);
						}					
					}				
				}
			}
            else if (ConfigStore.ConnectionRemote && SetStatusBarText != null) SetStatusBarText(stringStorage.ConnectingRemotely, statusBarTextString);

            // Forwards the driver's percentage to the progress bar. The value returned is the
            // Get_ServiceStatus code, not resCode.
            if (SetStatusBarProgress != null) SetStatusBarProgress(perc);			
			return (int)retorno;
		}

		#region others
		/// <summary>
		/// The Commissioning and SmartKey delegates forward straight to the WinLoad methods, so all
		/// three connection types behave identically.
		/// </summary>
		private int ConnectCommissioning()
		{
			return ConnectWinLoad();
		}

		private int DisconnectCommissioning()
		{
			return DisconnectWinLoad();
		}

		private int GetResultCommissioning( ref int resCode ,ref int perc )
		{
			return GetResultWinLoad(ref resCode, ref perc );
		}
		private int ConnectSmartKey()
		{
			return ConnectWinLoad();
		}

		private int DisconnectSmartKey()
		{
			return DisconnectWinLoad();
		}

		private int GetResultSmartKey( ref int resCode ,ref int perc )
		{
			return GetResultWinLoad(ref resCode, ref perc );
		}
		#endregion

		#endregion
	}
}
