/*
 * Converts strings for XML output in one of three ways: forcing names to ASCII, escaping text for
 * plain XML, or writing each character as four hex digits. Each conversion stores its results in
 * its own static dictionary, keyed by the input and shared by all callers. A cache stops taking
 * entries once it is over CACHE_LIMIT, and inputs that are not cached after that point are
 * converted again on every call.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;


namespace ObjectStore.xml
{
    public class XMLTextCompliance
    {
        /// <summary>
        /// A cache accepts a new entry while its Count is at most 10000, so it can end with 10001
        /// entries.
        /// </summary>
        private const int CACHE_LIMIT = 10000;

        private const string QUOTE_FROM = "\"";
        private const string QUOTE_TO = "&quot;";

        private XMLTextCompliance()
        {

        }

        static Dictionary<string, string> cacheStd = new Dictionary<string, string>();
        static Dictionary<string, string> cachePlain = new Dictionary<string, string>();
        static Dictionary<string, string> cacheHex = new Dictionary<string, string>();

        /// <summary>
        /// Metodo che restituisce la stringa passata al metodo interpretata in modo tale che per xmlpath passati attraverso la
        /// notazione .net non ci siano problemi nella conversione da noti xml a nodi .net 
        /// </summary>
        /// <param name="toCheck">stringa da convertire</param>
        /// <returns></returns>
        public static string StandardizeNodeAndAttributesNames(string toCheck)
        {
            if (String.IsNullOrEmpty(toCheck)) return String.Empty;

            string result = toCheck;
            if (!cacheStd.TryGetValue(toCheck, out result))
            {
                //http://www.w3.org/TR/xml/#sec-common-syn
                byte[] bytes = System.Text.Encoding.ASCII.GetBytes(toCheck);
                result = System.Text.Encoding.ASCII.GetString(bytes);

                if (cacheStd.Count <= CACHE_LIMIT) cacheStd.Add(toCheck, result);
            }

            return result;
        }

        /// <summary>
        /// Empties only the plain-text cache. The standardized-name cache and the hex cache keep
        /// their entries.
        /// </summary>
        public static void ClearCache()
        {
            cachePlain.Clear();
        }

        /// <summary>
        /// helper for XML plain parse of text
        /// </summary>
        /// <param name="txt">xml fragment</param>
        /// <returns></returns>
        public static string parse(string txt)
        {
            return parse(txt, false);
        }

        /// <summary>
        /// helper for text parsing source for XML
        /// </summary>
        /// <param name="txt">xml fragment</param>
        /// <returns></returns>
        public static string parse(string txt, bool useHexUtfFormat)
        {
            // Null or empty input returns an empty string and is never cached.
            if (String.IsNullOrEmpty(txt)) return String.Empty;

            string result = txt;
            if (!useHexUtfFormat)
            {
                if (!cachePlain.TryGetValue(txt, out result))
                {
                    StringBuilder builder = new StringBuilder();
                    TextWriter writer = new StringWriter(builder);
                    XmlTextWriter plain = new XmlTextWriter(writer);

                    // WriteString escapes &, < and > as text content but leaves double quotes
                    // alone, and those are replaced next. For example, a & "b" becomes a &amp;
                    // &quot;b&quot;.
                    plain.WriteString(txt);
                    plain.Close();
                    writer.Close();

                    builder.Replace(QUOTE_FROM, QUOTE_TO);

                    result = builder.ToString();

                    if (cachePlain.Count <= CACHE_LIMIT) cachePlain.Add(txt, result);                    
                }
            }
            else
            {
                if (!cacheHex.TryGetValue(txt, out result))
                {
                    result = string.Empty;

                    for (int i = 0; i < txt.Length; i++)
                    {
                        // Characters are joined with no separator, so A followed by é gives
                        // 004100e9.
                        result += ParseHexUtfChar(txt, i);
                    }

                    if (cacheHex.Count <= CACHE_LIMIT) cacheHex.Add(txt, result);
                }
            }

            return result;
        }

        private static string ParseHexUtfChar(string txt, int i)
        {
            char c = txt[i];
            uint d = (uint)c;

            // Lowercase hex, left-padded to four digits. A char never exceeds FFFF, so each
            // character gives exactly four digits.
            return Convert.ToString(d, 16).PadLeft(4, '0');
        }

    }
}
