/*
 * Maps an XML document with root element Header onto plain public-field classes through
 * XmlSerializer, and reads or writes it in one call. The header holds a file name and version as
 * attributes, plus seven nullable lists: access levels, categories, variables, watch groups,
 * setups, conditions and custom entries. Categories and watch groups nest their own variable
 * lists. file2CDIO builds a new serializer for File2CD on each call. ReadFile replaces the
 * caller's object with a freshly deserialized one and marks it Filled, while WriteFile writes the
 * given object over the named file.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace File2CFHelper.LowLevel.File2CD
{
    [XmlRootAttribute("Header", IsNullable = false)]
    public class File2CD
    {
        [XmlAttributeAttribute("FILENAME2CF")]
        public string FILENAME2CF;
        [XmlAttributeAttribute("VERSION2CF")]
        public byte VERSION2CF;

        /// <summary>
        /// With IsNullable set, a null array is still written as an AccessLevels element carrying
        /// xsi:nil instead of being left out. Its items are named after their class, e.g.
        /// AccessLevel.
        /// </summary>
        [XmlArrayAttribute("AccessLevels", IsNullable=true)]
        public AccessLevel[] ACCESSLEVELS;

        [XmlArrayAttribute("Categories", IsNullable = true)]
        public Category[] CATEGORIES;

        [XmlArrayAttribute("Variables",IsNullable=true)]
        public Variable[] VARIABLES;

        [XmlArrayAttribute("WatchGroups",IsNullable=true)]
        public WatchGroup[] WATCHGROUPS;

        [XmlArrayAttribute("Setups",IsNullable=true)]
        public Setup[] SETUPS;
        
        [XmlArrayAttribute("Conditions",IsNullable=true)]
        public Condition[] CONDITIONS;

        [XmlArrayAttribute("Customs",IsNullable=true)]
        public Custom[] CUSTOMS;

        /// <summary>
        /// Without XmlIgnore, XmlSerializer also writes this flag as a Filled child element;
        /// ReadFile sets it to true after loading, whatever the file held.
        /// </summary>
        public bool Filled = false;
    }

    public class AccessLevels
    {
        [XmlArrayAttribute("AccessLevels")]
        public AccessLevel[] ACCESSLEVEL;
    }

    public class AccessLevel
    {
        [XmlAttributeAttribute("NAME")]
        public string NAME;
        [XmlAttributeAttribute("PASSWORD")]
        public string PASSWORD;
        /// <summary>
        /// The field LEVEL is stored under the attribute name ACCESSLEVEL.
        /// </summary>
        [XmlAttributeAttribute("ACCESSLEVEL")]
        public int LEVEL;
    }

    public class Category
    {
        [XmlAttributeAttribute("NAME")]
        public string NAME;
        [XmlAttributeAttribute("HIDE")]
        public bool HIDE;
        [XmlArrayAttribute("Variables", IsNullable = true )]
        public Variable[] VARIABLES;
    }

    public class Variable
    {
        [XmlAttributeAttribute("NAME")]
        public string NAME;
        [XmlAttributeAttribute("WATCH")]
        public int WATCH;
        [XmlAttributeAttribute("LOG")]
        public int LOG;
        [XmlAttributeAttribute("GRAPH")]
        public int GRAPH;
        [XmlAttributeAttribute("ACCESSLEVEL")]
        public int ACCESSLEVEL;  
        [XmlAttributeAttribute("EVENT")]
        public int EVENT;
        [XmlAttributeAttribute("NOTE")]
        public string NOTE;
    }

    public class WatchGroup
    {
        [XmlAttributeAttribute("NAME")]
        public string NAME;
        [XmlArrayAttribute("Variables", IsNullable = true)]
        public Variable[] VARIABLES;
    }

    public class Setup
    {
        [XmlAttributeAttribute("NAME")]
        public string NAME;

        [XmlArrayAttribute("Variables", IsNullable = true)]
        [XmlArrayItem("Variable")]
        public SetupVariable[] VARIABLES;        
    }

    public class Condition
    {
        [XmlAttributeAttribute("NAME")]
        public string NAME;
        [XmlAttributeAttribute("VAR1")]
        public string VAR1;
        [XmlAttributeAttribute("OP")]
        public int OP;
        [XmlAttributeAttribute("VAR2A")]
        public string VAR2A;
        [XmlAttributeAttribute("VAR2B")]
        public string VAR2B;
        [XmlAttributeAttribute("CONST_A")]
        public double CONST_A;
        [XmlAttributeAttribute("CONST_B")]
        public double CONST_B;
    }

    public class SetupVariable
    {
        [XmlAttributeAttribute("NAME")]
        public string NAME;
        [XmlAttributeAttribute("VALUE")]
        public double VALUE;        
        [XmlAttributeAttribute("VISIBILITY")]
        public int VISIBILITY;
    }
    
    public class Custom
    {
        [XmlAttributeAttribute("APP")]
        public string APP;
        [XmlAttributeAttribute("NAME")]
        public string NAME;
        [XmlAttributeAttribute("VALUE")]
        public string VALUE;
    }

    static public class file2CDIO
    {
        static public void WriteFile(string filename, File2CD object_file)
        {
            TextWriter tw = new StreamWriter(filename);
           
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(File2CD));
                serializer.Serialize(tw, object_file);
            }
            catch (Exception ex)
            {
                object_file = null;
                // Rethrows the serializer error unchanged; the finally block still closes the
                // writer, so anything already flushed stays in the file.
                throw;
            }
            finally
            {
                tw.Close();
            }
        }

        static public void ReadFile(string filename, ref File2CD object_file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(File2CD));
            // Opens read-only and lets other readers share the file; a missing file throws
            // FileNotFoundException before any state changes.
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
            try
            {
                // Malformed XML or a root other than Header throws InvalidOperationException here,
                // leaving the caller's reference untouched and Filled unset.
                object_file = (File2CD)serializer.Deserialize(fs);
            }
            finally
            {
                fs.Close();
            }
            // Reached only after a successful read, so Filled true marks an object that came from
            // a file.
            object_file.Filled = true;
        }
    }
}
