/*
 * Sets the About window's title and its three labels once, during construction, replacing the
 * designer's placeholder texts; the caller supplies only the program version.
 */
using System;
using System.Windows.Forms;

namespace CommissioningPCO
{
    public partial class AboutForm : Form
    {
        public AboutForm( string version )
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the labels it writes to are created
            // there.
            InitLanguage( version );
        }
        
        private void InitLanguage(string version)
        {
            // objects texts
            this.Text = T.Get("%PLUGIN.ABOUT%", "About");
            lblProgramVersion.Text = T.Get("%PLUGIN.PROGRAMVERSION%", "PRIBERO pCOManager Version {0}", version);
            // Unlike the program version, this value is read from ConfigStore rather than passed
            // in.
            lblDllVersion.Text = T.Get("%PLUGIN.DLLVERSION%", "PRIBERO pCOLoad dll Version {0}", LogicPCO.Config.ConfigStore.DLLVer);
            lblRigthsReserved.Text = T.Get("%PLUGIN.RIGHTSRESERVED%", "Copyright (c) 2006 PRIBERO SpA. All rights reserved.");
        }         
    }
}
