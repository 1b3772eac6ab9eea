/*
 * Holds supervisor-level data: a hardware identifier, an OEM identifier, a software version string
 * that starts empty, and a string-keyed dictionary of SV variables that the constructor creates
 * empty. Browsable(true) marks the type as visible to designers and property grids that honour
 * that attribute.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace File2CFHelper.HighLevel.CF
{
    [Browsable(true)]
    public class Supervisor
    {
        #region Variables
    
        private int hardwareID;
        private int oemID;
        private string softwareVersion = "";
        private Dictionary<string, SVVariable> variables;

        #endregion

        #region Constructors

        public Supervisor()
        {
            variables = new Dictionary<string, SVVariable>();
        }

        #endregion

        #region Properties

        public int HardwareID
        {
            get { return hardwareID; }
            set { hardwareID = value; }
        }

        public int OemID
        {
            get { return oemID; }
            set { oemID = value; }
        }

        public string SoftwareVersion
        {
            get { return softwareVersion; }
            set { softwareVersion = value; }
        }

        public Dictionary<string, SVVariable> Variables
        {
            get { return variables; }
            // The setter swaps in a whole new map, so a reference to the old dictionary held
            // elsewhere stops reflecting this object.
            set { variables = value; }
        }

        #endregion
    } 
}
