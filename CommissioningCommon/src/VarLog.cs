/*
 * Holds one sampled variable's timestamp, name and value as strings and joins them, in that order,
 * into a log line. The string constructor selects the current culture's list separator, while the
 * VariableData constructor keeps a comma.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
namespace CommissioningCommon
{
	/// <summary>
	/// Esta clase genera el estado de memoria interna para una muestra de datos de log 
	/// </summary>
	public class VarLog
	{
		private bool bNewFormat = false;
		private string name="";
		private string val="";
		private string timestamp="";
		public VarLog(string varName, string varValue, string varTimestamp)
		{
			this.name = varName;
			this.val = varValue;
            this.timestamp = varTimestamp;

            this.bNewFormat = true;
		}
		public VarLog(VariableData var)
		{
			this.name=var.Name;
			// Commas become dots so that a decimal comma cannot split the comma-joined line, e.g.
			// "3,5" becomes "3.5".
			this.val=var.GetFormattedString(var.ReadValueG).Replace(",",".");
			// Fourteen digits, from year down to seconds, with no separators.
			this.timestamp=var.Timestamp.ToString("yyyyMMddHHmmss");
		}
		public override string ToString()
		{
            List<string> items = new List<string>();
			items.Add(this.timestamp);
			items.Add(this.name);
			items.Add(this.val);
            if (bNewFormat)
                return string.Join(CultureInfo.CurrentCulture.TextInfo.ListSeparator, items.ToArray());
            else
                return string.Join(",", items.ToArray());
		}
	}
}
