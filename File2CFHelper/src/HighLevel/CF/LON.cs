/*
 * Holds the settings of one LON section as mutable properties, with fixed defaults for Neuron type
 * and system image, empty strings for the text fields, and a string-keyed dictionary of
 * LonVariable entries. Every property is a direct get and set on its field with no validation, so
 * any value, including null, is stored as given.
 */
using System;
using System.Collections.Generic;

namespace File2CFHelper.HighLevel.CF
{
    public class LON
    {
        /// <summary>
        /// These two defaults are the only preset values; bootID and flashSignature start at 0
        /// until a caller sets them.
        /// </summary>
        private string neuronType = "3150";
        private string driverType = "";
        private Int32 systemImage = 12;
        private Int32 bootID;
        private Int32 flashSignature;
        private Dictionary<string, LonVariable> variables;
        private string spID = "";
        private string nodeSDString = "";

        public LON()
        {
            // Created here so Variables is non-null from construction, and lookups and adds work
            // without a prior assignment.
            this.variables = new Dictionary<string, LonVariable>();
        }

        #region LON Section Properties
        /// <summary>
        /// Type of Neuron
        /// </summary>
        public string NeuronType
        {
            get { return neuronType; }
            set { neuronType = value; }
        }

        /// <summary>
        /// Driver Type -> (driver_types.xml)
        /// </summary>
        public string DriverType
        {
            get { return driverType; }
            set { driverType = value; }
        }

        /// <summary>
        /// System Image
        /// </summary>
        public Int32 SystemImage
        {
            get { return systemImage; }
            set { systemImage = value; }
        }

        /// <summary>
        /// Boot ID
        /// </summary>
        public Int32 BootID
        {
            get { return bootID; }
            set { bootID = value; }
        }

        /// <summary>
        /// Flash Signature
        /// </summary>
        public Int32 FlashSignature
        {
            get { return flashSignature; }
            set { flashSignature = value; }
        }

        /// <summary>
        /// Subnet & Node ID
        /// </summary>
        public string SpID
        {
            get { return spID; }
            set { spID = value; }
        }

        /// <summary>
        /// Node Self-Documentation String
        /// </summary>
        public string NodeSDString
        {
            get { return nodeSDString; }
            set { nodeSDString = value; }
        }
            #endregion LON Section Properties
        
        #region LON Variables Properties
        /// <summary>
        /// Dictionary of Variables
        /// </summary>
        public Dictionary<string, LonVariable> Variables
        {
            get { return variables; }
            // Replacing the dictionary swaps the reference, so code holding the earlier dictionary
            // keeps editing an object this instance no longer uses.
            set { variables= value; }
        }
        
        

        #endregion LON Variables Properties

    }

}
