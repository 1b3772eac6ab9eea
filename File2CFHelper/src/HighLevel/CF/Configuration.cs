/*
 * Represents a named configuration that holds categories in a string-keyed dictionary, plus a size
 * value that starts at 256. The constructor sets the name and creates an empty category map.
 */
using System.Collections.Generic;

namespace File2CFHelper.HighLevel.CF
{
    public class Configuration
    {
        /// <summary>
        /// The size stays 256 unless Size is set, and nothing here ties it to the number of
        /// categories.
        /// </summary>
        private int size = 256;
        private string name;
        /// <summary>
        /// Dictionary.Add throws on a duplicate key while the indexer overwrites, so callers adding
        /// categories choose between those behaviours.
        /// </summary>
        private Dictionary<string, Category> categories;

        public Configuration(string name)
        {
            this.name = name;
            categories = new Dictionary<string, Category>();
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public Dictionary<string, Category> Categories
        {
            get
            {
                return categories;
            }
            set
            {
                categories = value;
            }
        }

        public int Size
        {
            get
            {
                return size;
            }
            set
            {
                size = value;
            }
        }
    }
}
