/*
 * Data classes for supervisor settings: SupervisorPort pairs an integer id with a string-keyed
 * dictionary of SVVariable entries, and Evaluation groups Parameter name and value strings under
 * its own name. Both collections are created in the constructors, so they are non-null until a
 * setter replaces them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using File2CFHelper.LowLevel.File2CF;

namespace File2CFHelper.HighLevel.CF
{
    /// <summary>
    /// Browsable(true) is the System.ComponentModel attribute that lets property grids and
    /// designers show this type.
    /// </summary>
    [Browsable(true)]
    public class SupervisorPort
    {
        private Int32 id;
        private Dictionary<string, SVVariable> variables;

        public SupervisorPort(Int32 id)
        {
            this.id = id;
            this.variables = new Dictionary<string, SVVariable>();
        }

        #region SP Properties

        /// <summary>
        /// Dictionary of Variables
        /// </summary>
        public Dictionary<string, SVVariable> Variables
        {
            get { return variables; }
            set { variables = value; }
        }

        /// <summary>
        /// Integer Id
        /// </summary>
        public Int32 ID
        {
            get { return id; }
            set { id = value; }
        }
        #endregion SP Properties
    }

    public class Parameter
    {
        private string name = "";
        private string value = "";

        public Parameter()
        {
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Value
        {
            get { return this.value; }
            // The field named value is hidden by the setter's implicit value parameter, so this.
            // is needed to reach the field.
            set { this.value = value; }
        }
    }

    public class Evaluation
    {
        /// <summary>
        /// Dictionary keys are not tied to each Parameter's Name; keeping them in step is left to
        /// callers.
        /// </summary>
        private Dictionary< string, Parameter > parameters;
        private string name = "";

        public Evaluation()
        {
            this.parameters = new Dictionary<string, Parameter>();
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public Dictionary< string, Parameter > Parameters
        {
            get { return parameters; }
            set { parameters = value; }
        }
    }
}
