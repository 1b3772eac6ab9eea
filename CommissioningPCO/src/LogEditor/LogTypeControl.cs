/*
 * Lets the user pick a 1 MB or 2 MB log size with two radio buttons and reports the choice to
 * subscribers as 1 or 2. Callers push the device's current size in through ShowLogType and the
 * used-memory percentage through ShowMemory. Translated captions are applied when the control
 * loads.
 */
using System;
using System.Windows.Forms;

namespace CommissioningPCO.LogEditor
{
    public partial class LogTypeControl : UserControl
    {
        public delegate void OnChangeLogTypeDelegate(ushort dim);
        private OnChangeLogTypeDelegate m_onChangedLogTypeDelegate;

        protected LogManager logManager;
        /// <summary>
        /// Subscribers are stored in m_onChangedLogTypeDelegate, which the CheckedChanged handlers
        /// invoke.
        /// </summary>
        public event OnChangeLogTypeDelegate OnChangedLogType
        {
            add { m_onChangedLogTypeDelegate += value; }
            remove { m_onChangedLogTypeDelegate -= value; }

        }


        
        public LogTypeControl()
        {
            InitializeComponent();
            rbn_1MB.Checked = true;
            rbn_2MB.Checked = false;
            //memoria Occupata
            if(logManager != null)
            {
                prbMemory.Value = logManager.OccFlash;
                lblMemory.Text = logManager.OccFlash.ToString() + '%';
            }


        }

        /// <summary>
        /// Any value other than 1 or 2 leaves the selection unchanged. Setting Checked raises
        /// CheckedChanged, so subscribers are also notified of a size pushed in here.
        /// </summary>
        public void ShowLogType(ushort flash_size)
        {
                
            if (flash_size == (ushort)1)
            {
                rbn_1MB.Checked = true;
                rbn_2MB.Checked = false;
            }
            else
            {
                if (flash_size == (ushort)2)
                {
                    rbn_1MB.Checked = false;
                    rbn_2MB.Checked = true;
                }
            }

        }

        /// <summary>
        /// totalMem must lie within the bar's Minimum..Maximum range, 0..100 by default, or setting
        /// Value throws. For example, 75 shows a three-quarter bar and "75%".
        /// </summary>
        public void ShowMemory(int totalMem)
        {
            prbMemory.Value = totalMem;
            lblValue.Text = totalMem.ToString() + '%';
        }

        public LogManager LogManager
        {
            set { logManager = value; }
        }

        public bool Rbn_1MB_Checked
        {
            set {rbn_1MB.Checked = value; }
            get { return rbn_1MB.Checked; }
        }
        public bool Rbn_2MB_Checked
        {
            set { rbn_2MB.Checked = value; }
            get { return rbn_2MB.Checked; }
        }

        /// <summary>
        /// Switching from 1 MB to 2 MB fires this handler for the button being cleared as well. The
        /// Checked test makes only the newly checked button raise the event, so one change gives
        /// one notification.
        /// </summary>
        private void rbn_1MB_CheckedChanged(object sender, EventArgs e)
        {
            if (m_onChangedLogTypeDelegate != null)
            {
                if (rbn_1MB.Checked)
                {
                    m_onChangedLogTypeDelegate(1);
                }
                
            }
        }

        private void rbn_2MB_CheckedChanged(object sender, EventArgs e)
        {
            if (m_onChangedLogTypeDelegate != null)
            {
                if (rbn_2MB.Checked)
                {
                    m_onChangedLogTypeDelegate(2);
                }
            }
        }

        private void InitLang()
        {
            
            grbLogDimension.Text = T.Get("%COMMON.LOG_DIMENSION%", "Log Dimension");
            lblMemory.Text = T.Get("%COMMON.LOG_MEMORY%", "Occupied Memory") ;
        }

        private void LogTypeControl_Load(object sender, EventArgs e)
        {
            InitLang();
        }



        
    }
}
