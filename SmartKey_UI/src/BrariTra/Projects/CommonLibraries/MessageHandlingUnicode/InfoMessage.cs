/*
 * Builds a message from an XML config file, using the mnemonic as the section that holds its Code
 * and Description entries. The description is then rewritten in a fixed order: named {constant}
 * placeholders are filled from the Ini_Constants section, escape sequences become real characters,
 * and numbered {0}, {1} placeholders take the caller's arguments. The results are exposed through
 * read-only properties.
 */
using System;
using BrariTra.Projects.CommonLibraries.Files.XMLConfigFile;

namespace BrariTra.Projects.CommonLibraries.MessageHandlingUnicode
{
    public class InfoMessage : IInfoMessage
    {

        private string m_MnemonicName;
        private string m_Code;
        private string m_Description;
        private string m_FileName;
        private string[] m_Arguments = null;

        public InfoMessage(string FileName, string MnemonicName, string[] args)
        {
            try
            {
                //Save the args and other details.

                m_FileName = FileName;
                m_MnemonicName = MnemonicName;
                m_Arguments = args;

                //Read the ini file based on the given mnemonic name and extract code and description fields.

                XMLConfigFile oXMLConfigFile = new BrariTra.Projects.CommonLibraries.Files.XMLConfigFile.XMLConfigFile(FileName);

                oXMLConfigFile.ReadEntry(MnemonicName, "Code", ref m_Code);
                oXMLConfigFile.ReadEntry(MnemonicName, "Description", ref m_Description);

                //Replace all the Ini Constants within { } by values of Constants.
                ResolveINIConstants(oXMLConfigFile, ref m_Description);

                if (args != null)
                {
                    // Arguments go in last, so constant lookup and escape handling never touch
                    // argument text; a placeholder such as {0} is also looked up as a constant
                    // first and reaches this step only if it was not replaced there.
                    ResolveArguments(args);
                }
            }
            catch
            {
                throw;
            }

        }

        public InfoMessage(string FileName, string MnemonicName)
            : this(FileName, MnemonicName, null)
        {
        }

        private void ResolveArguments(string[] args)
        {
            //Loop through all the arguments and replace corresponding {index} within description by given arg value.
            int index = 0;
            foreach (string Arg in args)
            {
                // Replace swaps every occurrence, so {0} used twice gets the first argument both
                // times. Example: "Disk {DRIVE} full: {0}" with DRIVE set to "C:" and args ["90%"]
                // becomes "Disk C: full: 90%".
                m_Description = m_Description.Replace("{" + index.ToString() + "}", Arg);
                index++;
            }
        }

        private void ResolveINIConstants(XMLConfigFile xmlcf, ref string DescriptionString)
        {
            int start_pos = 0;
            int pos1, pos2;
            // The scan runs over this unchanged copy while replacements go into DescriptionString,
            // so positions stay valid when a replacement changes the text length.
            string str = DescriptionString;
            string constant_name, constant_value=default(string);

            while ((pos1 = str.IndexOf("{", start_pos)) != -1)
            {

                if ((pos2 = str.IndexOf("}", pos1)) == -1)
                {
                    // A "{" with no later "}" ends the scan and leaves the rest of the text as it
                    // is.
                    break;
                }

                if (pos2 - pos1 > 1)
                {
                    constant_name = str.Substring(pos1 + 1, pos2 - pos1 - 1);
                    //read constant value from INI file
                    xmlcf.ReadEntry(INI_CONSTANTS_SECTION, constant_name, ref constant_value);
                    if (constant_value.Length > 0)
                    {
                        DescriptionString = DescriptionString.Replace("{" + constant_name + "}", constant_value);
                    }
                }

                // Empty braces "{}" are skipped, and the next search starts at the closing brace.
                start_pos = pos2;
            }
            ResolveEscapeCodes(ref DescriptionString);
        }

        private void ResolveEscapeCodes(ref string str)
        {
            // Turns backslash-n, backslash-r and backslash-quote in the file text into a newline,
            // a carriage return and a quote.
            str = str.Replace("\\n", "\n");
            str = str.Replace("\\r", "\r");
            str = str.Replace("\\\"", "\"");
        }


        //SECTION READ FROM INI FILE -> Ini_Constants
        private static string INI_CONSTANTS_SECTION = "Ini_Constants";


        public string MNEMONICNAME
        { get { return m_MnemonicName; } }

        public string CODE
        { get { return m_Code; } }

        public string DESCRIPTION
        { get { return m_Description; } }

        public string FILENAME
        { get { return m_FileName; } }

        public string[] ARGUMENTS
        { get { return m_Arguments; } }
       


    }
}
