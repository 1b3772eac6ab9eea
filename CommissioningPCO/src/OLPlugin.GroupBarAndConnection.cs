/*
 * Drives the plug-in's side-bar navigation, its connection settings grid, the status bar and the
 * connection lifecycle. A side-bar click goes through GroupBarManagerBar or GroupBarManagerItem,
 * which open or reshape the upload, download and NAND views or the commissioning views. A settings
 * edit goes through PropertyGridManager, which writes the value to ConfigStore and then closes and
 * re-establishes the link as needed. Connecting runs on thread-pool threads, so toolbar icons,
 * status text and notifications are sent back through Invoker or the status strip's Invoke.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

using CommissioningCommon;
using EggsWizard;
using EutronKeyManager;
using GUIEngine.WorkBench;
using GUIEngine.WorkBench.ControlContainer;
using GUIEngine.WorkBench.ControlEventArgs;
using GUIEngine.WorkBench.DocumentContainer;
using GUIEngine.WorkBench.MenuContainer;
using IDriver;
using static LogicPCO.Config;
using LogicPCO;
using NewsReader;
using ObjectStore.ui;
using Plugin;
using PluginManager;
using ZedGraph;

namespace CommissioningPCO
{
	public partial class OLPlugin : AbstractPlugin, IPluginInterface, IOptionsForPlugin, ICommissioningPlugin
	{
		/// <summary>
		/// Turns on the toolbar pair that matches the configured mode and always disables the other
		/// pair. For example, (true, false) in modem mode enables only Dial, and in direct mode
		/// enables only Connect.
		/// </summary>
		private void SetConnectionIcons(bool connection, bool disconnection)
		{
			const string CONNECT_DIRECT = "CommissioningPCO.ID_CON_CONNECT";
			const string DISCONNECT_DIRECT = "CommissioningPCO.ID_CON_DISCONNECT";
			const string DIAL = "CommissioningPCO.ID_CON_DIAL";
			const string HANGUP = "CommissioningPCO.ID_CON_HANGUP";

			if (null != toolMain)
			{
				if (ConfigStore.ConnectionDirect)
				{		
					toolMain.ItemEnable(CONNECT_DIRECT, connection);
					toolMain.ItemEnable(DISCONNECT_DIRECT, disconnection);
					toolMain.ItemEnable(DIAL, false);
					toolMain.ItemEnable(HANGUP, false);
				}
				else
				{
					toolMain.ItemEnable(CONNECT_DIRECT, false);
					toolMain.ItemEnable(DISCONNECT_DIRECT, false);
					toolMain.ItemEnable(DIAL, connection);
					toolMain.ItemEnable(HANGUP, disconnection);
				}
			}
		}

		private void GroupBarManagerItem(int item_index)
		{
            // groupBarBusy stops a second click from being handled while one is still running; the
            // finally block always clears it, even on the early returns inside the try.
            if (!enable) return;
            
            // Patch to avoid IDLE and NAND memory simultaneously
            if (groupBarBusy)
                return;
            groupBarBusy = true;
            bool locked = false;

			try
			{
				Cursor.Current = Cursors.WaitCursor;

				int categoryIndex = 0;

				// Indexes that are exact multiples of OTLOAD are treated as category headers, not
				// items, so nothing is opened for them.
				if(item_index % OTLOAD == 0) return;

				// Rounds down to the tens, so item 13 gives category 10 and item 5 gives category
				// 0.
				categoryIndex = item_index - item_index % 10;

				//Search the current document
				IDocumentView view = null;
				IDocumentItem doc = myPluginManager.GUIEngine.WorkBench.DocumentContainer.Selected(context);
				if(null != doc)
					view = doc.Document;

				// Disabled items are ignored, and in that case currentGroupBarIndex is not
				// updated.
				if(groupbar.IsItemEnable(categoryIndex, item_index))
				{
					// Holds back container repaints while the view is swapped; the unlock runs
					// in the finally block.
					myPluginManager.GUIEngine.WorkBench.DocumentContainer.LockFromUpdate();
					locked = true;
					currentGroupBarIndex = item_index;

					switch (categoryIndex)
					{
						// All three views share one document: the selected one is reused and a new
						// one is created and added only when none is selected, then one of its
						// three panels is shown.
						case OTLOAD:
							//Add the OtloadDocument
							CommissioningPCODocument doc2 = (CommissioningPCODocument)view;
                            

							switch (item_index)
							{
								case 11:	//On Idle
									if(null == doc2)
									{
										doc2 = new CommissioningPCODocument(this);
                                        myPluginManager.GUIEngine.WorkBench.DocumentContainer.Add(context + ".WinLoad", T.Get("%PLUGIN.DOCWINLOAD%", "Winload"), context, doc2);
									}
									doc2.Text = T.Get("%OTLOADDOCUMENT.UPLOAD%");
									doc2.Panel1Visible = true;
									doc2.Panel2Visible = false;
									doc2.Panel3Visible = false;
									// Only the upload view turns Save As on; the other views leave
									// the menu state as it was.
									MenuSaveAsStatus = true;
									ToolBarUploadEnabled = true;
									ToolBarDownloadEnabled = false;
									break;
								case 12:	//Download
									if(null == doc2)
									{
										doc2 = new CommissioningPCODocument(this);
                                        myPluginManager.GUIEngine.WorkBench.DocumentContainer.Add(context + ".WinLoad", T.Get("%PLUGIN.DOCWINLOAD%", "Winload"), context, doc2);
									}
									doc2.Text = T.Get("%OTLOADDOCUMENT.DOWNLOAD%");
									doc2.Panel2Visible = true;
									doc2.Panel1Visible = false;
									doc2.Panel3Visible = false;
									ToolBarUploadEnabled = false;
									ToolBarDownloadEnabled = true;
									break;
								case 13:	//On Nand
									if(null == doc2)
									{
										doc2 = new CommissioningPCODocument(this);
                                        myPluginManager.GUIEngine.WorkBench.DocumentContainer.Add(context + ".WinLoad", T.Get("%PLUGIN.DOCWINLOAD%", "Winload"), context, doc2);
									}
									doc2.Text = T.Get("%OTLOADDOCUMENT.NAND%");
									doc2.Panel3Visible = true;						
									doc2.Panel2Visible = false;						
									doc2.Panel1Visible = false;
									ToolBarUploadEnabled = false;
									ToolBarDownloadEnabled = false;
									break;
							}
							break;

						case 0:
							switch (item_index)
							{
								case 5:
									ShowCommissioningSetupDevice();
									break;

								case 6:
									ShowCommissioningAlarms();
									break;

								case 1:
									showHome();
									break;

								case 2:
									ShowCommissioningAllVariables();
									break;

								case 3:
									ShowCommissioningWatch();
									break;

								case 4:
									ShowCommissioningEvent();
									break;

								case 7:
									ShowCommissioningAccessLevels();
									break;

								case 8:
									ShowCommissioningCategories();
									break;
							}
							break;

						case 30:
							break;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("GroupBarManagerItem Exception:" + ex.Message + ex.StackTrace);
			}
			finally
			{
				if (locked)
					myPluginManager.GUIEngine.WorkBench.DocumentContainer.UnLockFromUpdate();
				Cursor.Current = Cursors.Default;
                groupBarBusy = false;
            }
		}

		private void GroupBarManagerBar(int categoryIndex)
		{
			if(!enable)
				return;

			// Choosing a category also selects its default item, so the side bar and the opened
			// view stay in step.
			switch(categoryIndex)
			{
				case OTLOAD:
					groupbar.SelectItem(categoryIndex, OTLOAD_UPLOAD);
					// The NAND item is disabled each time this category is opened.
					groupbar.ItemEnable(categoryIndex, OTLOAD_NAND, false);
					showCommissioningPCO();
					break;

				case 0:
					// Without a loaded variable manager the setup view cannot be shown, so the
					// user is warned and sent to the home view.
					if(varManager == null)
					{
                        MessageBox.Show( T.Get("%PLUGIN.NOVALID2CFSELECTED%", "No valid 2CF file has been selected.") );
						showHome();
						return;
					}
                    groupbar.SelectItem(categoryIndex, 5);
                    ShowCommissioningSetupDevice();
					break;

				case 30:
					groupbar.SelectItem(categoryIndex, LOGEDITOR_CONFIG);
					showLogEditor();
					break;
			}
		}

		//Private Methods
		private void PropertyGridManager(IPropertyValueChangedEventArgs e, string propertyName)
		{
			//Connection
			if(propertyName == CONNECTIONMODE)
			{
				// Any value other than LOCAL selects modem mode.
				ConfigStore.ConnectionDirect = ((e.ChangedItem.Value).ToString() == LOCAL ? true : false);

				// A mode change closes with stopRetry true, unlike the address and port edits
				// below, which close with false.
				ConnectionClose(true);

				// Only the fields of the chosen mode stay editable; the other mode's fields are
				// made read-only.
				if(ConfigStore.ConnectionDirect)
				{		
					propertyConnection.SetPropertyReadOnly(REMOTEADDRESS, true);
					propertyConnection.SetPropertyReadOnly(REMOTEPASSWORD, true);
					propertyConnection.SetPropertyReadOnly(REMOTEPHONE, true);
					propertyConnection.SetPropertyReadOnly(DIRECTADDRESS, false);
					propertyConnection.SetPropertyReadOnly(DIRECTPASSWORD, false);
					propertyConnection.SetPropertyReadOnly(DIRECTBAUDRATE, false);
					propertyConnection.SetPropertyReadOnly(DIRECTADDRESSMODE, false);
					propertyConnection.SetPropertyReadOnly(CONNECTIONMODEM, true);
					propertyConnection.SetPropertyReadOnly(CONNECTIONPORT, false);

					SetConnectionIcons(true, false);

					if(localConnection.IsConnecting() || localConnection.IsConnected())
						ConnectionEstablish(currentConnType);
				}
				else
				{
					propertyConnection.SetPropertyReadOnly(REMOTEADDRESS, false);
					propertyConnection.SetPropertyReadOnly(REMOTEPASSWORD, false);
					propertyConnection.SetPropertyReadOnly(REMOTEPHONE, false);
					propertyConnection.SetPropertyReadOnly(DIRECTADDRESS, true);
					propertyConnection.SetPropertyReadOnly(DIRECTPASSWORD, true);
					propertyConnection.SetPropertyReadOnly(DIRECTBAUDRATE, true);
					propertyConnection.SetPropertyReadOnly(DIRECTADDRESSMODE, true);
					propertyConnection.SetPropertyReadOnly(CONNECTIONMODEM, false);
					propertyConnection.SetPropertyReadOnly(CONNECTIONPORT, true);

					SetConnectionIcons(true, false);

					// The modem list is filled in the background, so the combo is locked and shows
					// a placeholder until lateFillModemInfo unlocks it.
					propertyConnection.SetPropertyReadOnly(CONNECTIONMODEM, true);
					propertyConnection.SetPropertyValue(CONNECTIONMODEM, "...please wait...");

					ThreadPool.QueueUserWorkItem(new WaitCallback(fillModemList));
				}
				SetMenu(GetCurrentDoc() as IModule);				
			}
			else if(propertyName == DIRECTADDRESSMODE)
			{
				string property = ((e.ChangedItem.Value).ToString());
				// Kept so the connection is reset only when the chosen mode actually changes the
				// address.
				int oldAddress = ConfigStore.ConnectionDirectAddress;

				if(property == AUTO_PLAN)
				{
					int address = -1;

					ConfigStore.ConnectionDirectAddressMode = LogicPCO.Config.Store.ConnectionMode.AUTO_PLAN;
					propertyConnection.SetPropertyReadOnly(DIRECTADDRESS, true);
					// The cast turns -1 into 65535; -2 in the next branch becomes 65534.
					ConfigStore.ConnectionDirectAddress = (ushort)address;
				}
				else if(property == AUTO_SV)
				{
					int address = -2;

					ConfigStore.ConnectionDirectAddressMode = LogicPCO.Config.Store.ConnectionMode.AUTO_SILENTVALIDATION;
					propertyConnection.SetPropertyReadOnly(DIRECTADDRESS, true);
					ConfigStore.ConnectionDirectAddress = (ushort)address;
				}
				else if(property == MANUAL)
				{
					ConfigStore.ConnectionDirectAddressMode = LogicPCO.Config.Store.ConnectionMode.MANUAL;
					propertyConnection.SetPropertyReadOnly(DIRECTADDRESS, false);
					// Manual mode goes back to whatever address is currently typed in the grid.
					ConfigStore.ConnectionDirectAddress = int.Parse((propertyConnection.GetPropertyValue(DIRECTADDRESS)).ToString());
				}
				else if(property == COMM_USB)
				{
					ConfigStore.ConnectionDirectAddressMode = LogicPCO.Config.Store.ConnectionMode.COMM_USB;
					propertyConnection.SetPropertyReadOnly(DIRECTADDRESS, true);
					ConfigStore.ConnectionDirectAddress = 1;
				}

				// Picking the same mode again, or a mode with the same address, leaves the
				// connection untouched.
				if(oldAddress != ConfigStore.ConnectionDirectAddress )
				{
					ConnectionClose(false);
					if(localConnection.IsConnecting() || localConnection.IsConnected())
						ConnectionEstablish(currentConnType);
				}
			}
			else if(propertyName == DIRECTADDRESS)
			{
                int addr;
                int parsed;
                
                // Text that is not an integer becomes -1, which the range check below rejects.
                if (Int32.TryParse((e.ChangedItem.Value).ToString(), out parsed))
                    addr = parsed;
                else
                    addr = -1;

                if (addr != ConfigStore.ConnectionDirectAddress)
				{
					// Rejected input puts the stored address back into the grid and returns
					// without changing anything.
					if (addr < 0 || addr > 200)
					{
						MessageBox.Show(T.Get("PLUGIN.NOVALIDADDRESS", "Address must be a number between 0 and 200."), T.Get("PLUGIN.INVALIDADDRESS", "Invalid Address"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						propertyConnection.SetPropertyValue(DIRECTADDRESS, ConfigStore.ConnectionDirectAddress);
						return;
					}

					ConnectionClose(false);
				}

				// When the address is unchanged it is still stored and an active connection is
				// still re-established, but it is not closed first.
				ConfigStore.ConnectionDirectAddress = addr;
				if(localConnection.IsConnecting() || localConnection.IsConnected())
					ConnectionEstablish(currentConnType);
			}
			else if(propertyName == DIRECTPASSWORD)
			{
				ConfigStore.ConnectionDirectPassword = (e.ChangedItem.Value).ToString();
				if(localConnection.IsConnecting() || localConnection.IsConnected())
					ConnectionEstablish(currentConnType);
			}
			else if(propertyName == DIRECTBAUDRATE)
			{
                int baud;

                // TryParse also trims surrounding blanks, so " 9600 " is stored as "9600"; text
                // that does not parse is stored as "0".
                if (Int32.TryParse((e.ChangedItem.Value).ToString(), out baud))
                    ConfigStore.ConnectionDirectBaudRate = baud.ToString();
                else
                    ConfigStore.ConnectionDirectBaudRate = "0";

				if(localConnection.IsConnecting() || localConnection.IsConnected())
					ConnectionEstablish(currentConnType);
			}
			else if(propertyName == REMOTEADDRESS)
			{
				// The remote fields are only stored; they never trigger a reconnect.
				ConfigStore.ConnectionRemoteAddress = int.Parse((e.ChangedItem.Value).ToString());
			}
			else if(propertyName == REMOTEPASSWORD)
			{
				ConfigStore.ConnectionRemotePassword = (e.ChangedItem.Value).ToString();
			}
			else if(propertyName == REMOTEPHONE)
			{
				ConfigStore.ConnectionRemotePhoneNr = (e.ChangedItem.Value).ToString();  // remote_phone
			}
			else if(propertyName == CONNECTIONPORT)
			{
                // The wizard entry starts a guided port search instead of choosing a port
                // directly.
                if (((e.ChangedItem.Value).ToString())  == WIZARD)
                {
                    ConnectionClose(true);

                    EggsWizard.EggsWizard wizard = new EggsWizard.EggsWizard();

                    #region wizard items
                    wizard.IntroStepDescription = T.Get("%EGGSWIZARD.INTROSTEPDESCRIPTION%", "");
                    wizard.IntroDescriptionText = T.Get("%EGGSWIZARD.INTRODESCRIPTIONTEXT%", "");
                    wizard.IntroLabel1Text = T.Get("%EGGSWIZARD.INTROLABEL1TEXT%", "");
                    wizard.IntroLabel2Text = T.Get("%EGGSWIZARD.INTROLABEL2TEXT%", "");

                    wizard.DisconnectStepDescription = T.Get("%EGGSWIZARD.DISCONNECTSTEPDESCRIPTION%", "");
                    wizard.DisconnectDescriptionText = T.Get("%EGGSWIZARD.DISCONNECTDESCRIPTIONTEXT%", "");
                    wizard.DisconnectLabel1Text = T.Get("%EGGSWIZARD.DISCONNECTLABEL1TEXT%", "");
                    wizard.DisconnectLabel2Text = T.Get("%EGGSWIZARD.DISCONNECTLABEL2TEXT%", "");

                    wizard.ReconnectStepDescription = T.Get("%EGGSWIZARD.RECONNECTSTEPDESCRIPTION%", "");
                    wizard.ReconnectLabel1Text = T.Get("%EGGSWIZARD.RECONNECTLABEL1TEXT%", "");
                    wizard.ReconnectLabel2Text = T.Get("%EGGSWIZARD.RECONNECTLABEL2TEXT%", "");

                    wizard.FailedStepDescription = T.Get("%EGGSWIZARD.FAILEDSTEPDESCRIPTION%", "");
                    wizard.FailedLabel1Text = T.Get("%EGGSWIZARD.FAILEDLABEL2TEXT%", "");
                    wizard.FailedDescriptionText = T.Get("%EGGSWIZARD.FAILEDDESCRIPTIONTEXT%", "");

                    wizard.FinishStepDescription = T.Get("%EGGSWIZARD.FINISHSTEPDESCRIPTION%", "");
                    wizard.FinishDescriptionText = T.Get("%EGGSWIZARD.FINISHDESCRIPTIONTEXT%", "");
                    wizard.FinishLabel1Text = T.Get("%EGGSWIZARD.FINISHLABEL1TEXT%", "");
                    wizard.FinishLabel2Text = T.Get("%EGGSWIZARD.FINISHLABEL2TEXT%", "");
                    wizard.FinishLabel3Text = T.Get("%EGGSWIZARD.FINISHLABEL3TEXT%", "");

                    wizard.HelpText = T.Get("%EGGSWIZARD.HELP%", "Help");
                    wizard.CancelText = T.Get("%EGGSWIZARD.CANCEL%", "Cancel");
                    wizard.BackText = T.Get("%EGGSWIZARD.BACK%", "Back");
                    wizard.NextText = T.Get("%EGGSWIZARD.NEXT%", "Next");
                    wizard.FinishText = T.Get("%EGGSWIZARD.FINISH%", "Finish");

                    wizard.MessageExit = T.Get("%EGGSWIZARD.MESSAGEEXIT%", "");
                    #endregion
                    string port = wizard.StartWizard();

                    // An empty wizard result keeps the current port, which is then written back to
                    // the grid as a new combo of the available COM ports.
                    if (port == "")
                        port = ConfigStore.CommunicationPort;

                    propertyConnection.SetPropertyValue(propertyName, new CommissioningCommon.CustomComboProperty(port, ConfigStore.GetCOMPorts()));
                    ConfigStore.CommunicationPort = port;

                    wizard = null; 
                }
                else
                {
                    ConnectionClose(false);
                    ConfigStore.CommunicationPort = ((e.ChangedItem.Value).ToString());
                }

                if (localConnection.IsConnecting() || localConnection.IsConnected())
                    ConnectionEstablish(currentConnType);

                // The check ignores case, so "com3" counts; a notification with empty text is
                // posted under the same "COM" category used by ConnectionEstablish.
                if (ConfigStore.CommunicationPort.ToLowerInvariant().StartsWith("com")) {
                    Invoker.Instance.MainInvoke(new OnNotificationDelegate(Notification), "", "COM" );
                }                
			}
			else if(propertyName == CONNECTIONMODEM)
			{
				ConfigStore.CommunicationModem = (e.ChangedItem.Value).ToString();
			}
        }

        /// <summary>
        /// Runs on a thread-pool thread, so it only gathers the modem list and hands the grid
        /// update to the main thread.
        /// </summary>
        private void fillModemList(object status)
        {

            modems = ConfigStore.GetModems(driver);
            // A null result is replaced by a single blank entry so the combo always has at least
            // one item.
            if (modems == null)
                modems = new string[] { " " };
            Invoker.Instance.MainInvoke(new lateFillModemInfoDelegate(lateFillModemInfo));
        }

        private void lateFillModemInfo()
        {
            // Runs on the main thread; it fills the combo with the saved modem as its value and
            // unlocks the field that was locked while the list was loading.
            propertyConnection.SetPropertyValue(CONNECTIONMODEM, new CustomComboProperty(ConfigStore.CommunicationModem, modems));
            propertyConnection.SetPropertyReadOnly(CONNECTIONMODEM, false);
            propertyConnection.SetPropertyVisible(0, true);
        }
		//Public methods
		//
		public void SetStatusBarText(string text, string name)
		{
			if(null == statusbar)
				return;

			// Status-bar items are looked up by the plug-in context joined to the item name with a
			// dot.
			int i = statusbar.SearchItem(context + "." + name);

			statusbar.SetText(i, text);
		}

		public void SetStatusBarText(string text)
		{
			SetStatusBarText(text, STATUSBAR_TEXT);
		}

		public void SetStatusBarProgress(int val)
		{
			SetStatusBarProgress(val, 100);
		}

		public void SetStatusBarProgress(int val, int max)
		{
			SetStatusBarProgress(val, max, STATUSBAR_PROGRESSBAR);
		}

		public void SetStatusBarProgress(int val, int max, string name)
		{
			if(null == statusbar)
				return;

			int i = statusbar.SearchItem(context + "." + name);

			// Updates are skipped when the item is not found, when max is zero or negative, or
			// when val is above max. Integer division truncates, so 30 of 120 shows 25 and 1 of 3
			// shows 33.
			if((i >= 0) && (max > 0) && (val <= max))
				statusbar.SetValue(i, val * 100 / max);
		}

		//Connection Methods
		public void ConnectionEstablish()
		{
			ConnectionEstablish(currentConnType);
		}

		/// <summary>
		/// Returns at once: the connection is opened on a thread-pool thread with connType as its
		/// state, and the icons are switched right away to disconnect-only.
		/// </summary>
		public void ConnectionEstablish(Connection.ConnectionType connType)
		{
            Util.LogIt(Util.LogLevel.INFO, "OLPlugin.ConnectionEstablish type:{0}", connType.ToString());

			// With no port configured, the icons go back to connect-only, a notification is posted
			// and no attempt is made.
			if( ConfigStore.CommunicationPort == "" )
			{
				Invoker.Instance.MainInvoke(new SetConnectionIconsDelegate(SetConnectionIcons), true, false);
                Invoker.Instance.MainInvoke(new OnNotificationDelegate(Notification), T.Get("%CONNECTION.COMPORTNOTSET%", "COM Port not set yet."), "COM" );
				return;
			}

			if(null != localConnection) 
			{
				WaitCallback s = new WaitCallback(localConnection.Connect);
				ThreadPool.QueueUserWorkItem(s,connType);
			}

			// This runs even when localConnection is null, so the icons show disconnect-only
			// although nothing was started.
			Invoker.Instance.MainInvoke(new SetConnectionIconsDelegate(SetConnectionIcons), false, true);
		}

        public bool ConnectionIsEstablished()
		{
			return localConnection.IsConnected();
		}

		public bool ConnectionIsEstablishing()
		{
			return localConnection.IsConnecting();
		}

		/// <summary>
		/// Resets the icons to connect-only before disconnecting; returns Disconnect's result, or
		/// false when there is no connection object.
		/// </summary>
		public bool ConnectionClose(bool stopRetry)
		{
            Util.LogIt(Util.LogLevel.INFO, "OLPlugin.ConnectionClose");
			Invoker.Instance.MainInvoke(new SetConnectionIconsDelegate(SetConnectionIcons), true, false);

			if(null != localConnection)
			{
				localConnection.Disconnect(stopRetry);
				return true;
			}

			return false;
		}

		/// <summary>
		/// Control.Invoke runs the update on the status strip's UI thread and blocks until it
		/// finishes; any exception, such as a missing window handle, is discarded.
		/// </summary>
		private void SetStatusBarTextInvoke(string text, string section)
		{
			try
			{
				if (null != statusbar)
				{
					Control ctrl = (Control)statusbar.StatusStripControl;
					ctrl.Invoke(new SetStatusBarTextDelegate(SetStatusBarText), text, section);
				}
			}
			catch (Exception) {}
		}

		private void SetStatusBarProgressInvoke(int perc)
		{
			try
			{
				if (null != statusbar)
				{
					Control ctrl = (Control)statusbar.StatusStripControl;
					ctrl.Invoke(new SetStatusBarProgressDelegate(SetStatusBarProgress), perc);
				}
			}
			catch (Exception) {}
		}

		private void SetOnLineInvoke(bool onLine)
		{
			try
			{
				if (null != statusbar)
				{
					Control ctrl = (Control)statusbar.StatusStripControl;
					ctrl.Invoke(new SetOnLineDelegate(SetOnLine), onLine);
				}
			}
			catch (Exception) {}
		}

		public void AbortThread()
		{
            Util.LogIt(Util.LogLevel.ERROR, "OLPlugin.AbortThread");
			// Only acts when the thread exists and is still running.
			if(null != ConnectionThread && ConnectionThread.IsAlive)
				ConnectionThread.Abort();
		}

		/// <summary>
		/// Raised when an attempt starts; shows disconnect-only icons so the attempt can be
		/// stopped.
		/// </summary>
		private void localConnection_OnConnecting()
		{
			Invoker.Instance.MainInvoke(new SetConnectionIconsDelegate(SetConnectionIcons), false, true);
		}

		private void localConnection_OnErrorConnecting(int err)
		{
            Util.LogIt(Util.LogLevel.ERROR, "OLPlugin.OnErrorConnecting");
			string phrase = "";

			// Non-negative codes get a translated phrase; codes not listed leave the phrase empty,
			// and negative codes become "Unknown error" followed by the code, such as "Unknown
			// error -3".
			if(err >= 0)
			{
				switch(Convert.ToUInt16(err))
				{
					case 1:
						phrase = T.Get("%DLLRESULT.DLLNOTINITIALIZED%", "DLLRESULT_DLLNOTINITIALIZED");
						break;
					case 4:
						phrase = T.Get("%DLLRESULT.BADPCOPASSWORD%", "DLLRESULT_BADPCOPASSWORD");
						break;
					case 5:
						phrase = T.Get("%DLLRESULT.OFFLINE%", "DLLRESULT_OFFLINE");
						break;
					case 8:
						phrase = T.Get("%DLLRESULT.INTERNALERROR%", "DLLRESULT_INTERNALERROR");
						break;
					case 9:
						phrase = T.Get("%DLLRESULT.PCOBADRESPONSE%", "DLLRESULT_PCOBADRESPONSE");
						break;
					case 12:
						phrase = T.Get("%DLLRESULT.SERIALPORTNOTAVAILABLE%", "DLLRESULT_SERIALPORTNOTAVAILABLE");
						break;
					case 18:
						phrase = T.Get("%DLLRESULT.DLLALREADYOPENED%", "DLLRESULT_DLLALREADYOPENED");
						break;
					case 31:
						phrase = T.Get("%DLLRESULT.UNZIPDLLERROR%", "DLLRESULT_UNZIPDLLERROR");
						break;
					case 50:
						phrase = T.Get("%DLLRESULT.PCONOTCONNECTED%", "DLLRESULT_PCONOTCONNECTED");
						break;
				}
			}
			else
			{
				phrase = string.Format(T.Get("%PLUGIN.UNKNOWNERROR%", "Unknown error") + " {0}", err);
			}

			if(null != statusbar)
			{
				// Until the status strip has a handle, its Invoke cannot be used, so the updates
				// go through Invoker instead.
				if (((Control)statusbar.StatusStripControl).IsHandleCreated)
				{
					((Control)statusbar.StatusStripControl).Invoke(new SetStatusBarTextDelegate(SetStatusBarText), "", STATUSBAR_TEXT);
					((Control)statusbar.StatusStripControl).Invoke(new OnNotificationDelegate(Notification), phrase, "Connection");
				}
				else
				{
					Invoker.Instance.MainInvoke(new SetStatusBarTextDelegate(SetStatusBarText), "", STATUSBAR_TEXT);
					Invoker.Instance.MainInvoke(new OnNotificationDelegate(Notification), phrase, "Connection");
				}
			}

			// While retrying, disconnect-only icons stay on so the retries can be stopped;
			// otherwise the icons go back to connect-only.
			if(localConnection.retry)
			{
				Invoker.Instance.MainInvoke(new SetConnectionIconsDelegate(SetConnectionIcons), false, true);
			}
			else
			{
				Invoker.Instance.MainInvoke(new SetConnectionIconsDelegate(SetConnectionIcons), true, false);
			}
		}
	}
}
