using System.Collections.Generic;

using System.Windows.Forms;
using System.Xml.Serialization;

namespace CommissioningCommon
{
    /// <summary>
    /// Represents a category of variables
    /// </summary>
    public class Category
    {
        private string name;
        private bool hide;
        private bool erasable;
        private Origin origin;
        private List<string> variables;
        private string translationKey;

        /// <summary>
        /// Constructor
        /// </summary>
        public Category()
        {
            Erasable = false;
        }

        /// <summary>
        /// Sets/Gets the unique name of the category
        /// </summary>
        public string Name
        {
            set{ name = value;}
            get { return name; }
        }

        /// <summary>
        /// Sets/Gets a value that indicates whether the card should be hidden
        /// </summary>
        public bool Hide
        {
            set { hide = value;}
            get { return hide; }
        }

        /// <summary>
        /// Sets/Gets a value that indicates if the category is erasable (user-defined)
        /// </summary>
        public bool Erasable
        {
            set { erasable = value; }
            get { return erasable;}            
        }

        /// <summary>
        /// Sets/Gets the origin of the category
        /// </summary>
        public Origin  Origin
        {
            set { origin = value; }
            get { return origin;}
        }

        /// <summary>
        /// Sets/Gets the list of variables in the list
        /// </summary>
        public List<string> Variables
        {
            set { variables = value;}
            get { return variables;}
        }
        
        /// <summary>
        /// Translation Key
        /// </summary>
        public string TranslationKey
        {
            set { translationKey = value; }
            get { return translationKey; }
        }

    }
}
