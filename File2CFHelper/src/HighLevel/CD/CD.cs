using System.Collections.Generic;
using File2CFHelper.LowLevel.File2CD;

namespace File2CFHelper.HighLevel.CD
{
    /// <summary>
    /// Variable class
    /// </summary>
    
    public class Variable
    {
        #region Attributes
        private string varName="";
        private int accessLevel;
        private string note="";
        #endregion Attributes

        #region Constructors
        /// <summary>
        /// Creates new variable with given name
        /// </summary>
        /// <param name="name">Name of the new variable</param>
        public Variable(string name)
        {
            this.varName = name;
        }
        #endregion Constructors

        /// <summary>
        /// Variable's name
        /// </summary>
        public string VarName
        {
            get { return varName; }
            set { varName = value; }
        }


        /// <summary>
        /// Variable's access level
        /// </summary>
        public int AccessLevel
        {
            get { return accessLevel; }
            set { accessLevel = value; }
        }

        /// <summary>
        /// Variable's note
        /// </summary>
        public string Note
        {
            get { return note; }
            set { note = value; }
        }
    }

    /// <summary>
    /// Category class
    /// </summary>
    public class Category
    {
        #region Attributes
        private string name = "";
        private Dictionary<string, string> variables;
        private bool hide;
        #endregion Attributes

        #region Constructors
        /// <summary>
        /// Creates new category with specific name
        /// </summary>
        /// <param name="name">Name of the new category</param>
        public Category(string name)
        {
            this.name = name;
            this.variables = new Dictionary<string, string>();
        }

        #endregion Constructors

        /// <summary>
        /// Name of category
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public Dictionary<string, string> Variables
        {
            get { return variables; }
            set { variables = value; }
        }

        public bool Hide
        {
            get { return hide; }
            set { hide = value; }
        }
    }
}
