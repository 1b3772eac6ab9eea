/*
 * Loads and saves File2CF objects as XML with XmlSerializer, and offers static lookups over the
 * rules in VARIABLE_RULES.RULES matched by NAME. While reading, unknown nodes, attributes,
 * elements and unreferenced objects are only printed to the console. On a read failure the
 * caller's reference is set to null and the exception is rethrown; otherwise Filled is set on the
 * loaded object. The lookup helpers check every rule, so when names repeat the later rules
 * override or add to the results of earlier ones.
 */
using System;
using System.Xml.Serialization;

namespace File2CFHelper.LowLevel.File2CF
{
	public class Serialize_2cf
    {
        /// <summary>
        /// Byte codes grouped by prefix: variable type, read/write mode, access level, sign and
        /// persistence; the methods below do not refer to them.
        /// </summary>
        public const byte VAR_TYPE_ANALOG = 0;
        public const byte VAR_TYPE_INTEGER = 1;
        public const byte VAR_TYPE_DIGITAL = 2;

        public const byte VAR_READ_ONLY = 0;
        public const byte VAR_READ_WRITE = 1;

        public const byte VAR_ACCESS_RESERVED = 0;
        public const byte VAR_ACCESS_OEM = 1;
        public const byte VAR_ACCESS_SERVICE = 2;
        public const byte VAR_ACCESS_USER = 3;

        public const byte VAR_UNSIGNED = 0;
        public const byte VAR_SIGNED = 1;

        public const byte VAR_VOLATILE = 0;
        public const byte VAR_PERMANENTE = 1;

    public Serialize_2cf ()
		{

		}

    // Read a serialized object from a file
    public void ReadFile(string filename, ref File2CF object_file)
    {
        XmlSerializer ser = new XmlSerializer(typeof(File2CF));
        // These handlers only log, so unexpected XML content is skipped rather than stopping
        // deserialization.
        ser.UnknownNode += new XmlNodeEventHandler(serializer_UnknownNode);
        ser.UnknownAttribute += new XmlAttributeEventHandler(serializer_UnknownAttribute);
        ser.UnknownElement += new XmlElementEventHandler(serializer_UnknownElement);
        ser.UnreferencedObject += new UnreferencedObjectEventHandler(serializer_UnreferencedObject);
        // FileMode.Open throws if the file is missing, before the try block, so object_file is
        // left unchanged in that case.
        System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
        try
        {
            object_file = (File2CF)ser.Deserialize(fs);
        }
        catch (System.Exception e)
        {
            object_file = null;
            throw;
        }
        finally
        {
            fs.Close();
        }
        // Reached only after Deserialize returned without an exception.
        object_file.Filled = true;
    }

    // Write a serialized object to a file
    public void WriteFile(string filename, File2CF object_file)
    {
        // StreamWriter creates the file or overwrites an existing one.
        System.IO.TextWriter tw = new System.IO.StreamWriter(filename);
        try
        {
            XmlSerializer ser = new XmlSerializer(typeof(File2CF));
            ser.Serialize(tw, object_file);
        }
        catch (System.Exception e)
        {
            object_file = null;
            throw;

        }
        finally
        {
            tw.Close();
        }
    }

    protected void serializer_UnknownNode
    (object sender, XmlNodeEventArgs e)
    {
        Console.WriteLine("Unknown Node:" + e.Name + "\t" + e.Text);
    }

    protected void serializer_UnknownAttribute
    (object sender, XmlAttributeEventArgs e)
    {
        System.Xml.XmlAttribute attr = e.Attr;

        Console.WriteLine("Unknown attribute " + attr.Name + "='" + attr.Value + "'");
    }

    private void serializer_UnknownElement
(object sender, XmlElementEventArgs e)
    {
        System.Xml.XmlElement el = e.Element;

        Console.WriteLine("Unknown element " + el.Name + "='" + el.Value + "'");
    }

    private void serializer_UnreferencedObject
    (object sender, UnreferencedObjectEventArgs e)
    {
        Console.WriteLine("Unreferenced Object ID:" + e.UnreferencedId + " Obj:"
            + e.UnreferencedObject.ToString());
    }

    #region EXTENDED_FUNCTIONS

    /// <summary>
    /// When several rules share the name, the last one's RETURN_TYPE wins; with no match,
    /// return_type keeps the value the caller passed in.
    /// </summary>
    public static void get_return_type(File2CF object_file, string function_name, ref string return_type)
    {
        RULE[] rules;

        rules = object_file.VARIABLE_RULES.RULES;
        for (int i=0; i < rules.Length; i++)
        {
            if (rules[i].NAME == function_name)
            {
                return_type = rules[i].RETURN_TYPE.ToString();
            }
        }

    }

    /// <summary>
    /// Takes the CODE of the last rule named rule_name and cuts out the identifier before the first
    /// "(": for "int foo(int a)" the text before "(" is "int foo", and what follows its last space
    /// is "foo". A non-empty CODE needs a "(" for the Substring call to succeed.
    /// </summary>
    public static void get_functionName(File2CF object_file, string rule_name, ref string function_name)
    {
        RULE[] rules;
        string code = "";

        rules = object_file.VARIABLE_RULES.RULES;
        for (int i = 0; i < rules.Length; i++)
        {
            if (rules[i].NAME == rule_name)
            {
                code = rules[i].CODE.ToString();
            }
        }

        if (code.Length > 0)
        {
            code = code.Substring(0, code.IndexOf("("));
            function_name = code.Substring(code.LastIndexOf(" ")+1);
        }else{
            // Covers both no matching rule and a matching rule whose CODE is empty.
            function_name = "";
        }
    }

    /// <summary>
    /// Equivalent to summing RULE_PARAMS.Length over every rule with the name, so duplicates add
    /// up: rules with 2 and 3 parameters give 5; no match gives 0.
    /// </summary>
    public static short get_num_params(File2CF object_file, string function_name)
    {
        short num_params = 0;
        RULE[] rules;
        
        rules = object_file.VARIABLE_RULES.RULES;
        for (int i=0; i < rules.Length; i++)
        {
            if (rules[i].NAME == function_name)
            {
                for (int p=0; p < rules[i].RULE_PARAMS.Length; p++)
                {
                    num_params++;
                }
            }
        }

        return num_params;
    }

    /// <summary>
    /// Writes into param_type by position, so the caller must size it to at least the parameter
    /// count, for example from get_num_params; with repeated names, later rules overwrite earlier
    /// entries.
    /// </summary>
    public static void get_params_type(File2CF object_file, string function_name, ref string[] param_type)
    {
        RULE[] rules;

        rules = object_file.VARIABLE_RULES.RULES;
        for (int i = 0; i < rules.Length; i++)
        {
            if (rules[i].NAME == function_name)
            {
                for (int p = 0; p < rules[i].RULE_PARAMS.Length; p++)
                {
                    param_type[p] = rules[i].RULE_PARAMS[p].TYPE;
                }
            }
        }
    }


#endregion

    }
}
