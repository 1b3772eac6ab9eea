/*
 * Defines the XML shape of a FILE_LEF document for XmlSerializer. It has a header with a schema
 * version and a log description holding a size and an array of logs. Each log carries its
 * variables, events and sampling frequency. fileLEFIO writes such an object tree to a file and
 * reads one back with the same serializer type.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace File2CFHelper.LowLevel.FileLEF
{
    [XmlRoot("FILE_LEF", IsNullable = false)]
    public class FileLEF
    {
        [XmlElement]
        public Header HEADER;
        [XmlElement]
        public Log_Description LOG_DESCRIPTION;
    }

	public class Header
	{
        [XmlAttribute]
		public string  SCHEMA_VERSION;
	}

	public class Log_Description
	{
        [XmlAttribute]
        public string LOG_SIZE;
                
        /// <summary>
        /// XmlArray wraps the entries in a LOGS element, and each item is written as an element
        /// named after its type, LOG.
        /// </summary>
        [XmlArray("LOGS")]
   		public LOG[] LOGS;
    }

    public class LOG
    {
        [XmlAttribute]
        public string LOG_NAME;
        [XmlAttribute]
        public string LOG_TYPE;
        /// <summary>
        /// The ushort fields accept only 0 to 65535, so a negative or larger number in the file
        /// makes deserialization throw.
        /// </summary>
        [XmlAttribute]
        public ushort NUM_GUARANTEED_RECORD;
        [XmlAttribute]
        public int STORED_MEMORY;
        [XmlArray("VARIABLES")]
        public VARIABLE[] VARIABLES;
        [XmlArray("EVENTS")]
        public EVENT[] EVENTS;
        [XmlElement]
        public FREQ FREQUENCY;
    }

	public class VARIABLE
	{
        [XmlAttribute]
		public string  VAR_NAME;
        [XmlAttribute]
		public ushort  VAR_CODE;
	}

	public class EVENT
	{
        [XmlAttribute]
		public string  EVENT_NAME;
        [XmlAttribute]
        public ushort EVENT_CODE;
	}

	public class FREQ
	{
        [XmlAttribute]
        public int SAMPLE_TIME;
        [XmlAttribute]
        public int TOTAL_TIME;
        [XmlAttribute]
		public string  STOP_EVENT_NAME;
	}

    public static class fileLEFIO
    {
        public static void WriteFile(string filename,FileLEF object_file)
        {
            try
            {
                XmlSerializer s = new XmlSerializer(typeof(FileLEF));
                // StreamWriter creates or overwrites the file. The using block disposes it even if
                // Serialize throws, and the catch only rethrows.
                using (TextWriter w = new StreamWriter(filename))
                {
                    s.Serialize(w, object_file);
                    w.Close();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The ref parameter lets this method replace the caller's object, but only after
        /// Deserialize has succeeded.
        /// </summary>
        public static void ReadFile(string filename,ref FileLEF object_file)
        {
            try
            {
                XmlSerializer s = new XmlSerializer(typeof(FileLEF));
                using (FileStream fr = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    object_file = (FileLEF)s.Deserialize(fr);
                    fr.Close();
                }
            }
            catch (Exception)
            {
                // Any failure, such as a missing file or malformed XML, returns without error and
                // leaves object_file holding whatever it held before.
                return;
            }
        }
    }
}
