/*
 * Runs live monitoring of controller variables by driving a variable manager through run, pause,
 * step and stop from four toggle buttons. Each button click calls a private operation that raises
 * a Before event, asks the manager to change state and, only on success, redraws the buttons,
 * raises the matching public event and sets the plugin's File2CxLocked flag. On failure the click
 * handler unchecks the button again. The Plugin and VarManager properties must be set before use:
 * Plugin supplies icons and connection events, and VarManager subscribes sample handlers and
 * matches the view to the current watch status. Connection events and the Force methods marshal
 * their work onto the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObjectStore.ui;

namespace CommissioningCommon
{
	/// <summary>
	/// Esta clase es el control de run de la monitorización de variables
	/// </summary>
	public class VarRunControl : UserControl, IDisposable
	{
		private IContainer components;
		private CheckBox chkStop;
		private CheckBox chkRun;
		private ComboBox cbxSamplePeriod;
		private Label lblSamplePeriod;
		private DelayedLED picReading;
		private System.Windows.Forms.Timer tmrReading;
		private CheckBox chkPause;
		private RunBar runBar;
		private CheckBox chkStep;
		private DelayedLED picEvent;
		private DelayedLED picDelay;
		protected IVarManager varManager;
		protected ICommissioningPlugin plugin; 
		/// <summary>
		/// Sample periods in seconds, filled in Load; index i matches combo item i and
		/// sampleOptionsLabels[i].
		/// </summary>
		private int[] sampleOptionsSecs;
		private string[] sampleOptionsLabels;
		/// <summary>
		/// Combo index of the chosen period. It can be set through SelectedOption before Load,
		/// which applies it to the combo box.
		/// </summary>
		private int selectedOption;
		/// <summary>
		/// Set only by EnableStep; Enable combines it with its own argument so Step stays off while
		/// this is false.
		/// </summary>
		private bool stepIsEnabled;
		/// <summary>
		/// When false, the run and stop views leave the runBar animation untouched.
		/// </summary>
		private bool coloredBar = true;
		private int theoricMs;
		/// <summary>
		/// True until a step has been confirmed once, so the warning dialog is shown at most once
		/// per control instance.
		/// </summary>
		private bool stepAdvice = true;

		/// <summary>
		/// Disposing the designer container also disposes tmrReading, which it owns. The Disposed
		/// event then runs VarRunControl_Disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The three DelayedLEDs share one spot next to Run and start hidden,
		/// runBar starts hidden, and the starred texts are replaced in InitLang.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.chkStop = new System.Windows.Forms.CheckBox();
			this.chkRun = new System.Windows.Forms.CheckBox();
			this.cbxSamplePeriod = new System.Windows.Forms.ComboBox();
			this.lblSamplePeriod = new System.Windows.Forms.Label();
			this.tmrReading = new System.Windows.Forms.Timer(this.components);
			this.chkPause = new System.Windows.Forms.CheckBox();
			this.chkStep = new System.Windows.Forms.CheckBox();
			this.picDelay = new CommissioningCommon.DelayedLED();
			this.picEvent = new CommissioningCommon.DelayedLED();
			this.picReading = new CommissioningCommon.DelayedLED();
			this.runBar = new CommissioningCommon.RunBar();
			((System.ComponentModel.ISupportInitialize)(this.picDelay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picEvent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picReading)).BeginInit();
			this.SuspendLayout();
			// 
			// chkStop
			// 
			this.chkStop.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkStop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.chkStop.ImageKey = "Stop";
			this.chkStop.Location = new System.Drawing.Point(286, 2);
			this.chkStop.Name = "chkStop";
			this.chkStop.Size = new System.Drawing.Size(79, 24);
			this.chkStop.TabIndex = 27;
			this.chkStop.Text = "*Stop";
			this.chkStop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkStop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.chkStop.UseVisualStyleBackColor = true;
			this.chkStop.Click += new System.EventHandler(this.chkStop_Click);
			// 
			// chkRun
			// 
			this.chkRun.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkRun.ImageKey = "Run";
			this.chkRun.Location = new System.Drawing.Point(3, 2);
			this.chkRun.Name = "chkRun";
			this.chkRun.Size = new System.Drawing.Size(79, 24);
			this.chkRun.TabIndex = 23;
			this.chkRun.Text = "*Run";
			this.chkRun.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkRun.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.chkRun.UseVisualStyleBackColor = true;
			this.chkRun.Click += new System.EventHandler(this.chkRun_Click);
			// 
			// cbxSamplePeriod
			// 
			this.cbxSamplePeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSamplePeriod.FormattingEnabled = true;
			this.cbxSamplePeriod.Location = new System.Drawing.Point(771, 3);
			this.cbxSamplePeriod.Name = "cbxSamplePeriod";
			this.cbxSamplePeriod.Size = new System.Drawing.Size(82, 21);
			this.cbxSamplePeriod.TabIndex = 28;
			this.cbxSamplePeriod.SelectedIndexChanged += new System.EventHandler(this.cbxSamplePeriod_SelectedIndexChanged);
			// 
			// lblSamplePeriod
			// 
			this.lblSamplePeriod.Location = new System.Drawing.Point(690, 4);
			this.lblSamplePeriod.Name = "lblSamplePeriod";
			this.lblSamplePeriod.Size = new System.Drawing.Size(75, 20);
			this.lblSamplePeriod.TabIndex = 29;
			this.lblSamplePeriod.Text = "*Sample Period";
			this.lblSamplePeriod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tmrReading
			// 
			this.tmrReading.Interval = 200;
			// 
			// chkPause
			// 
			this.chkPause.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkPause.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.chkPause.ImageKey = "Pause";
			this.chkPause.Location = new System.Drawing.Point(116, 2);
			this.chkPause.Name = "chkPause";
			this.chkPause.Size = new System.Drawing.Size(79, 24);
			this.chkPause.TabIndex = 32;
			this.chkPause.Text = "*Pause";
			this.chkPause.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkPause.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.chkPause.UseVisualStyleBackColor = true;
			this.chkPause.Click += new System.EventHandler(this.chkPause_Click);
			// 
			// chkStep
			// 
			this.chkStep.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkStep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.chkStep.ImageKey = "Stop";
			this.chkStep.Location = new System.Drawing.Point(201, 2);
			this.chkStep.Name = "chkStep";
			this.chkStep.Size = new System.Drawing.Size(79, 24);
			this.chkStep.TabIndex = 34;
			this.chkStep.Text = "*Step";
			this.chkStep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkStep.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.chkStep.UseVisualStyleBackColor = true;
			this.chkStep.Click += new System.EventHandler(this.chkStep_Click);
			// 
			// picDelay
			// 
			this.picDelay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.picDelay.ImageDelayed = null;
			this.picDelay.Location = new System.Drawing.Point(88, 2);
			this.picDelay.Name = "picDelay";
			this.picDelay.Size = new System.Drawing.Size(22, 24);
			this.picDelay.TabIndex = 36;
			this.picDelay.TabStop = false;
			this.picDelay.Visible = false;
			// 
			// picEvent
			// 
			this.picEvent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.picEvent.ImageDelayed = null;
			this.picEvent.Location = new System.Drawing.Point(88, 3);
			this.picEvent.Name = "picEvent";
			this.picEvent.Size = new System.Drawing.Size(22, 24);
			this.picEvent.TabIndex = 35;
			this.picEvent.TabStop = false;
			this.picEvent.Visible = false;
			// 
			// picReading
			// 
			this.picReading.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.picReading.ImageDelayed = null;
			this.picReading.Location = new System.Drawing.Point(88, 2);
			this.picReading.Name = "picReading";
			this.picReading.Size = new System.Drawing.Size(22, 25);
			this.picReading.TabIndex = 31;
			this.picReading.TabStop = false;			
			this.picReading.Visible = false;
			// 
			// runBar
			// 
			this.runBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.runBar.BackColor = System.Drawing.Color.Transparent;
			this.runBar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.runBar.Location = new System.Drawing.Point(371, 6);
			this.runBar.Margin = new System.Windows.Forms.Padding(4);
			this.runBar.Name = "runBar";
			this.runBar.Size = new System.Drawing.Size(133, 17);
			this.runBar.TabIndex = 33;
			this.runBar.Visible = false;
			// 
			// VarRunControl
			// 
			this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Controls.Add(this.picDelay);
			this.Controls.Add(this.picEvent);
			this.Controls.Add(this.chkStep);
			this.Controls.Add(this.chkPause);
			this.Controls.Add(this.picReading);
			this.Controls.Add(this.lblSamplePeriod);
			this.Controls.Add(this.cbxSamplePeriod);
			this.Controls.Add(this.chkStop);
			this.Controls.Add(this.chkRun);
			this.Controls.Add(this.runBar);
			this.Name = "VarRunControl";
			this.Size = new System.Drawing.Size(856, 31);
			this.Load += new System.EventHandler(this.VarRunControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.picDelay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picEvent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picReading)).EndInit();
			this.ResumeLayout(false);

		}
		#region Delegates
		public delegate void OnCommandDelegate();
		/// <summary>
		/// timeSample is forwarded unchanged from the variable manager's sample event.
		/// </summary>
		public delegate void OnNewSampleArrivedDelegate(int timeSample);
		public delegate void OnNewEventSampleArrivedDelegate();
		#endregion
		#region Events
		//Eventos para pasar por el control
		public event OnCommandDelegate OnRun;
		public event OnCommandDelegate OnStop;
		public event OnCommandDelegate OnPause;
		public event OnCommandDelegate OnStep;
		/// <summary>
		/// Before events fire ahead of the manager call whatever its outcome. The events without
		/// Before fire only when the call succeeds.
		/// </summary>
		public event OnCommandDelegate OnBeforeRun;
		public event OnCommandDelegate OnBeforeStop;
		public event OnCommandDelegate OnBeforePause;
		public event OnCommandDelegate OnBeforeStep;
		public event OnNewSampleArrivedDelegate OnNewSampleArrived;
		public event OnNewEventSampleArrivedDelegate OnNewEventSampleArrived;
		#endregion
		public VarRunControl()
		{
			InitializeComponent();
			// Lets the control detach its handlers from the variable manager when it is disposed.
			this.Disposed+=new EventHandler(VarRunControl_Disposed);
		}
		/// <summary>
		/// Clears every button to unchecked and black so that each view method can then mark
		/// exactly one button as checked and red.
		/// </summary>
		private void ResetButtons()
		{
			Util.LogIt(Util.LogLevel.RoutineDetails, "VarRunControl.ResetButtons");
			this.chkRun.Checked = false;
			this.chkStop.Checked = false;
			this.chkPause.Checked = false;
			this.chkStep.Checked = false;
            //Restaurar
            this.chkRun.ForeColor=Color.Black;
			this.chkStop.ForeColor=Color.Black;
			this.chkPause.ForeColor=Color.Black;
			this.chkStep.ForeColor=Color.Black;
		}
		/// <summary>
		/// Converts a combo index to milliseconds, e.g. index 2 gives 30 s, which is 30000. The
		/// index must lie within sampleOptionsSecs.
		/// </summary>
		private int GetMillisecs(int index)
		{
			return this.sampleOptionsSecs[index]*1000;
		}
		private bool Run()
		{
			Util.LogIt(Util.LogLevel.RoutineDetails, "VarRunControl.Run");
			bool bWentOk = false; 
			if (OnBeforeRun!=null)
				OnBeforeRun();
			// The period comes from the combo's current item, e.g. the "3 mins." item at index 4
			// passes 180000. On false nothing changes and the caller unchecks Run.
			if (this.varManager.WatchRun(this.GetMillisecs(this.cbxSamplePeriod.SelectedIndex)))
			{
				this.SetRunView();
				//Invocar el evento de usuario
				if (OnRun!=null)
					OnRun();	
				//si temporalmente hubiere que bloquear el adquirir/presentar fichero
				//hacerlo aquí
				plugin.File2CxLocked=true;
				bWentOk = true;
			}

			return bWentOk;

		}
		/// <summary>
		/// Also used by PostInit when the manager is already running. The period combo is locked
		/// because the period is fixed for the duration of a run.
		/// </summary>
		private void SetRunView()
		{
			ResetButtons();
			this.chkRun.Checked = true;
			this.chkRun.ForeColor=Color.Red;
			//Desactivar temporalmente el período de muestreo. La cancelación es
			//inmediata.
			this.cbxSamplePeriod.Enabled=false;
			if (this.coloredBar)
				this.runBar.Start();
		}

		/// <summary>
		/// The only operation that clears File2CxLocked; Run, Pause and Step all set it to true.
		/// </summary>
		private bool Stop()
		{
			Util.LogIt(Util.LogLevel.RoutineDetails, "VarRunControl.Stop");
			if (OnBeforeStop!=null)	
				OnBeforeStop();
			bool bWentOk=this.varManager.WatchStop();
			
			if (bWentOk)
			{
				SetStopView();
				//Invocar el evento de usuario
				if (OnStop!=null)
					OnStop();
				//si temporalmente hubiere que bloquear el adquirir/presentar fichero
				//hacerlo aquí
				plugin.File2CxLocked=false;
			}
			return bWentOk;
		}

		/// <summary>
		/// Re-enables the combo so that a new period can be chosen before the next Run.
		/// </summary>
		private void SetStopView()
		{
			ResetButtons();
			this.chkStop.Checked = true;
			this.chkStop.ForeColor=Color.Red;
			//Reactivar el período de muestreo.
			this.cbxSamplePeriod.Enabled=true;
			if (this.coloredBar)
				this.runBar.Stop();
		}


		private bool Pause()
		{
			Util.LogIt(Util.LogLevel.RoutineDetails, "VarRunControl.Pause");
			if (OnBeforePause!=null)
				OnBeforePause();
			bool bWentOk=this.varManager.WatchPause();
			
			if (bWentOk)
			{
				SetPauseView();

				//Invocar el evento de usuario
				if (OnPause!=null)
					OnPause();	
				//si temporalmente hubiere que bloquear el adquirir/presentar fichero
				//hacerlo aquí
				plugin.File2CxLocked=true;
			}
			return bWentOk;
		}

		private void SetPauseView()
		{
			ResetButtons();
			this.chkPause.Checked = true;
			this.chkPause.ForeColor=Color.Red;
			//Desactivar temporalmente el período de muestreo. La cancelación es
			//inmediata.
			this.cbxSamplePeriod.Enabled=false;
		}



		/// <summary>
		/// Order: the Before event, then the optional warning dialog, then the manager call, which
		/// is made only after a Yes.
		/// </summary>
		private bool Step()
		{
			Util.LogIt(Util.LogLevel.RoutineDetails, "VarRunControl.Step");
			bool bWentOk=false;
			if (OnBeforeStep!=null)
				OnBeforeStep();

			// Defaults to Yes so that, once the warning has been accepted, later steps go straight
			// to the manager.
			DialogResult result = DialogResult.Yes;
			if (stepAdvice)
			{
				result = MessageBox.Show(T.Get("%COMMON.RUN_STEPADVICE%", "Step feature is potentially dangerous if you have connected devices that need to be controlled continuosly. Continue?"), 
					T.Get("%COMMON.RUN_STEPADVICETITLE%", "Enable Step"), 
												MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);
			}

			if (result==DialogResult.Yes)
			{
				// Cleared before WatchStep, so the warning is not shown again even if this step
				// fails.
				stepAdvice=false;

				bWentOk=this.varManager.WatchStep();
			
				if (bWentOk)
				{
					SetStepView();
					//Invocar el evento de usuario
					if (OnStep!=null)
						OnStep();		
					//si temporalmente hubiere que bloquear el adquirir/presentar fichero
					//hacerlo aquí
					plugin.File2CxLocked=true;
				}
			}
			return bWentOk;
		}

		/// <summary>
		/// Also disables Stop and Pause. ResetButtons only touches Checked and ForeColor, so these
		/// stay disabled until Enable, EnableFunctionality or a connection event turns them on
		/// again.
		/// </summary>
		private void SetStepView()
		{
			ResetButtons();
			this.chkStep.Checked = true;
			this.chkStep.ForeColor=Color.Red;
			//Desactivar el resto de funciones
			this.chkStop.Enabled=false;
			this.chkPause.Enabled=false;
			this.cbxSamplePeriod.Enabled=false;
		}
		

		/// <summary>
		/// picReading flashes for every ordinary sample and picEvent for every event sample, each
		/// with the image that InitIcons gave it.
		/// </summary>
		private void ShowReadingEvent()
		{
			this.picReading.FlashImage();
		}
		private void ShowDelayEvent()
		{
			this.picDelay.FlashImage();
		}
		private void ShowEventEvent()
		{
			this.picEvent.FlashImage();
		}
		/// <summary>
		/// Inicialización recursos cultural-dependiente
		/// </summary>
		private void InitLang()
		{
			// Replaces the starred designer texts. Called from Load after the period list has been
			// filled.
			this.chkPause.Text=T.Get("%COMMON.RUN_PAUSE%","Pause");
			this.chkRun.Text=T.Get("%COMMON.RUN_RUN%","Run");
			this.chkStop.Text=T.Get("%COMMON.RUN_STOP%","Stop");
			this.chkStep.Text=T.Get("%COMMON.RUN_STEP%","Step");
			this.lblSamplePeriod.Text=T.Get("%COMMON.RUN_SAMPLEPERIOD%","Sample Period");
		}
		/// <summary>
		/// Inicialización del estado y los eventos
		/// </summary>
		private void PostInit()
		{
			//registrarme a los eventos de recepción
			this.RegisterReceivingEvent();
			// Subscribes with a new delegate instance; the Disposed handler removes an equal one.
			this.varManager.OnNewEventSampleArrived+=new CommissioningCommon.OnNewEventSampleArrivedDelegate(varManager_OnNewEventSampleArrived);
			// Aligns the buttons with a watch that is already in progress, e.g. Running checks Run
			// in red and locks the combo. A status not listed leaves the view as it is.
			switch (this.varManager.WatchGetStatus())
			{
				case WatchStatus.Paused:
					SetPauseView();
					break;
				case WatchStatus.Running:
					SetRunView();
					break;
				case WatchStatus.Stopped:
					SetStopView();
					break;
				case WatchStatus.Stepping:
					SetStepView();
					break;
			}
		}
		/// <summary>
		/// Toggles only the four buttons. Unlike Enable, it ignores stepIsEnabled and leaves the
		/// period combo and label alone.
		/// </summary>
		private void EnableFunctionality(bool enable)
		{
			this.chkRun.Enabled=enable;
			this.chkPause.Enabled=enable;
			this.chkStop.Enabled=enable;
			this.chkStep.Enabled=enable;
		}
		/// <summary>
		/// Carries EnableFunctionality and its bool through Invoke or MainInvoke.
		/// </summary>
		private delegate void EnableFuncDelegate(bool enable);
		
		#region Eventos de interfaz
		private void VarRunControl_Load(object sender, System.EventArgs e)
		{
			// Skipped in the designer so that no translation lookup or combo filling runs at
			// design time.
			if (this.DesignMode)
				return;
			//Barra de refresco
			string strSecs=" "+T.Get("%COMMON.RUN_SEC%","secs.");
			string strMins=" "+T.Get("%COMMON.RUN_MIN%","mins.");
			// The two arrays are index-aligned, e.g. index 3 is 60 s shown as "1" plus the minutes
			// suffix.
			sampleOptionsSecs=new int[] {1,15,30,60,180,300};
			sampleOptionsLabels=new string[] {""+1+strSecs,""+15+strSecs,""+30+strSecs,""+1+strMins,""+3+strMins,""+5+strMins}; 
			this.cbxSamplePeriod.Items.AddRange(sampleOptionsLabels);
			// Changing SelectedIndex from its initial -1 raises SelectedIndexChanged, which stores
			// the index and sets theoricMs. The default selectedOption of 0 means 1 second; values
			// outside 0 to 5 are out of range.
			this.cbxSamplePeriod.SelectedIndex=this.selectedOption;
			this.InitLang();
		}
		
		private void cbxSamplePeriod_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.selectedOption = this.cbxSamplePeriod.SelectedIndex;
			// e.g. index 1 gives 15 * 1000 = 15000.
			this.theoricMs=sampleOptionsSecs[this.selectedOption]*1000;
		}

		/// <summary>
		/// The button has already toggled itself by the time Click fires. On success the view
		/// method has set its state, and on failure it is unchecked here.
		/// </summary>
		private void chkRun_Click(object sender, System.EventArgs e)
		{
			if (!this.Run())
			{
				this.chkRun.Checked=false;
			}
		}
		
		private void chkStop_Click(object sender, System.EventArgs e)
		{
			if (!this.Stop())
			{
				this.chkStop.Checked=false;
			}
		}
		
		private void chkPause_Click(object sender, System.EventArgs e)
		{
			if (!this.Pause())
			{
				this.chkPause.Checked=false;
			}
		}

		private void chkStep_Click(object sender, System.EventArgs e)
		{
			if (!this.Step())
			{
				this.chkStep.Checked=false;
			}		
		}

		#endregion	
		#region Eventos de la administración de variables
		/// <summary>
		/// Registered by RegisterReceivingEvent. It flashes the reading indicator, then forwards
		/// the sample time to subscribers.
		/// </summary>
		private void VarManager_OnNewSampleArrived(int timeSample)
		{
			//Invocar el evento de animación
			ShowReadingEvent();
			//Invocar el evento de usuario
			if (OnNewSampleArrived!=null)
				OnNewSampleArrived(timeSample);
		}

		private void varManager_OnNewEventSampleArrived()
		{
			//Invocar el evento de animación
			ShowEventEvent();	
			//Invocar el evento de usuario
			if (OnNewEventSampleArrived!=null)
				OnNewEventSampleArrived();	
		}
		#endregion
		#region Destructor
		private void VarRunControl_Disposed(object sender, System.EventArgs e)
		{
			//desregistrarme de los eventos de recepción
			this.DeregisterReceivingEvent();	
			// Removal works with a new instance because delegate equality compares target and
			// method.
			this.varManager.OnNewEventSampleArrived-=new CommissioningCommon.OnNewEventSampleArrivedDelegate(varManager_OnNewEventSampleArrived);
			if (this.plugin!=null)
			{
				this.plugin.Connection.OnConnected-=new Connection.OnConnectedDelegate(Connection_OnConnected);
				this.plugin.Connection.OnDisconnected-=new Connection.OnDisconnectedDelegate(Connection_OnDisconnected);
				this.plugin.Connection.OnErrorConnecting-=new Connection.OnErrorConnectingDelegate(Connection_OnErrorConnecting);
			}
		}
		#endregion
		#region Eventos de la conexión				
		/// <summary>
		/// Disables the buttons after a connection error. Any exception from marshalling is
		/// swallowed so that it cannot escape into the connection's event.
		/// </summary>
		private void Connection_OnErrorConnecting(int err)
		{
			try
			{
				//En un control DN no podemos hacer Invoke, para ello el ojeto me host debe
				//existir, luego yo personalmente no puedo forzar que exista hasta que reciba un
				//invoke o otro control ligado hijo o nieto. Por tanto esta comprobación
				//no hay excapatoria sin el Try
				if (this.IsHandleCreated)
					this.Invoke(new EnableFuncDelegate(EnableFunctionality),false);
				else
					Invoker.Instance.MainInvoke(new EnableFuncDelegate(EnableFunctionality),false);	
			}
			catch (Exception){}
		}
		/// <summary>
		/// Shows the stop view first, then disables all four buttons.
		/// </summary>
		private void Connection_OnDisconnected()
		{
			try
			{
				//En un control DN no podemos hacer Invoke, para ello el ojeto me host debe
				//existir, luego yo personalmente no puedo forzar que exista hasta que reciba un
				//invoke o otro control ligado hijo o nieto. Por tanto esta comprobación
				//no hay excapatoria sin el Try
				if (this.IsHandleCreated)
				{
					this.Invoke(new SetViewDelegate(SetStopView));
					this.Invoke(new EnableFuncDelegate(EnableFunctionality),false);
				}
				else
				{
					Invoker.Instance.MainInvoke(new SetViewDelegate(SetStopView));
					Invoker.Instance.MainInvoke(new EnableFuncDelegate(EnableFunctionality),false);
				}

			}
			catch (Exception){}
		}

		/// <summary>
		/// The stop view plus enabling all four buttons also restores Stop and Pause after a step
		/// view.
		/// </summary>
		private void Connection_OnConnected()
		{	
			try
			{
				//En un control DN no podemos hacer Invoke, para ello el ojeto me host debe
				//existir, luego yo personalmente no puedo forzar que exista hasta que reciba un
				//invoke o otro control ligado hijo o nieto. Por tanto esta comprobación
				//no hay excapatoria sin el Try
				if (this.IsHandleCreated)
				{
					this.Invoke(new SetViewDelegate(SetStopView));
					this.Invoke(new EnableFuncDelegate(EnableFunctionality),true);
				}
				else
				{
					Invoker.Instance.MainInvoke(new SetViewDelegate(SetStopView));
					Invoker.Instance.MainInvoke(new EnableFuncDelegate(EnableFunctionality),true);
				}

			}
			catch (Exception){}
		}
		
		#endregion

		#region Propiedades
		public IVarManager VarManager
		{
			set
			{
				// Assigning runs PostInit at once, which subscribes the sample handlers and syncs
				// the view. The Disposed handler later unsubscribes from whatever manager is set
				// at that moment.
				varManager = value;
				PostInit();
			}
		}
		public ICommissioningPlugin Plugin
		{
			set
			{
				// Stored first because InitIcons reads plugin.Images. The buttons start enabled
				// only if the connection is already up.
				plugin = value;
				this.InitIcons();
				plugin.Connection.OnConnected+=new Connection.OnConnectedDelegate(Connection_OnConnected);
				plugin.Connection.OnDisconnected+=new Connection.OnDisconnectedDelegate(Connection_OnDisconnected);
				plugin.Connection.OnErrorConnecting+=new Connection.OnErrorConnectingDelegate(Connection_OnErrorConnecting);
				EnableFunctionality(plugin.Connection.IsConnected());
		
			}
		}
		public bool ColoredBar
		{
			get{return coloredBar;}
			set
			{
				this.coloredBar = value;
				// Starts or stops the bar immediately, whatever the watch status; the run and stop
				// views consult the flag afterwards.
				if (value) this.runBar.Start();
				else this.runBar.Stop();
			}
		}
		public bool ColoredBarVisible
		{
			get
			{
				// Visibility is independent of animation; runBar starts hidden.
				return this.runBar.Visible;
			}
			set
			{
				this.runBar.Visible = value;
			}
		}
		public int SelectedOption
		{
			get
			{
				return this.selectedOption;
			}
			set
			{
				// Only stored here. It reaches the combo at Load, and user selections overwrite it
				// after that.
				this.selectedOption = value;
			}
		}
		#endregion
		#region Métodos virtuales
		protected virtual void InitIcons()
		{
			// Each image is scaled to a 16x16 thumbnail. Virtual so that subclasses can supply
			// other images.
			int size = 16;
			chkRun.Image=plugin.Images[ImageStore.ImageListEnum.WatchedRun].GetThumbnailImage(size,size,null,System.IntPtr.Zero);
			chkPause.Image=plugin.Images[ImageStore.ImageListEnum.WatchedPause].GetThumbnailImage(size,size,null,System.IntPtr.Zero);
			chkStop.Image=plugin.Images[ImageStore.ImageListEnum.WatchedStop].GetThumbnailImage(size,size,null,System.IntPtr.Zero);
			chkStep.Image=plugin.Images[ImageStore.ImageListEnum.WatchedStep].GetThumbnailImage(size,size,null,System.IntPtr.Zero);
			picReading.ImageDelayed=plugin.Images[ImageStore.ImageListEnum.Tick].GetThumbnailImage(size,size,null,System.IntPtr.Zero);
			picEvent.ImageDelayed=plugin.Images[ImageStore.ImageListEnum.TickAlt].GetThumbnailImage(size,size,null,System.IntPtr.Zero);
			picDelay.ImageDelayed=plugin.Images[ImageStore.ImageListEnum.Delete].GetThumbnailImage(size,size,null,System.IntPtr.Zero);

		}
		/// <summary>
		/// Called by PostInit and paired with DeregisterReceivingEvent, which the Disposed handler
		/// calls; overrides should keep that pairing.
		/// </summary>
		protected virtual void RegisterReceivingEvent()
		{
			Util.LogIt(Util.LogLevel.RoutineDetails, "VarRunControl.RegisterReceivingEvent");
			this.varManager.OnNewSampleArrived+=new CommissioningCommon.OnNewSampleArrivedDelegate(VarManager_OnNewSampleArrived);
		}
		protected virtual void DeregisterReceivingEvent()
		{
			Util.LogIt(Util.LogLevel.RoutineDetails, "VarRunControl.DeregisterReceivingEvent");
			this.varManager.OnNewSampleArrived-=new CommissioningCommon.OnNewSampleArrivedDelegate(VarManager_OnNewSampleArrived);
		}
		#endregion
		#region Métodos de manejo ante secuencialidad en los parámetros
		/// <summary>
		/// Runs the operation on the UI thread and returns its result. Invoke is synchronous and
		/// returns the delegate's bool boxed as an object. A forced Step still shows the warning
		/// while stepAdvice is set.
		/// </summary>
		public bool ForceRun()
		{	
			if (this.IsHandleCreated)
				return (bool)this.Invoke(new OpDelegate(Run));
			else
				return (bool)Invoker.Instance.MainInvoke(new OpDelegate(Run));
		}
		public bool ForcePause()
		{
			if (this.IsHandleCreated)
				return (bool)this.Invoke(new OpDelegate(Pause));
			else
				return (bool)Invoker.Instance.MainInvoke(new OpDelegate(Pause));		
		}
		public bool ForceStop()
		{
			if (this.IsHandleCreated)
				return (bool)this.Invoke(new OpDelegate(Stop));
			else
				return (bool)Invoker.Instance.MainInvoke(new OpDelegate(Stop));		
		}
		public bool ForceStep()
		{
			if (this.IsHandleCreated)
				return (bool)this.Invoke(new OpDelegate(Step));
			else
				return (bool)Invoker.Instance.MainInvoke(new OpDelegate(Step));		
		}
		/// <summary>
		/// Matches Run, Pause, Stop and Step so that the Force methods can marshal them.
		/// </summary>
		private delegate bool OpDelegate();
		private delegate void SetViewDelegate();
		#endregion
		#region Helpers
		/// <summary>
		/// Step turns on only when both flags allow it, e.g. Enable(true) after EnableStep(false)
		/// leaves Step disabled.
		/// </summary>
		public virtual void Enable(bool enable)
		{
			 this.chkRun.Enabled = enable;
			this.chkStep.Enabled = enable && this.stepIsEnabled;
			this.chkStop.Enabled = enable;
			this.chkPause.Enabled = enable;
			this.lblSamplePeriod.Enabled = enable;
			this.cbxSamplePeriod.Enabled = enable;
		}
		/// <summary>
		/// Sets Step directly from its argument alone, ignoring the last value passed to Enable.
		/// </summary>
		public void EnableStep(bool enable)
		{
			 this.stepIsEnabled = enable;
			this.chkStep.Enabled = this.stepIsEnabled;
		}
		#endregion
	}
}
