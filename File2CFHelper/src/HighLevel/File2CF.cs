using System;
using System.Collections.Generic;
using System.Text;
using File2CFHelper.HighLevel.CF;
using System.Xml;
using System.IO;

namespace File2CFHelper.HighLevel
{
	public class File2CF
	{
		/// <summary>
		/// ManageDatalogging picks Time when the first field after '=' is "H" and Variation for
		/// anything else.
		/// </summary>
		private enum DataLoggingType
		{
			Time,
			Variation
		}

		/// <summary>
		/// Column positions of a [VarList] line, in the order of the VarListFormat header that
		/// Export2VAR writes; ManageVarList reads the same positions by literal index.
		/// </summary>
		private const int IdxVarName = 0;
		private const int IdxVType = 1;
		private const int IdxVAddr = 2;
		private const int IdxRW = 3;
		private const int IdxDescr = 4;
		private const int IdxMinVal = 5;
		private const int IdxMaxVal = 6;
		private const int IdxDefaultVal = 7;
		private const int IdxMeasUnit = 8;
		private const int IdxGroup = 9;
		private const int IdxShortDescr = 10;
		private const int IdxDetailedDescr = 11;

		/// <summary>
		/// Allowed history depths in ascending order; a request snaps to the first entry not below
		/// it, or to the last entry.
		/// </summary>
		private int[] availableDepths = new int[] {604800, 2592000, 5184000, 15552000, 31104000};
		/// <summary>
		/// Allowed history frequencies in ascending order, snapped the same way as the depths.
		/// </summary>
		private int[] availableFreq = new int[] {5, 10, 15, 30, 60, 120, 300, 600, 900, 1800, 3600};
		/// <summary>
		/// Row is a depth index and column a frequency index; true marks an allowed pair. Row 3
		/// allows frequencies from 300 upward and row 4 only 900, 1800 and 3600, while rows 0 to 2
		/// allow every frequency.
		/// </summary>
		private bool[,] availability = new bool[,] 
			{
				{true, true, true, true, true, true, true, true, true, true, true}, 
				{true, true, true, true, true, true, true, true, true, true, true}, 
				{true, true, true, true, true, true, true, true, true, true, true}, 
				{false, false, false, false, false, false, true, true, true, true, true}, 
				{false, false, false, false, false, false, false, false, true, true, true}
			};

		/// <summary>
		/// Every member starts non-null and empty; ExtractRawData adds into these collections, so
		/// loading twice into one instance collides on names.
		/// </summary>
		public File2CF()
		{
			this.header = new CF.Header();
			this.device = new CF.Device();
			this.deviceInformation = new CF.DeviceInformation();
			this.configurations = new Dictionary<string, File2CFHelper.HighLevel.CF.Configuration>();
			this.e2PROM_configurations = new Dictionary<string, File2CFHelper.HighLevel.CF.Configuration>();
			this.file_txt_configurations = new Dictionary<string, File2CFHelper.HighLevel.CF.Configuration>();
			this.sv = new CF.Supervisor();
			this.svPorts = new Dictionary<int, File2CFHelper.HighLevel.CF.SupervisorPort>();
			this.lon = new CF.LON();
			this.bacNet = new CF.BacNet();
			this.e2PROM_informations = new File2CFHelper.HighLevel.CF.Info();
			this.file_txt_informations = new File2CFHelper.HighLevel.CF.Info();
			this.rules = new Dictionary<string, File2CFHelper.HighLevel.CF.Rule>();
		}
		#region Properties

		//------------------------------------------------------------------
		private CF.Header header;
		public CF.Header Header
		{
			get { return header; }
			set { header = value; }
		}
		//------------------------------------------------------------------
		private CF.Device device;
		public CF.Device Device
		{
			get { return device; }
			set { device = value; }
		}
		//------------------------------------------------------------------
		private CF.DeviceInformation deviceInformation;
		public CF.DeviceInformation DeviceInformation
		{
			get { return deviceInformation; }
			set { deviceInformation = value; }
		}
		//------------------------------------------------------------------
		private Dictionary<string, File2CFHelper.HighLevel.CF.Configuration> configurations;
		public Dictionary<string, File2CFHelper.HighLevel.CF.Configuration> Configurations
		{
			get { return configurations; }
			set { configurations = value; }
		}
		//------------------------------------------------------------------
		private Dictionary<string, File2CFHelper.HighLevel.CF.Configuration> e2PROM_configurations;
		/// <summary>
		/// Filled from the file's E2PROM_KEY_SECTION; same shape as Configurations.
		/// </summary>
		public Dictionary<string, File2CFHelper.HighLevel.CF.Configuration> E2PROM_Configurations
		{
			get { return e2PROM_configurations; }
			set { e2PROM_configurations = value; }
		}
		//------------------------------------------------------------------
		private Dictionary<string, File2CFHelper.HighLevel.CF.Configuration> file_txt_configurations;
		/// <summary>
		/// Filled from the file's FILE_TXT_SECTION; same shape as Configurations.
		/// </summary>
		public Dictionary<string, File2CFHelper.HighLevel.CF.Configuration> File_Txt_Configurations
		{
			get { return file_txt_configurations; }
			set { file_txt_configurations = value; }
		}
		//------------------------------------------------------------------
		private CF.Supervisor sv;
		public CF.Supervisor SV
		{
			get { return sv; }
			set { sv = value; }
		}
		//------------------------------------------------------------------
		private Dictionary<int, CF.SupervisorPort> svPorts;
		/// <summary>
		/// Keyed by port ID.
		/// </summary>
		public Dictionary<int, CF.SupervisorPort> SVPorts
		{
			get { return svPorts; }
			set { svPorts = value; }
		}
		//------------------------------------------------------------------
		private CF.LON lon;
		public CF.LON Lon
		{
			get { return lon; }
			set { lon = value; }
		}
		//------------------------------------------------------------------
		private CF.BacNet bacNet;
		public CF.BacNet BACNet
		{
			get { return bacNet; }
			set { bacNet = value; }
		}
		//------------------------------------------------------------------
		private Info e2PROM_informations;
		public Info E2PROM_informations
		{
			get { return e2PROM_informations; }
			set { e2PROM_informations = value; }
		}
		//------------------------------------------------------------------
		private Info file_txt_informations;
		public Info File_Txt_informations
		{
			get { return file_txt_informations; }
			set { file_txt_informations = value; }
		}
		//------------------------------------------------------------------
		private Dictionary<string, Rule> rules;
		/// <summary>
		/// Keyed by rule name.
		/// </summary>
		public Dictionary<string, Rule> Rules
		{
			get { return rules; }
			set { rules = value; }
		}
		//------------------------------------------------------------------
		private Exception thrownEx;
		/// <summary>
		/// Set by Load and Save when they fail, and reset to null at the start of each of them.
		/// </summary>
		public Exception ThrownEx
		{
			get { return thrownEx; }
		}
		//------------------------------------------------------------------
		#endregion
		#region Methods
		//------------------------------------------------------------------
		public bool Load(string filename)
		{
			// A .ex file left by an earlier failure is deleted first, so its presence afterwards
			// reflects only this attempt.
			RemoveExFile(filename);
			try
			{
				thrownEx = null;
				File2CFHelper.LowLevel.File2CF.File2CF rawFile2CF = new File2CFHelper.LowLevel.File2CF.File2CF();
				File2CFHelper.LowLevel.File2CF.Serialize_2cf helper = new File2CFHelper.LowLevel.File2CF.Serialize_2cf();
				DateTime now = DateTime.Now;
				helper.ReadFile(filename, ref rawFile2CF);
				now.Subtract(DateTime.Now);
				// ExtractRawData returns true or throws; a throw lands in the catch below.
				return ExtractRawData(rawFile2CF);
			}
			catch (Exception ex)
			{
				thrownEx = ex;
				AddExFile(filename, ex);
				return false;
			}
		}
		//------------------------------------------------------------------
		public bool Save(string filename)
		{
			try
			{
				thrownEx = null;
				RemoveExFile(filename);

				File2CFHelper.LowLevel.File2CF.File2CF rawFile2CF = new File2CFHelper.LowLevel.File2CF.File2CF();
				// FillRawData builds the whole low-level object before anything is written to
				// disk.
				if (FillRawData(rawFile2CF))
				{
					File2CFHelper.LowLevel.File2CF.Serialize_2cf helper = new File2CFHelper.LowLevel.File2CF.Serialize_2cf();
					helper.WriteFile(filename, rawFile2CF);
					return true;
				}
				return false;
			}
			catch (Exception ex)
			{
				thrownEx = ex;
				AddExFile(filename, ex);
				return false;
			}
		}

		/// <summary>
		/// Clears the read-only attribute because File.Delete fails on a read-only file; every
		/// error here is ignored.
		/// </summary>
		private void RemoveExFile(string filename)
		{
			try
			{
				if (System.IO.File.Exists(filename + ".ex"))
				{
					System.IO.FileInfo fi = new System.IO.FileInfo(filename + ".ex");
					fi.Attributes &= ~FileAttributes.ReadOnly;
					System.IO.File.Delete(filename + ".ex");
				}
			}
			catch { }
		}

		/// <summary>
		/// Writes the exception's full text, including its stack trace, but only when no .ex file
		/// exists yet; every error here is ignored.
		/// </summary>
		private void AddExFile(string filename, Exception ex)
		{
			try
			{
				if (!System.IO.File.Exists(filename + ".ex"))
				{
					System.IO.StreamWriter sw = System.IO.File.CreateText(filename + ".ex");
					sw.WriteLine(ex);
					sw.Close();
				}
			}
			catch { }
		}

		/// <summary>
		/// Reads the .var file as UTF-8.
		/// </summary>
		public bool ImportVAR(string varFilename, ref File2CT file2ct)
		{
			return ImportVAR(varFilename, Encoding.UTF8, ref file2ct);
		}


		/// <summary>
		/// Reads the whole .var into memory, imports any InheritFrom parent first, then processes
		/// the lines section by section, so this file's entries override the parent's. Supervisor
		/// variables go into sv.Variables and texts into file2ct. Any exception is logged to
		/// ImportVAR.log and reported as false.
		/// </summary>
		public bool ImportVAR(string varFilename, System.Text.Encoding encoding, ref File2CT file2ct)
		{
			try
			{
				// The .var file's folder is searched for var.cfg before the current directory; the
				// lists load only on the first call per instance, so a nested import reuses them.
				this.FillTranscodificationLists(Path.GetDirectoryName(varFilename), System.Environment.CurrentDirectory);

				// Passed by ref so a File2CT created here reaches the caller.
				if (file2ct == null)
				{
					file2ct = new File2CT();
				}

				List<string> mylines = new List<string>();

				using (StreamReader sr = new StreamReader(varFilename, encoding))
				{
					string line;
					while ((line = sr.ReadLine()) != null)
					{
						mylines.Add(line);
					}
				}
				// Looks for a line beginning with "InheritFrom" anywhere in the raw, untrimmed
				// lines; "InheritFrom=base" imports base.var from the same folder before this
				// file.
				int idx = mylines.FindIndex((string s) => s.StartsWith("InheritFrom"));
				if (idx >= 0)
				{
					inheritDepth++;
					bool inherited = this.ImportVAR(Path.Combine(Path.GetDirectoryName(varFilename), this.GetValue(mylines[idx]) + ".var"), encoding, ref file2ct);
					inheritDepth--;
					// A failed parent import ends this import with false as well.
					if (!inherited)
					{
						return false;
					}
				}				
				var lines = mylines.ToArray();

				// EN is forced as default and created if missing, because ManageVarList writes
				// into Languages["EN"] without checking.
				file2ct.LanguagesDefinition.DefaultISO = "EN";
				if (!file2ct.LanguagesDefinition.Languages.ContainsKey("EN")) file2ct.LanguagesDefinition.Languages.Add("EN", new CT.Language("EN"));
				
				string line2 = "";
				string line3 = "";
				string language = "";
				// A line with an odd number of quotes is joined with the following trimmed lines,
				// separated by spaces, until the quotes balance; "X;2;5;0;\"Line one" followed by
				// "two\";..." becomes "X;2;5;0;\"Line one two\";...". An unbalanced last line is
				// dropped.
				bool openStringToBeContinued = false;
				foreach (string line in lines)
				{
					if (openStringToBeContinued)
					{
						line2 = line2 + " " + line.Trim();
					}
					else
					{
						line2 = line.Trim();
					}

					int nQuote = CountChar(line2, '"');
					if (nQuote % 2 == 1)
					{
						openStringToBeContinued = true;
						continue;
					}
					else
					{
						openStringToBeContinued = false;
					}
					
					if ((line2 == "") || (line2.StartsWith("//")) || (line2.StartsWith("/*")))
					{
						continue;
					}
					// A header line sets the current section; for "[Language_IT]" the two
					// characters after "[language_" give "IT". A language header shorter than
					// twelve characters makes Substring throw, ending the import with false.
					if (line2.StartsWith("["))
					{
						line3 = line2.TrimEnd();
						if (line3.ToLowerInvariant().StartsWith("[language_"))
						{
							language = line3.Substring(10, 2);
						}
						else
						{
							language = "";
						}
						continue;
					}
					// Section names compare in lower case, so they match regardless of case. Lines
					// before any header, and lines of unknown sections other than language ones,
					// are ignored.
					switch (line3.ToLowerInvariant())
					{
						case "[unittinfo]":
							ManageUnitTInfo(varFilename, line2);
							break;
						case "[varlist]":
							ManageVarList(ref file2ct, line2);
							break;
						case "[datalogging]":
							ManageDatalogging(line2);
							break;

						default:
							if (language != "")
							{
								ManageLanguage(file2ct, line2, language);
							}
							break;
					}
				}

				// Only the outermost call resolves limits, so references to variables from
				// inherited files are known by then.
				if (inheritDepth == 0) this.ResolveMinMax();
				return true;
			}
			catch (Exception ex)
			{
				this.WriteLog("ImportVAR Error : " + ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Turns the limit text that ManageVarList left in MinRifName and MaxRifName into either a
		/// reference or a number, for every supervisor variable present. Blank text sets the limit
		/// to 12345 and the name to "**NOTSET**"; the name of a supervisor variable keeps the name
		/// with limit 0; anything else is parsed and scaled, clearing the name. With FieldFormat 1,
		/// "-5.5" becomes -55. Unparsable text that names no variable becomes 0.
		/// </summary>
		private void ResolveMinMax()
		{
			string[] keys = new string[this.sv.Variables.Count];
			this.sv.Variables.Keys.CopyTo(keys, 0);
			foreach (string key in keys)
			{
				SVVariable svVar = this.sv.Variables[key];
				string minRef = svVar.MinRifName;
				string maxRef = svVar.MaxRifName;

				if (minRef == "")
				{
					svVar.Min = 12345;
					svVar.MinRifName = "**NOTSET**";
				}
				else if (this.sv.Variables.ContainsKey(minRef))
				{
					svVar.Min = 0;
					svVar.MinRifName = minRef;
				}
				else
				{
					svVar.Min = this.GetUnformattedValue(minRef, svVar.FieldFormat);
					svVar.MinRifName = "";
				}

				if (maxRef == "")
				{
					svVar.Max = 12345;
					svVar.MaxRifName = "**NOTSET**";
				}
				else if (this.sv.Variables.ContainsKey(maxRef))
				{
					svVar.Max = 0;
					svVar.MaxRifName = maxRef;
				}
				else
				{
					svVar.Max = this.GetUnformattedValue(maxRef, svVar.FieldFormat);
					svVar.MaxRifName = "";
				}
			}
		}

		/// <summary>
		/// Counts by repeated IndexOf from just past each hit. For x"y" the searches find positions
		/// 1 and 3, then -1, giving 3 passes minus the final miss, so 2. An empty line gives 0.
		/// </summary>
		private int CountChar(string line, char ch)
		{
			int p = 0;
			int count = 0;
			do
			{
				p = line.IndexOf(ch, p);
				count++;
				p++;
			} while (p > 0);
			count--;
			return count;
		}

		/// <summary>
		/// Handles a language line KEY="desc";"short";"long": the first field becomes Description,
		/// the second ShortDescription and the third LongDescription, missing ones "". Language,
		/// key and order-0 translation are created when absent, and existing texts are overwritten,
		/// so a later line for the same key wins. A line without '=' is stored under the key "".
		/// </summary>
		private void ManageLanguage(File2CT file2ct, string line, string language)
		{
			string key = this.GetItem(line).Trim(new char[] {'"'});
			string valuesString = this.GetValue(line);
			string[] values = this.SplitValues(valuesString, ';');
			string description = values[0].Trim(new char[] { '"' });
			string shortDescription = (values.Length > 1 ? values[1].Trim(new char[] { '"' }) : "");
			string longDescription = (values.Length > 2 ? values[2].Trim(new char[] { '"' }) : "");

			if (!file2ct.LanguagesDefinition.Languages.ContainsKey(language)) 
			{
				file2ct.LanguagesDefinition.Languages.Add(language, new CT.Language(language));
			}

			if (!file2ct.LanguagesDefinition.Languages[language].Keys.ContainsKey(key))
			{
				file2ct.LanguagesDefinition.Languages[language].Keys.Add(key, new CT.Key(key));
			}

			if (!file2ct.LanguagesDefinition.Languages[language].Keys[key].Translations.ContainsKey(0))
			{
				file2ct.LanguagesDefinition.Languages[language].Keys[key].Translations.Add(0, new CT.Translation(0));
			}
			
			CT.Translation translation = file2ct.LanguagesDefinition.Languages[language].Keys[key].Translations[0];
			translation.Comment = "";
			translation.ShortDescription = shortDescription;
			translation.Description = description;
			translation.LongDescription = longDescription;
		}

		/// <summary>
		/// Handles a [VarList] line, split on ';' outside quotes: field 0 is the name, 1 the type
		/// code, 2 the address. The entry is created or reused, possibly from an inherited file,
		/// before the type is checked. Type "0" or an unsupported code removes it, including an
		/// inherited entry. A line with fewer than three fields throws, which ends the whole import
		/// with false.
		/// </summary>
		private void ManageVarList(ref File2CT file2ct, string line)
		{
			string[] values = this.SplitValues(line, ';');
			string varName = values[0];
			
			if (!sv.Variables.ContainsKey(varName))
			{
				sv.Variables.Add(varName, new SVVariable(varName));
			}
			SVVariable svVar = sv.Variables[varName];
			svVar.Name = varName;
			switch (values[1])
			{
				case "0":
					if (sv.Variables.ContainsKey(varName))
					{
						sv.Variables.Remove(varName);
					}
					return;
				// Code 1 is a digital, 2 an analogue with one decimal, 3 an integer and 4 an
				// alarm; the other accepted codes map to one of these with no decimals, 16 to 19
				// as 32-bit integers.
				case "1":
					svVar.Type = SVVarType.Digital;
					svVar.FieldFormat = 0;
					svVar.ViewFormat = "0";
					svVar.Signed = true;
					svVar.Dimension = 8;
					svVar.Length = 8;
					break;
				case "2":
					svVar.Type = SVVarType.Analogic;
					svVar.FieldFormat = 1;
					svVar.ViewFormat = "#0.#";
					svVar.Signed = true;
					svVar.Dimension = 16;
					svVar.Length = 16;
					break;
				case "3":
					svVar.Type = SVVarType.Integer;
					svVar.FieldFormat = 0;
					svVar.ViewFormat = "##0";
					svVar.Signed = true;
					svVar.Dimension = 16;
					svVar.Length = 16;
					break;
				case "4":
					svVar.Type = SVVarType.Alarm;
					svVar.FieldFormat = 0;
					svVar.ViewFormat = "0";
					svVar.Signed = true;
					svVar.Dimension = 8;
					svVar.Length = 8;
					break;
				case "8":
					//type = Integer with 2 decimal
					this.WriteLog("Variable " + varName + " is type 8 (Integer with 2 decimals). Because integers has no decimals, it will be converted in integer with 0 decimals");

					svVar.Type = SVVarType.Integer;
					svVar.FieldFormat = 0;
					svVar.ViewFormat = "##0";
					svVar.Signed = true;
					svVar.Dimension = 16;
					svVar.Length = 16;
					break;
				case "14":
					//type = Long with 1 decimal
					this.WriteLog("Variable " + varName + " is type 14 (Long with 1 decimal). Because integers has no decimals, it will be converted in integer with 0 decimals");
					svVar.Type = SVVarType.Integer;
					svVar.FieldFormat = 0;
					svVar.ViewFormat = "##0";
					svVar.Signed = true;
					svVar.Dimension = 16;
					svVar.Length = 16;
					break;
				case "15":
					//type = Long with 2 decimal
					this.WriteLog("Variable " + varName + " is type 15 (Long with 2 decimal). Because integers has no decimals, it will be converted in integer with 0 decimals");
					svVar.Type = SVVarType.Integer;
					svVar.FieldFormat = 0;
					svVar.ViewFormat = "##0";
					svVar.Signed = true;
					svVar.Dimension = 16;
					svVar.Length = 16;
					break;
				case "16":
					//Brisator exclusive: a 32bit long
					this.WriteLog("Variable " + varName + " is type 16 (Long 32bit) (Brisator)");
					svVar.Type = SVVarType.Integer;
					svVar.FieldFormat = 0;
					svVar.ViewFormat = "##0";
					svVar.Signed = true;
					svVar.Dimension = 32;
					svVar.Length = 32;
					break;
				case "17":
					//type = Long with 1 decimal
					this.WriteLog("Variable " + varName + " is type 17 (Long 32 bit with 1 decimal) (Brisator) Because integers has no decimals, it will be converted in integer with 0 decimals");
					svVar.Type = SVVarType.Integer;
					svVar.FieldFormat = 0;
					svVar.ViewFormat = "##0";
					svVar.Signed = true;
					svVar.Dimension = 32;
					svVar.Length = 32;
					break;
				case "18":
					//type = Long with 2 decimal
					this.WriteLog("Variable " + varName + " is type 18 (Long 32 bit with 2 decimal) (Brisator) Because integers has no decimals, it will be converted in integer with 0 decimals");
					svVar.Type = SVVarType.Integer;
					svVar.FieldFormat = 0;
					svVar.ViewFormat = "##0";
					svVar.Signed = true;
					svVar.Dimension = 32;
					svVar.Length = 32;
					break;
				case "19":
					//Brisator exclusive: a 32bit long
					this.WriteLog("Variable " + varName + " is type 19 (Long 32 * 10) (Brisator)");
					svVar.Type = SVVarType.Integer;
					svVar.FieldFormat = 0;
					svVar.ViewFormat = "##0";
					svVar.Signed = true;
					svVar.Dimension = 32;
					svVar.Length = 32;
					break;
				case "22":
					//Brisator exclusive: an analogic with 0 decimals
					svVar.Type = SVVarType.Analogic;
					svVar.FieldFormat = 0;
					svVar.ViewFormat = "##0";
					svVar.Signed = true;
					svVar.Dimension = 16;
					svVar.Length = 16;
					break;
				case "23":
					//type = Integer with 1 decimal
					this.WriteLog("Variable " + varName + " is type 23 (integer with 1 decimal). Because integers has no decimals, it will be converted in integer with 0 decimals");
					svVar.Type = SVVarType.Integer;
					svVar.FieldFormat = 0;
					svVar.ViewFormat = "##0";
					svVar.Signed = true;
					svVar.Dimension = 16;
					svVar.Length = 16;
					break;
				case "40":
					//Brisator exclusive: an alarm
					svVar.Type = SVVarType.Alarm;
					svVar.FieldFormat = 0;
					svVar.ViewFormat = "##0";
					svVar.Signed = true;
					svVar.Dimension = 16;
					svVar.Length = 16;
					break;
				default:
					if (sv.Variables.ContainsKey(varName))
					{
						sv.Variables.Remove(varName);
					}
					this.WriteLog("Variable " + varName + " is type " + values[1] + ". This type is not supported. Variable will be skipped.");
					return;
			}
			// Without an R/W column the variable keeps its previous RW value, ReadOnly for a new
			// entry; other integers are cast unchecked.
			if (values.Length > 3)
			{
				svVar.RW = (SVVarRW)int.Parse(values[3]);
			}

			svVar.BitPosition = 0;
			svVar.DescriptionKey = values[0];
			svVar.Index = int.Parse(values[2]);
			svVar.IndexWrite = int.Parse(values[2]);
			// Depends on FieldFormat set by the type switch above, so that switch must run first;
			// for type "2" a default of "21.5" becomes 215.
			if (values.Length > 7)
			{
				svVar.Default = this.GetUnformattedValue(values[7], svVar.FieldFormat);
			}
			if (values.Length > 6)
			{
				// Limits stay as raw text until ResolveMinMax, so a limit naming a variable
				// declared further down, or in another file, still resolves.
				svVar.MaxRifName = values[6].Trim();
			}
			if (values.Length > 5)
			{
				svVar.MinRifName = values[5].Trim();
			}
			// Alarms always get category 55 whatever the Group column says; others keep their
			// previous category when the line has fewer than ten fields.
			if (svVar.Type == SVVarType.Alarm)
			{
				svVar.Category = 55;
			}
			else if (values.Length > 9)
			{
				svVar.Category = GetCategory2CFFromVAR(values[9]);
			}
			// Reset on every import line; History is set again only by a [DataLogging] line
			// processed after this one, so that section must follow [VarList].
			svVar.Priority = 1;
			svVar.Relay = false;
			if (values.Length > 8)
			{
				svVar.Unit = GetUnit2CFFromVAR(values[8]);
			}
			svVar.Visibility = "NONE";
			svVar.History = false;
			svVar.HACCP = false;

			{
				// Builds a fresh EN key from columns 4, 10 and 11 and replaces any existing EN key
				// of this name, dropping texts set earlier by a [Language_EN] section or a parent
				// file.
				CT.Key key = new CT.Key(values[0]);
				CT.Translation translation = new CT.Translation(0);

				if (values.Length > 10)
				{
					translation.ShortDescription = values[10];
				}

				if (values.Length > 4)
				{
					translation.Description = values[4];
				}

				if (values.Length > 11)
				{
					translation.LongDescription = values[11];
				}

				key.Translations.Add(0, translation);

				if (file2ct.LanguagesDefinition.Languages["EN"].Keys.ContainsKey(values[0]))
				{
					file2ct.LanguagesDefinition.Languages["EN"].Keys[values[0]] = key;
				}
				else
				{
					file2ct.LanguagesDefinition.Languages["EN"].Keys.Add(values[0], key);
				}
			}
		}

		/// <summary>
		/// Each var.cfg unit holds comma-separated aliases. The whole input must equal one alias
		/// ignoring case: the entry "a,b" matches "A" or "b", but "a, b" has the alias " b". No
		/// match, or no var.cfg, gives 0.
		/// </summary>
		private int GetUnit2CFFromVAR(string measureUnitString)
		{
			foreach (int code in measureUnitList.Keys)
			{
				string s = measureUnitList[code];
				string[] names = s.Split(new char[] { ',' });
				foreach (string name in names)
				{
					if (name.ToLowerInvariant() == measureUnitString.ToLowerInvariant())
					{
						return code;
					}
				}
			}
			return 0;
		}
		/// <summary>
		/// Blank text gives code 1. Otherwise it looks for a case-insensitive exact match, falling
		/// back to lastCategoryCode, the highest code read from var.cfg, or 0 when none was read.
		/// </summary>
		private int GetCategory2CFFromVAR(string categoryString)
		{
			if (categoryString.Trim() == "") return 1;

			foreach (int code in categoryList.Keys)
			{
				string s = categoryList[code];
				if (s.ToLowerInvariant() == categoryString.ToLowerInvariant())
				{
					return code;
				}
			}
			return lastCategoryCode;
		}
		/// <summary>
		/// Returns "" for text that parses as a number, and the text itself otherwise.
		/// </summary>
		private string GetRifName(string valueString)
		{
			double result;
			if (double.TryParse(valueString, out result))
			{
				return "";
			}
			return valueString;
		}

		/// <summary>
		/// Parses with the current culture and scales by 10 to the power of decimals;
		/// Convert.ToInt32 rounds half to even, so "0.25" with 1 decimal gives 2.5 and then 2.
		/// Unparsable text gives 0, and a result beyond the int range throws OverflowException.
		/// </summary>
		private int GetUnformattedValue(string valueString, int decimals)
		{
            double result;
			if (double.TryParse(valueString, out result))
			{
				result = result * Math.Pow(10, decimals);
				return Convert.ToInt32(result);
			}
			return 0;
		}

		/// <summary>
		/// Appends one line to ImportVAR.log in the current directory, creating the file when
		/// missing.
		/// </summary>
		private void WriteLog(string text)
		{
			string logfile = Path.Combine(Environment.CurrentDirectory, "ImportVAR.log");
			using (System.IO.StreamWriter sw = System.IO.File.AppendText(logfile))
			{
				sw.WriteLine(text);
			}
		}

		/// <summary>
		/// Called for recognised [UnitTInfo] directives whose value is not used, so they don't
		/// reach the unknown-directive log line.
		/// </summary>
		private void DoNothing()
		{}

		/// <summary>
		/// The value after '=', with quotes stripped; empty or non-integer text gives 0.
		/// </summary>
		private int GetIntValue(string line)
		{
			int result = 0;

			string s = this.GetValue(line).Trim(new char[]{'"'});
			if (int.TryParse(s, out result))
			{
				return result;
			}
			return 0;

		}

		/// <summary>
		/// Everything after the first '=', trimmed, so further '=' signs stay in the value; "" when
		/// the line has no '='.
		/// </summary>
		private string GetValue(string line)
		{
			string retval = "";
			int p = line.IndexOf('=');
			if (p >= 0)
			{
				retval = line.Substring(p + 1).Trim();
			}

			return retval;
		}

		/// <summary>
		/// Everything before the first '=', trimmed; "" when the line has no '='.
		/// </summary>
		private string GetItem(string line)
		{
			string retval = "";
			if (line.Contains("="))
			{
				retval = line.Split(new char[] {'='})[0].Trim();
			}
			return retval;
		}

		/// <summary>
		/// Splits on separators that are outside double quotes, then trims spaces and surrounding
		/// quotes from each field. "\"a;b\";2; \"c\"" gives a;b, 2 and c. N separators outside
		/// quotes give N+1 fields, so empty input gives one "" and a trailing separator gives a
		/// final "".
		/// </summary>
		private string[] SplitValues(string valuesString, char separator)
		{
			bool[] isInsideString = new bool[valuesString.Length];
			char[] chars = new char[valuesString.Length];
			chars = valuesString.ToCharArray();
			bool inString = false;
			int cursor;
			// Each quote flips the state, so an opening quote is marked inside and a closing quote
			// outside; only the separator positions' marks matter.
			for (cursor = 0; cursor < valuesString.Length; cursor++)
			{
				if (chars[cursor] == '"')
				{
					inString = !inString;
				}
				isInsideString[cursor] = inString;
			}

			int next = 0;
			int current = -1;
			List<string> partial = new List<string>();
			
			do
			{
				// Finds the next separator; one inside quotes is stepped over without closing a
				// field.
				next = valuesString.IndexOf(separator, next);
				if ((next >= 0) && (!isInsideString[next]))
				{
					partial.Add(valuesString.Substring(current + 1, next - current - 1).Trim().Trim(new char[]{'"'}));
					current = next;
				}
				if (next >= 0)
				{
					next++;
				}
			}while (next >= 0);

			// The text after the last outside separator is always added as the final field.
			partial.Add(valuesString.Substring(current + 1).Trim().Trim(new char[] { '"' }));
			return partial.ToArray();
		}

		/// <summary>
		/// Handles Name=H;freq;depth for a variable already imported, so [DataLogging] must follow
		/// [VarList]. Fields that don't parse leave the line ignored, and fewer than three fields
		/// throw, ending the import. Time snaps the frequency, then the depth to an allowed pair:
		/// "H;60;31104000" gives 60 and 5184000. Any other type fixes frequency 300 and the largest
		/// depth allowed with it, 15552000.
		/// </summary>
		private void ManageDatalogging(string line)
		{
			string varName = this.GetItem(line);
			if (this.sv.Variables.ContainsKey(varName))
			{
				string s = this.GetValue(line);
				string[] value = s.Split(new char[] {';'});
				DataLoggingType type;

				if (value[0] == "H")
				{
					type = DataLoggingType.Time;
				}
				else
				{
					type = DataLoggingType.Variation;
				}
				
				double aux1, aux2;
				if (double.TryParse(value[1], out aux1) && double.TryParse(value[2], out aux2))
				{
					SVVariable svVar = this.sv.Variables[varName];
					svVar.History = true;
					if (type == DataLoggingType.Time)
					{
						// The casts drop fractions, so 7.9 becomes 7 before snapping up to 10.
						svVar.HistoryFrequency = GetValidFreq((int)aux1);
						svVar.HistoryDepth = GetValidDepth((int)aux2, svVar.HistoryFrequency);
						svVar.HistoryVariation = 0;
					}
					else
					{
						svVar.HistoryFrequency = 300;
						svVar.HistoryDepth = GetValidDepth(int.MaxValue, svVar.HistoryFrequency);
						svVar.HistoryVariation = 0;
					}
					svVar.HACCP = false;
				}
			}
		}

		/// <summary>
		/// First index whose depth is at least the request, else the last index; 1000000 gives
		/// index 1, and zero or negative requests give 0.
		/// </summary>
		private int GetValidDepthIndex(int depth)
		{
			int idx = 0;
			for (; idx < availableDepths.Length - 1; idx++)
			{
				if (availableDepths[idx] >= depth) break;
			}
			return idx;
		}
		private int GetValidDepth(int depth)
		{
			int idx = GetValidDepthIndex(depth);
			return availableDepths[idx];
		}
		/// <summary>
		/// Snaps the depth up, then steps to smaller depths until the pair is allowed; row 0 allows
		/// every frequency, so the walk ends with an allowed depth.
		/// </summary>
		private int GetValidDepth(int depth, int freq)
		{
			int idxD = GetValidDepthIndex(depth);
			int idxF = GetValidFreqIndex(freq);

			if (availability[idxD, idxF])
			{
				return availableDepths[idxD];
			}

			while (idxD > 0)
			{
				idxD--;
				if (availability[idxD, idxF])
				{
					return availableDepths[idxD];
				}
			}

			return availableDepths[idxD];
		}

		/// <summary>
		/// First index whose frequency is at least the request, else the last index.
		/// </summary>
		private int GetValidFreqIndex(int freq)
		{
			int idx = 0;
			for (; idx < availableFreq.Length - 1; idx++)
			{
				if (availableFreq[idx] >= freq) break;
			}
			return idx;
		}
		private int GetValidFreq(int freq)
		{
			int idx = GetValidFreqIndex(freq);
			return availableFreq[idx];
		}
		/// <summary>
		/// Steps only to lower frequencies; when none is allowed for the depth it stops at index 0
		/// and returns 5.
		/// </summary>
		private int GetValidFreq(int freq, int depth)
		{
			int idxD = GetValidDepthIndex(depth);
			int idxF = GetValidFreqIndex(freq);

			if (availability[idxD, idxF])
			{
				return availableFreq[idxF];
			}
			while (idxF > 0)
			{
				idxF--;
				if (availability[idxD, idxF])
				{
					return availableFreq[idxF];
				}
			}
			return availableFreq[idxF];
		}

		/// <summary>
		/// Matches on the start of the trimmed line and stops at the first directive found.
		/// UnitTDescription sets the hardware type, HWid the hardware id and SWver the software
		/// version. InheritFrom was already handled by ImportVAR, and the other known directives
		/// are ignored. Anything else is logged without its text.
		/// </summary>
		private void ManageUnitTInfo(string varFilename, string line)
		{
			if (line.StartsWith("UnitTDescription"))
			{
				device.HWType = this.GetValue(line);
				return;
			}
			if (line.StartsWith("HWid"))
			{
				sv.HardwareID = this.GetIntValue(line);
				return;
			}
			if (line.StartsWith("SWid"))
			{
				this.DoNothing();
				return;
			}
			if (line.StartsWith("SWver"))
			{
				sv.SoftwareVersion = this.GetValue(line);
				return;
			}
			if (line.StartsWith("DefaultVar"))
			{
				this.DoNothing();
				return;
			}
			if (line.StartsWith("VarListFormat"))
			{
				this.DoNothing();
				return;
			}
			if (line.StartsWith("InheritFrom"))
			{
				this.DoNothing();
				return;
			}
			this.WriteLog("Unknown directive on UnitTInfo section. Skipped.");
        }

        /// <summary>
        /// Passes no var.cfg folder of its own, so the search starts at the target file's folder.
        /// </summary>
        public bool Export2VAR(string varFilename, File2CT file2ct)
        {
            return Export2VAR(string.Empty, varFilename, file2ct);
        }


        /// <summary>
        /// Writes [UnitTInfo], [VarList], [DataLogging], [SynchClock] and one [Language_XX] per
        /// language, in that order. The var.cfg folders are tried in the order given, but the lists
        /// load only once per instance, so after an ImportVAR the tables already read are reused.
        /// Any failure closes the writer and returns false, leaving a partly written file.
        /// </summary>
        public bool Export2VAR(string varCfgDirectory, string varFilename, File2CT file2ct)
		{
			System.IO.StreamWriter sw = null;
			try
			{
				this.FillTranscodificationLists(varCfgDirectory, Path.GetDirectoryName(varFilename), System.Environment.CurrentDirectory);

				// A read-only attribute would make Delete fail, so it is cleared first.
				if (System.IO.File.Exists(varFilename))
				{
                    System.IO.FileInfo fi = new System.IO.FileInfo(varFilename);
                    fi.Attributes &= ~FileAttributes.ReadOnly;
					System.IO.File.Delete(varFilename);
				}
				sw = System.IO.File.CreateText(varFilename);
				sw.WriteLine("[UnitTInfo]");
				sw.WriteLine("UnitTDescription=" + this.device.HWType);
				sw.WriteLine("HWid=" + this.sv.HardwareID.ToString());
				sw.WriteLine("SWid=");
				sw.WriteLine("SWver=" + this.sv.SoftwareVersion);
				sw.WriteLine("DefaultVar=");
				// The column list matches the Idx constants and the order used below.
				sw.WriteLine("VarListFormat= VarName; VType; VAddr; R/W; Descr; MinVal; MaxVal; DefaultVal; MeasUnit; Group; ShortDescr; DetailedDescr");
				sw.WriteLine();

				sw.WriteLine("[VarList]");

				foreach (SVVariable svVar in this.sv.Variables.Values)
				{
					// Texts come from the order-0 translation in the DefaultISO language. Without
					// one, the short text and description fall back to the variable name and the
					// long text to "".
					string shortDesc = svVar.Name;
					string desc = svVar.Name;
					string longDesc = "";
					if (file2ct != null)
					{
						string isoLanguage = file2ct.LanguagesDefinition.DefaultISO;
						if (file2ct.LanguagesDefinition.Languages.ContainsKey(isoLanguage))
						{
							if (file2ct.LanguagesDefinition.Languages[isoLanguage].Keys.ContainsKey(svVar.Name))
							{
								if (file2ct.LanguagesDefinition.Languages[isoLanguage].Keys[svVar.Name].Translations.ContainsKey(0))
								{
									CT.Translation translation;
									translation = file2ct.LanguagesDefinition.Languages[isoLanguage].Keys[svVar.Name].Translations[0];
									if (translation.ShortDescription != null)
									{
										shortDesc = translation.ShortDescription;
									}
									if (translation.Description != null)
									{
										desc = translation.Description;
									}
									if (translation.LongDescription != null)
									{
										longDesc = translation.LongDescription;
									}
								}
							}
						}
					}
					// Both are cut to 100 characters; the long description is not cut.
					if (shortDesc.Length > 100) shortDesc = shortDesc.Substring(0, 100);
					if (desc.Length > 100) desc = desc.Substring(0, 100);

					List<string> line = new List<string>();
					line.Add("\"" + svVar.Name + "\"");
					// Type, index and RW go out unquoted as enum numbers; SVVarType values are the
					// .var codes, so a variable imported as type 8 exports as 3.
					line.Add(((int)svVar.Type).ToString());
					line.Add(svVar.Index.ToString());
					line.Add(((int)svVar.RW).ToString());
					line.Add("\"" + desc + "\"");
					// A reference name, including the "**NOTSET**" marker set by ResolveMinMax, is
					// written instead of a number. Otherwise FormatValue unscales the limit: -55
					// with FieldFormat 1 and "#0.#" gives "-5.5".
					if (svVar.MinRifName != "")
					{
						line.Add("\"" + svVar.MinRifName + "\"");
					}
					else
					{
						line.Add("\"" + this.FormatValue(svVar.Min, svVar.FieldFormat, svVar.ViewFormat) + "\"");
					}
					if (svVar.MaxRifName != "")
					{
						line.Add("\"" + svVar.MaxRifName + "\"");
					}
					else
					{
						line.Add("\"" + this.FormatValue(svVar.Max, svVar.FieldFormat, svVar.ViewFormat) + "\"");
					}
					line.Add("\"" + this.FormatValue(svVar.Default, svVar.FieldFormat, svVar.ViewFormat) + "\"");
					line.Add("\"" + this.GetUnitVARFrom2CF(svVar.Unit) + "\"");
                    // CategoryForExport overrides the code lookup; its ';' characters become
                    // spaces so the text carries no column separator.
                    if (string.IsNullOrEmpty(svVar.CategoryForExport))
                    {
                        line.Add("\"" + this.GetCategoryVARFrom2CF(svVar.Category) + "\"");
                    }
                    else
                    {
                        line.Add("\"" + svVar.CategoryForExport.Replace(";", " ") + "\"");
                    }
					line.Add("\"" + shortDesc + "\"");
					line.Add("\"" + longDesc + "\"");
					sw.WriteLine(string.Join(";", line.ToArray()));
				}
				sw.WriteLine();

				sw.WriteLine("[DataLogging]");
				foreach (SVVariable svVar in this.sv.Variables.Values)
				{
					// Only variables with History are listed, each as Name=H;freq;depth. HACCP
					// variables always get 600 and 31104000 in place of their stored values.
					if (svVar.History)
					{
						int fr, dpth;
						if (svVar.HACCP)
						{
							fr = 600;
							dpth = 31104000;
						}
						else
						{
							fr = svVar.HistoryFrequency;
							dpth = svVar.HistoryDepth;
						}
						
                        List<string> line = new List<string>();
						line.Add(svVar.Name + "=H");
						line.Add(fr.ToString());
						line.Add(dpth.ToString());
						sw.WriteLine(string.Join(";", line.ToArray()));
					}
				}
				sw.WriteLine();

				sw.WriteLine("[SynchClock]");
				sw.WriteLine();

				// Every language gets a section, but only supervisor variables with an order-0
				// translation in it are written. Each line holds the Description, the
				// LongDescription and an empty third field.
				if (file2ct != null)
				{
					foreach (CT.Language lang in file2ct.LanguagesDefinition.Languages.Values)
					{
						sw.WriteLine("[Language_" + lang.ISOName + "]");
						foreach (SVVariable svVar in this.sv.Variables.Values)
						{
							if (lang.Keys.ContainsKey(svVar.Name))
							{
								CT.Key key = lang.Keys[svVar.Name];
								if (key.Translations.ContainsKey(0))
								{
									sw.WriteLine(svVar.Name + "=\"" + key.Translations[0].Description + "\";\"" + key.Translations[0].LongDescription + "\";\"\"");
								}
							}
						}
						sw.WriteLine();
					}
				}
				
				sw.Close();
				return true;
			}
			catch (Exception)
			{
				if (sw != null) sw.Close();
				return false;
			}
		}

		/// <summary>
		/// Trailing underscores are removed from the var.cfg text; an unknown code gives "".
		/// </summary>
		private string GetCategoryVARFrom2CF(int category)
		{
			if (categoryList.ContainsKey(category))
			{
				return categoryList[category].TrimEnd(new char[] { '_' });
			}
			return "";
		}
		/// <summary>
		/// The first alias of the unit's comma-separated list; an unknown code gives "".
		/// </summary>
		private string GetUnitVARFrom2CF(int unit)
		{
            if (measureUnitList.ContainsKey(unit))
            {
                return measureUnitList[unit].Split(new char[] { ',' })[0];
            }
            return "";
        }
        /// <summary>
        /// Divides by 10 to the power of decimals and formats with the current culture; 200 with 1
        /// decimal and "#0.#" gives "20".
        /// </summary>
        private string FormatValue(int value, int decimals, string format)
        {
            return ((double)value / Math.Pow(10, decimals)).ToString(format);
		}
		/// <summary>
		/// Unit code to its comma-separated aliases, from var.cfg; null until the first
		/// FillTranscodificationLists call.
		/// </summary>
		private Dictionary<int, string> measureUnitList;
		/// <summary>
		/// Category code to its var.cfg text.
		/// </summary>
		private Dictionary<int, string> categoryList;
		/// <summary>
		/// Highest category code read; the fallback for unknown category texts.
		/// </summary>
		private int lastCategoryCode;
		/// <summary>
		/// Nesting level of ImportVAR calls made for InheritFrom; 0 in the outermost call.
		/// </summary>
		private int inheritDepth;
		/// <summary>
		/// Runs once per instance: the non-null check returns early afterwards, even when no
		/// var.cfg was found and the lists stayed empty. Folders are tried in the order given and
		/// the first one holding var.cfg wins; empty or missing folders are skipped.
		/// </summary>
		private void FillTranscodificationLists(params string[] dirs)
		{
			if (measureUnitList != null) return;
			measureUnitList = new Dictionary<int, string>();
			categoryList = new Dictionary<int, string>();
            string[] files;
			foreach (string dir in dirs)
			{
				if (!string.IsNullOrEmpty(dir) && System.IO.Directory.Exists(dir))
				{
			        files = System.IO.Directory.GetFiles(dir , "var.cfg");
					if (files.Length > 0) 
					{
						this.ReadTranscodification(files[0]);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Reads every Unit and Category element anywhere in the XML, taking _2cfID as an int and
		/// VarID as text. A repeated _2cfID or a missing attribute throws. XmlResolver is null so
		/// no external resources are fetched.
		/// </summary>
		private void ReadTranscodification(string configFile)
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(configFile);

			XmlNodeList units = xmlDoc.GetElementsByTagName("Unit");
			foreach (XmlNode unit in units)
			{
				measureUnitList.Add(Convert.ToInt32(unit.Attributes["_2cfID"].Value), unit.Attributes["VarID"].Value);
			}
			
            XmlNodeList categories = xmlDoc.GetElementsByTagName("Category");
			foreach (XmlNode category in categories)
			{
				int intCode = Convert.ToInt32(category.Attributes["_2cfID"].Value);
				categoryList.Add(intCode, category.Attributes["VarID"].Value);
				if (intCode > lastCategoryCode)
				{
					lastCategoryCode = intCode;
				}
			}
		}

		#region LowLevel Mapping

		/// <summary>
		/// Maps each low-level section that is present, skipping null ones. Exceptions are rethrown
		/// so Load can record them. Collections are added to, not replaced, except device
		/// information and its sections, which are cleared first.
		/// </summary>
		private bool ExtractRawData(File2CFHelper.LowLevel.File2CF.File2CF file2cf)
		{
			try
			{

				if (file2cf.HEADER != null)
				{
					this.header.Generator = file2cf.HEADER.GENERATOR;
					string dateString = file2cf.HEADER.GENERATION_DATE;
					try
					{
						// Expects the yyyyMMddHHmmss layout that FillRawData writes; short or
						// malformed text leaves the previous value.
						this.header.GeneratorDate = new DateTime(int.Parse(dateString.Substring(0, 4)), int.Parse(dateString.Substring(4, 2)), int.Parse(dateString.Substring(6, 2)), int.Parse(dateString.Substring(8, 2)), int.Parse(dateString.Substring(10, 2)), int.Parse(dateString.Substring(12, 2)));
					}
					catch { }
				}

				if (file2cf.DEVICE_DESCRIPTION != null)
				{
					this.device.HWType = file2cf.DEVICE_DESCRIPTION.HW_TYPE;
					this.device.BigEndian = (file2cf.DEVICE_DESCRIPTION.LITTLE_BIG_ENDIAN_CONVENTION == "1" ? true : false);
					this.device.BiosVer = file2cf.DEVICE_DESCRIPTION.BIOS_VERSION;
					this.device.BootVer = file2cf.DEVICE_DESCRIPTION.BOOT_VERSION;
					this.device.FWVer = file2cf.DEVICE_DESCRIPTION.FW_VERSION;
					this.device.DBVer = file2cf.DEVICE_DESCRIPTION.DB_VERSION;
				}

				if (file2cf.DEVICE_INFORMATION != null)
				{
					// The info list is cleared and refilled with all thirteen entries; sections
					// are cleared only when the file has a SECTIONS array.
					this.deviceInformation.Infos.Clear();
					this.deviceInformation.SetInfo(CF.DeviceInformation.Info.WatchdogPosition, file2cf.DEVICE_INFORMATION.WATCHDOG_POSITION);
					this.deviceInformation.SetInfo(CF.DeviceInformation.Info.WatchdogValue, file2cf.DEVICE_INFORMATION.WATCHDOG_VALUE);
					this.deviceInformation.SetInfo(CF.DeviceInformation.Info.WatchdogDelay, file2cf.DEVICE_INFORMATION.WATCHDOG_DELAY);
					this.deviceInformation.SetInfo(CF.DeviceInformation.Info.TestPosition, file2cf.DEVICE_INFORMATION.TEST_POSITION);
					this.deviceInformation.SetInfo(CF.DeviceInformation.Info.TestRefresh1, file2cf.DEVICE_INFORMATION.TEST_REFRESH_1);
					this.deviceInformation.SetInfo(CF.DeviceInformation.Info.TestRefresh2, file2cf.DEVICE_INFORMATION.TEST_REFRESH_2);
					this.deviceInformation.SetInfo(CF.DeviceInformation.Info.WritingTime, file2cf.DEVICE_INFORMATION.WRITING_TIME);
					this.deviceInformation.SetInfo(CF.DeviceInformation.Info.RamBaseOffset, file2cf.DEVICE_INFORMATION.RAM_BASE_OFFSET);
					this.deviceInformation.SetInfo(CF.DeviceInformation.Info.EPPCommandAddr, file2cf.DEVICE_INFORMATION.EEP_COMMAND_ADDR);
					this.deviceInformation.SetInfo(CF.DeviceInformation.Info.EPPCommandValue, file2cf.DEVICE_INFORMATION.EEP_COMMAND_VALUE);
					this.deviceInformation.SetInfo(CF.DeviceInformation.Info.EPPCommandResultAddr, file2cf.DEVICE_INFORMATION.EEP_COMMAND_RESULT_ADDR);
					this.deviceInformation.SetInfo(CF.DeviceInformation.Info.EPPCommandResultMask, file2cf.DEVICE_INFORMATION.EEP_COMMAND_RESULT_MASK);
					this.deviceInformation.SetInfo(CF.DeviceInformation.Info.EPPCommandResultValue, file2cf.DEVICE_INFORMATION.EEP_COMMAND_RESULT_VALUE);

					if (file2cf.DEVICE_INFORMATION.SECTIONS != null)
					{
						this.deviceInformation.Sections.Clear();
						foreach (File2CFHelper.LowLevel.File2CF.SECTION rawSection in file2cf.DEVICE_INFORMATION.SECTIONS)
						{
							File2CFHelper.HighLevel.CF.Section section = new File2CFHelper.HighLevel.CF.Section();
							section.ID = rawSection.ID;
							section.ParameterStartAddress = rawSection.START_PARAMETERS_ADDRESS;
							section.ParameterLength = rawSection.PARAMETERS_LENGTH;
							deviceInformation.Sections.Add(section.ID, section);
						}
					}
				}
				
				// The three configuration sets are mapped by the same ExtractVariables into their
				// own dictionaries.
				if ((file2cf.VARIABLES_DESCRIPTION != null) && (file2cf.VARIABLES_DESCRIPTION.CONFIGURATIONS != null))
				{
					this.ExtractVariables(file2cf, file2cf.VARIABLES_DESCRIPTION.CONFIGURATIONS, configurations);
				}
				if ((file2cf.E2PROM_KEY_SECTION != null) && (file2cf.E2PROM_KEY_SECTION.CONFIGURATIONS != null))
				{
					this.ExtractVariables(file2cf, file2cf.E2PROM_KEY_SECTION.CONFIGURATIONS, e2PROM_configurations);
				}
				if ((file2cf.FILE_TXT_SECTION != null) && (file2cf.FILE_TXT_SECTION.CONFIGURATIONS != null))
				{
					this.ExtractVariables(file2cf, file2cf.FILE_TXT_SECTION.CONFIGURATIONS, file_txt_configurations);
				}

				// Supervisor data, ports included, is read only when both SV_INFORMATION and
				// SV_VARIABLES are present.
				if ((file2cf.SV_INFORMATION != null) && (file2cf.SV_VARIABLES != null))
				{
					this.sv.HardwareID = file2cf.SV_INFORMATION.HW_ID;
					this.sv.OemID = file2cf.SV_INFORMATION.OEM_ID;
					this.sv.SoftwareVersion = file2cf.SV_INFORMATION.SOFTWARE_VERSION;

					foreach (File2CFHelper.LowLevel.File2CF.SV_VARIABLE rawVar in file2cf.SV_VARIABLES)
					{
						// An array variable is flattened: each item is stored as "Parent.Item" and
						// the parent itself is not added.
						if (rawVar.SV_VARIABLES != null)
						{
							foreach (File2CFHelper.LowLevel.File2CF.SV_VARIABLE rawArrayVar in rawVar.SV_VARIABLES)
							{
								File2CFHelper.HighLevel.CF.SVVariable newVar = this.CreateNewSVVar(rawArrayVar, rawVar.VAR_MNEMONIC_NAME);
								this.sv.Variables.Add(newVar.Name, newVar);
							}
						}
						else
						{
							File2CFHelper.HighLevel.CF.SVVariable newVar = this.CreateNewSVVar(rawVar, "");
							this.sv.Variables.Add(newVar.Name, newVar);
						}
					}
					if (file2cf.SV_EXTENDED_PORTS != null)
					{
						foreach (File2CFHelper.LowLevel.File2CF.SV_EXTENDED_PORT port in file2cf.SV_EXTENDED_PORTS)
						{
							File2CFHelper.HighLevel.CF.SupervisorPort newPort = new File2CFHelper.HighLevel.CF.SupervisorPort(port.ID);
							// Port variables are flattened the same way as the main list, into the
							// port's own dictionary.
							foreach (File2CFHelper.LowLevel.File2CF.SV_VARIABLE rawVar in port.SV_VARIABLES)
							{
								if (rawVar.SV_VARIABLES != null)
								{
									foreach (File2CFHelper.LowLevel.File2CF.SV_VARIABLE rawArrayVar in rawVar.SV_VARIABLES)
									{
										File2CFHelper.HighLevel.CF.SVVariable newVar = this.CreateNewSVVar(rawArrayVar, rawVar.VAR_MNEMONIC_NAME);
										newPort.Variables.Add(newVar.Name, newVar);
									}
								}
								else
								{
									File2CFHelper.HighLevel.CF.SVVariable newVar = this.CreateNewSVVar(rawVar, "");
									newPort.Variables.Add(newVar.Name, newVar);
								}
							}
							this.svPorts.Add(port.ID, newPort);
						}
						
					}
				}

				// LON data is read only when the section has a variable list; the two enums are
				// cast from their integers unchecked.
				if ((file2cf.LON_SECTION != null) && (file2cf.LON_SECTION.LON_VARIABLES != null))
				{
					this.lon.BootID = file2cf.LON_SECTION.BOOT_ID;
					this.lon.DriverType = file2cf.LON_SECTION.DRIVER_TYPE;
					this.lon.FlashSignature = file2cf.LON_SECTION.FLASH_SIGNATURE;
					this.lon.NeuronType = file2cf.LON_SECTION.NEURON_TYPE;
					this.lon.NodeSDString = file2cf.LON_SECTION.NODE_SD_STRING;
					this.lon.SpID = file2cf.LON_SECTION.SPID;
					this.lon.SystemImage = file2cf.LON_SECTION.SYSTEM_IMAGE;
					foreach (File2CFHelper.LowLevel.File2CF.LON_VARIABLE rawVariable in file2cf.LON_SECTION.LON_VARIABLES)
					{
						File2CFHelper.HighLevel.CF.LonVariable lonVar = new File2CFHelper.HighLevel.CF.LonVariable(rawVariable.SYMBOLIC_NAME);
						lonVar.PriberoIndex = rawVariable.PRIBERO_INDEX;
						lonVar.PriberoType = rawVariable.PRIBERO_TYPE;
						lonVar.PriberoRW = (CF.LonVariable.LonPriberoRWOptions)rawVariable.PRIBERO_RW;
						lonVar.PriberoConversionFactor = rawVariable.PRIBERO_CONVERSION_FACTOR;
						lonVar.MeasurementUnit = (CF.LonVariable.MeasurementUnitOptions)rawVariable.MEASUREMENT_UNIT;
						lonVar.DescriptionKey = rawVariable.LANGUAGE_DESCRIPTION_KEY;
						lonVar.Description = rawVariable.LON_DESCRIPTION;
						lonVar.NvDirection = rawVariable.NV_DIRECTION;
						lonVar.NvName = rawVariable.NV_NAME;
						lonVar.NvType = rawVariable.NV_TYPE;
						lonVar.NvVirtualDigitalBitIndex = rawVariable.NV_VIR_DIG_BIT_INDEX;
						lonVar.NvVirtualDigitalName = rawVariable.NV_VIR_DIG_NAME;
						this.lon.Variables.Add(lonVar.Name, lonVar);
					}
				}

				if ((file2cf.BACNET_SECTION != null) && (file2cf.BACNET_SECTION.BACNET_VARIABLES != null))
				{
					foreach (File2CFHelper.LowLevel.File2CF.BACNET_VARIABLE bacnetVariable in file2cf.BACNET_SECTION.BACNET_VARIABLES)
					{
						File2CFHelper.HighLevel.CF.BacNetVariable newVar = new File2CFHelper.HighLevel.CF.BacNetVariable(bacnetVariable.REAL_NAME);
						// The object type name is parsed ignoring case; an unknown name throws,
						// which makes Load return false.
						newVar.ObjectType = (CF.BacNetVariable.BacNetObjectType)Enum.Parse(typeof(CF.BacNetVariable.BacNetObjectType), bacnetVariable.OBJECT_TYPE, true);
						newVar.ObjectInstance = bacnetVariable.OBJECT_INSTANCE;
						newVar.ObjectName = bacnetVariable.OBJECT_NAME;
						newVar.ObjectDescription = bacnetVariable.OBJECT_DESCRIPTION;
						newVar.Units = bacnetVariable.UNITS;
						newVar.CommunicationDirection = bacnetVariable.COMMUNICATION_DIRECTION;
						newVar.COVIncrement = bacnetVariable.COV_INCREMENT;
						this.bacNet.Variables.Add(newVar.RealName, newVar);
					}
				}

				if ((file2cf.E2PROM_INFORMATION != null) && (file2cf.E2PROM_INFORMATION.CHECKSUMS != null))
				{
					foreach (File2CFHelper.LowLevel.File2CF.CHECKSUM rawChecksum in file2cf.E2PROM_INFORMATION.CHECKSUMS)
					{
						CF.Checksum newCheck = new File2CFHelper.HighLevel.CF.Checksum();
						newCheck.Id = rawChecksum.ID;
						newCheck.ParametersAddress = rawChecksum.START_PARAMETERS_ADDRESS;
						newCheck.ParametersLength = rawChecksum.PARAMETERS_LENGTH;
						newCheck.ChecksumAddress = rawChecksum.CHECKSUM_ADDRESS;
						newCheck.ChecksumLength = rawChecksum.CHECKSUM_LENGTH;
						// Checksums are keyed by ID, so a repeated ID in either table throws.
						this.e2PROM_informations.Checksums.Add(newCheck.Id, newCheck);
					}
				}

				if ((file2cf.FILE_TXT_INFORMATION != null) && (file2cf.FILE_TXT_INFORMATION.CHECKSUMS != null))
				{
					foreach (File2CFHelper.LowLevel.File2CF.CHECKSUM rawChecksum in file2cf.FILE_TXT_INFORMATION.CHECKSUMS)
					{
						CF.Checksum newCheck = new File2CFHelper.HighLevel.CF.Checksum();
						newCheck.Id = rawChecksum.ID;
						newCheck.ParametersAddress = rawChecksum.START_PARAMETERS_ADDRESS;
						newCheck.ParametersLength = rawChecksum.PARAMETERS_LENGTH;
						newCheck.ChecksumAddress = rawChecksum.CHECKSUM_ADDRESS;
						newCheck.ChecksumLength = rawChecksum.CHECKSUM_LENGTH;
						this.file_txt_informations.Checksums.Add(newCheck.Id, newCheck);
					}
				}

				if ((file2cf.VARIABLE_RULES != null) && (file2cf.VARIABLE_RULES.RULES != null))
				{
					foreach (File2CFHelper.LowLevel.File2CF.RULE rawRule in file2cf.VARIABLE_RULES.RULES)
					{
						File2CFHelper.HighLevel.CF.Rule newRule = new File2CFHelper.HighLevel.CF.Rule();
						newRule.Source = rawRule.CODE;
						// The stored name gets "System." in front, so "Int32" becomes
						// System.Int32; a name that doesn't resolve gives null. FillRawData strips
						// the prefix again.
						newRule.ReturnType = Type.GetType("System." + rawRule.RETURN_TYPE);
						newRule.Name = rawRule.NAME;

						if (rawRule.RULE_PARAMS != null)
						{
							foreach (File2CFHelper.LowLevel.File2CF.RULE_PARAM rawRulePar in rawRule.RULE_PARAMS)
							{
								File2CFHelper.HighLevel.CF.RulePar newRulePar = new File2CFHelper.HighLevel.CF.RulePar();
								newRulePar.ID = rawRulePar.ID;
								newRulePar.ParType = Type.GetType("System." + rawRulePar.TYPE);
								newRule.Pars.Add(newRulePar.ID, newRulePar);
							}
						}
						this.rules.Add(newRule.Name, newRule);
					}
				}
			}
			catch (Exception)
			{
				throw;
			}
			return true;
		}

		/// <summary>
		/// Walks configurations, then categories, then variables, adding each to the given
		/// dictionary. A variable with child VARIABLES is flattened into one entry per child, with
		/// the parent passed along, and the parent itself is not stored.
		/// </summary>
		private void ExtractVariables(File2CFHelper.LowLevel.File2CF.File2CF file2cf, File2CFHelper.LowLevel.File2CF.CONFIGURATION[] configs, Dictionary<string, CF.Configuration> configurations)
		{
			foreach (File2CFHelper.LowLevel.File2CF.CONFIGURATION rawConfig in configs)
			{
				File2CFHelper.HighLevel.CF.Configuration config = new File2CFHelper.HighLevel.CF.Configuration(rawConfig.NAME);
				config.Size = rawConfig.SIZE;
				configurations.Add(config.Name, config);

				if (rawConfig.CATEGORIES != null)
				{
					foreach (File2CFHelper.LowLevel.File2CF.CATEGORY rawCategory in rawConfig.CATEGORIES)
					{
						File2CFHelper.HighLevel.CF.Category category = new File2CFHelper.HighLevel.CF.Category(rawCategory.NAME);
						category.TrasnlationKey = rawCategory.LANGUAGE_KEY;
						config.Categories.Add(category.Name, category);
						
                        if (rawCategory.VARIABLES != null)
						{
							foreach (File2CFHelper.LowLevel.File2CF.VARIABLE rawVariable in rawCategory.VARIABLES)
							{
								if (rawVariable.VARIABLES == null)
								{
									CreateNewVar(category, rawVariable, null);
								}
								else
								{
									foreach (File2CFHelper.LowLevel.File2CF.VARIABLE rawArrayVar in rawVariable.VARIABLES)
									{
										CreateNewVar(category, rawArrayVar, rawVariable);
									}
								}
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Copies every low-level field into a new Variable and adds it to the category; a repeated
		/// name throws. Visibility, uploadability and first-startup each take both the current
		/// value and the default from the same default byte.
		/// </summary>
		private static void CreateNewVar(Category category, File2CFHelper.LowLevel.File2CF.VARIABLE var, File2CFHelper.LowLevel.File2CF.VARIABLE varFather)
		{
			CF.Variable newVar = new File2CFHelper.HighLevel.CF.Variable(var.VAR_MNEMONIC_NAME);
			
			newVar.AccessLevel = var.ACCESS_LEVEL;
			newVar.Address = var.VAR_ADDRESS;
			newVar.Alarm = (var.VAR_ALARM == 1 ? true : false);
			newVar.AlarmResetable = (var.VAR_ALARM_RESET == 1 ? true : false);
			newVar.BitPosition = var.VAR_BIT_POSITION;
			newVar.Channel = var.VAR_CHANNEL;
			newVar.Default = var.VAR_DEFAULT_VALUE;
			newVar.Description = var.VARIABLE_DESCRIPTION;
			newVar.DescriptionKey = var.LANGUAGE_DESCRIPTION_KEY;
			newVar.Dimension = var.VAR_DIMENSION;
			newVar.FieldFormat = var.VAR_FIELD_FORMAT;
			newVar.Force = (var.VAR_FORCE == 1 ? true : false);
			newVar.IO = (CF.VarIO)var.VAR_INPUT_OUTPUT;
			newVar.Length = var.VAR_LENGTH;
			newVar.Max = var.VAR_MAX;
			newVar.Min = var.VAR_MIN;
			newVar.MaxRif = var.VAR_MAX_RIF_NAME;
			newVar.MinRif = var.VAR_MIN_RIF_NAME;
			newVar.Order = var.VAR_ORDER;
			newVar.ReadSeq = var.VAR_READ_SEQUENCE;
			newVar.WriteSeq = var.VAR_WRITE_SEQUENCE;
			newVar.RW = (CF.VarRW)var.VAR_RW;
			newVar.Signed = (var.SIGNED_UNSIGNED == 1 ? true : false);
			newVar.Items = var.VAR_ITEMS;
			newVar.ItemsBases = var.VAR_ITEMS_BASES;
			newVar.Type = (CF.VarType)var.VAR_TYPE;
			newVar.ViewFormat = var.VAR_VIS_FORMAT;
			newVar.Virtualizable = (var.VAR_VIRTUALIZATION == 1 ? true : false);
			newVar.Visibility = (CF.VarVisibility)var.VAR_DEFAULT_VISIBILITY;
			newVar.VisibilityAddress = var.VAR_VISIBILITY_ADDRESS;
			newVar.VisibilityLength = var.VAR_VISIBILITY_LENGTH;
			newVar.VisibilityBitPosition = var.VAR_VISIBILITY_BITPOSITION;
			newVar.VisibilityDefault = (CF.VarVisibility)var.VAR_DEFAULT_VISIBILITY;
			newVar.Uploadability = (CF.VarUploadability)var.VAR_DEFAULT_UPLOADABILITY;
			newVar.UploadabilityAddress = var.VAR_UPLOADABILITY_ADDRESS;
			newVar.UploadabilityLength = var.VAR_UPLOADABILITY_LENGTH;
			newVar.UploadabilityBitPosition = var.VAR_UPLOADABILITY_BITPOSITION;
			newVar.UploadabilityDefault = (CF.VarUploadability)var.VAR_DEFAULT_UPLOADABILITY;
			newVar.FirstStartup = (CF.VarFirstStartup)var.VAR_DEFAULT_BOOT_VISIBILITY;
			newVar.FirstStartupAddress = var.VAR_BOOT_VISIBILITY_ADDRESS;
			newVar.FirstStartupLength = var.VAR_BOOT_VISIBILITY_LENGTH;
			newVar.FirstStartupBitPosition = var.VAR_BOOT_VISIBILITY_BITPOSITION;
			newVar.FirstStartupDefault = (CF.VarFirstStartup)var.VAR_DEFAULT_BOOT_VISIBILITY;
			newVar.Volatile = (var.VAR_VOLATILE == 1 ? true : false);
			newVar.WriteSeq = var.VAR_WRITE_SEQUENCE;
			newVar.EasyIndex = var.VAR_EZ_INDEX;
			if (varFather != null)
			{
				newVar.Father = varFather.VAR_MNEMONIC_NAME;
				newVar.Name = var.VAR_MNEMONIC_NAME;
				// An array item with no visibility address of its own (-1) takes the parent's
				// address, bit position, length and default. A parent default of 3 with an item
				// default of 0 gives F, since only a parent default of 0 gives Mask and only an
				// item default of 1 gives C.
				if (var.VAR_VISIBILITY_ADDRESS == -1)
				{
					newVar.Visibility = (CF.VarVisibility)((varFather.VAR_DEFAULT_VISIBILITY == 0) ? 0 : ((var.VAR_DEFAULT_VISIBILITY == 1) ? 1 : 2));
					newVar.VisibilityAddress = varFather.VAR_VISIBILITY_ADDRESS;
					newVar.VisibilityBitPosition = varFather.VAR_VISIBILITY_BITPOSITION;
					newVar.VisibilityLength = varFather.VAR_VISIBILITY_LENGTH;
					newVar.VisibilityDefault = (CF.VarVisibility)varFather.VAR_DEFAULT_VISIBILITY;
				}
			}

			newVar.FunctionType = (CF.VarFunctionType)((var.VAR_FUNCTION_TYPE == 0) ? 0 : 1);

			// Each evaluation block becomes an Evaluation whose parameters are keyed by name, so a
			// repeated parameter name throws.
			if (var.EVALUATE_READ_CODE != null)
			{
				CF.Evaluation ev = new File2CFHelper.HighLevel.CF.Evaluation();
				ev.Name = var.EVALUATE_READ_CODE.NAME;
				foreach (File2CFHelper.LowLevel.File2CF.PARAM rev in var.EVALUATE_READ_CODE.PARAMS)
				{
					CF.Parameter par = new File2CFHelper.HighLevel.CF.Parameter();
					par.Name = rev.NAME;
					par.Value = rev.VALUE;
					ev.Parameters.Add(par.Name, par);
				}
				newVar.EvaluateReadCode = ev;
			}

			if (var.EVALUATE_WRITE_CODE != null)
			{
				CF.Evaluation ev = new File2CFHelper.HighLevel.CF.Evaluation();
				ev.Name = var.EVALUATE_WRITE_CODE.NAME;
				foreach (File2CFHelper.LowLevel.File2CF.PARAM rev in var.EVALUATE_WRITE_CODE.PARAMS)
				{
					CF.Parameter par = new File2CFHelper.HighLevel.CF.Parameter();
					par.Name = rev.NAME;
					par.Value = rev.VALUE;
					ev.Parameters.Add(par.Name, par);
				}
				newVar.EvaluateWriteCode = ev;
			}

			if (var.EVALUATE_RAW_WRITE_CODE != null)
			{
				CF.Evaluation ev = new File2CFHelper.HighLevel.CF.Evaluation();
				ev.Name = var.EVALUATE_RAW_WRITE_CODE.NAME;
				foreach (File2CFHelper.LowLevel.File2CF.PARAM rev in var.EVALUATE_RAW_WRITE_CODE.PARAMS)
				{
					CF.Parameter par = new File2CFHelper.HighLevel.CF.Parameter();
					par.Name = rev.NAME;
					par.Value = rev.VALUE;
					ev.Parameters.Add(par.Name, par);
				}
				newVar.EvaluateRawWriteCode = ev;
			}

			category.Variables.Add(newVar.Name, newVar);
		}

		private SVVariable CreateNewSVVar(File2CFHelper.LowLevel.File2CF.SV_VARIABLE @var, string prefix)
		{
			// An array item's name becomes "Parent.Item"; a plain variable passes "" and keeps its
			// own name.
			if (prefix != "") prefix += ".";
			SVVariable newVar = new SVVariable(prefix + @var.VAR_MNEMONIC_NAME);
			
			newVar.BitPosition = var.VAR_BIT_POSITION;
			newVar.Category = var.VAR_CATEGORY;
			newVar.Default = var.VAR_DEFAULT_VALUE;
			newVar.DescriptionKey = var.LANGUAGE_DESCRIPTION_KEY;
			newVar.Dimension = var.VAR_DIMENSION;
			newVar.FieldFormat = var.VAR_FIELD_FORMAT;
			newVar.HACCP = (var.VAR_HACCP == 1 ? true : false);
			newVar.History = (var.VAR_HISTORY == 1 ? true : false);
			newVar.HistoryDepth = var.VAR_HISTORY_DEPTH;
			newVar.HistoryFrequency = var.VAR_HISTORY_FREQUENCY;
			newVar.HistoryVariation = var.VAR_HISTORY_VARIATION;
			newVar.Index = var.VAR_INDEX;
			newVar.IndexWrite = var.VAR_INDEX_WRITE;
			// A stored length of 0 falls back to the dimension, so length 0 with dimension 16
			// gives 16.
			newVar.Length = (var.VAR_LENGTH == 0) ? var.VAR_DIMENSION : var.VAR_LENGTH;
			newVar.Max = var.VAR_MAX;
			newVar.MaxRifName = var.VAR_MAX_RIF_NAME;
			newVar.Min = var.VAR_MIN;
			newVar.MinRifName = var.VAR_MIN_RIF_NAME;
			newVar.Priority = var.VAR_PRIORITY;
			newVar.Relay = (var.VAR_RELAY == 1 ? true : false);
			newVar.RW = (CF.SVVarRW)var.VAR_RW;
			newVar.Signed = (var.SIGNED_UNSIGNED == 1 ? true : false);
			newVar.Type = (CF.SVVarType)var.VAR_TYPE;
			newVar.Unit = var.VAR_UNIT;
			newVar.ViewFormat = var.VAR_VIS_FORMAT;
			newVar.Visibility = var.VAR_VISIBILITY;

			return newVar;
		}

		/// <summary>
		/// Builds every low-level section, even an empty one, as a zero-length array. Arrays are
		/// sized from the dictionary counts and filled in enumeration order; flattened array items
		/// are written as single entries under their dotted or plain names, without regrouping. The
		/// nested blocks run straight through to the final return.
		/// </summary>
		private bool FillRawData(File2CFHelper.LowLevel.File2CF.File2CF file2cf)
		{
			file2cf.HEADER = new File2CFHelper.LowLevel.File2CF.Header();
			file2cf.HEADER.SCHEMA_VERSION = this.header.SchemaVer;
			file2cf.HEADER.GENERATOR = this.header.Generator;
			// The same layout ExtractRawData parses back.
			file2cf.HEADER.GENERATION_DATE = this.header.GeneratorDate.ToString("yyyyMMddHHmmss");

			file2cf.DEVICE_DESCRIPTION = new File2CFHelper.LowLevel.File2CF.Device_Description();
			file2cf.DEVICE_DESCRIPTION.HW_TYPE = this.device.HWType;
			file2cf.DEVICE_DESCRIPTION.LITTLE_BIG_ENDIAN_CONVENTION = (this.device.BigEndian ? "1" : "0");
			file2cf.DEVICE_DESCRIPTION.BIOS_VERSION = this.device.BiosVer;
			file2cf.DEVICE_DESCRIPTION.BOOT_VERSION = this.device.BootVer;
			file2cf.DEVICE_DESCRIPTION.FW_VERSION = this.device.FWVer;
			file2cf.DEVICE_DESCRIPTION.DB_VERSION = this.device.DBVer;

			file2cf.DEVICE_INFORMATION = new File2CFHelper.LowLevel.File2CF.Device_Information();
			string s = this.deviceInformation.GetInfo(CF.DeviceInformation.Info.WatchdogPosition);
			// Only the watchdog position is skipped when empty; the other entries are assigned
			// whatever GetInfo returns.
			if (s != "")
			{
				file2cf.DEVICE_INFORMATION.WATCHDOG_POSITION = s;
			}
			file2cf.DEVICE_INFORMATION.WATCHDOG_VALUE = this.deviceInformation.GetInfo(CF.DeviceInformation.Info.WatchdogValue);
			file2cf.DEVICE_INFORMATION.WATCHDOG_DELAY = this.deviceInformation.GetInfo(CF.DeviceInformation.Info.WatchdogDelay);
			file2cf.DEVICE_INFORMATION.TEST_POSITION= this.deviceInformation.GetInfo(CF.DeviceInformation.Info.TestPosition);
			file2cf.DEVICE_INFORMATION.TEST_REFRESH_1 = this.deviceInformation.GetInfo(CF.DeviceInformation.Info.TestRefresh1);
			file2cf.DEVICE_INFORMATION.TEST_REFRESH_2 = this.deviceInformation.GetInfo(CF.DeviceInformation.Info.TestRefresh2);
			file2cf.DEVICE_INFORMATION.WRITING_TIME = this.deviceInformation.GetInfo(CF.DeviceInformation.Info.WritingTime);
			file2cf.DEVICE_INFORMATION.RAM_BASE_OFFSET = this.deviceInformation.GetInfo(CF.DeviceInformation.Info.RamBaseOffset);
			file2cf.DEVICE_INFORMATION.EEP_COMMAND_ADDR = this.deviceInformation.GetInfo(CF.DeviceInformation.Info.EPPCommandAddr);
			file2cf.DEVICE_INFORMATION.EEP_COMMAND_VALUE = this.deviceInformation.GetInfo(CF.DeviceInformation.Info.EPPCommandValue);
			file2cf.DEVICE_INFORMATION.EEP_COMMAND_RESULT_ADDR = this.deviceInformation.GetInfo(CF.DeviceInformation.Info.EPPCommandResultAddr);
			file2cf.DEVICE_INFORMATION.EEP_COMMAND_RESULT_MASK = this.deviceInformation.GetInfo(CF.DeviceInformation.Info.EPPCommandResultMask);
			file2cf.DEVICE_INFORMATION.EEP_COMMAND_RESULT_VALUE = this.deviceInformation.GetInfo(CF.DeviceInformation.Info.EPPCommandResultValue);

			file2cf.DEVICE_INFORMATION.SECTIONS = new File2CFHelper.LowLevel.File2CF.SECTION[this.deviceInformation.Sections.Count];
			int j = 0;
			foreach (File2CFHelper.HighLevel.CF.Section section in this.deviceInformation.Sections.Values)
			{
				file2cf.DEVICE_INFORMATION.SECTIONS[j] = new File2CFHelper.LowLevel.File2CF.SECTION();
				file2cf.DEVICE_INFORMATION.SECTIONS[j].ID = section.ID;
				file2cf.DEVICE_INFORMATION.SECTIONS[j].START_PARAMETERS_ADDRESS = section.ParameterStartAddress;
				file2cf.DEVICE_INFORMATION.SECTIONS[j].PARAMETERS_LENGTH = section.ParameterLength;
				j++;
			}
			file2cf.VARIABLES_DESCRIPTION = new File2CFHelper.LowLevel.File2CF.Variable_Description();
			file2cf.VARIABLES_DESCRIPTION.CONFIGURATIONS = new File2CFHelper.LowLevel.File2CF.CONFIGURATION[this.configurations.Count];
			this.FillVariables(file2cf.VARIABLES_DESCRIPTION.CONFIGURATIONS, this.configurations);

			file2cf.SV_INFORMATION = new File2CFHelper.LowLevel.File2CF.SV_Information();
			file2cf.SV_INFORMATION.HW_ID = this.sv.HardwareID;
			file2cf.SV_INFORMATION.OEM_ID = this.sv.OemID;
			file2cf.SV_INFORMATION.SOFTWARE_VERSION = this.sv.SoftwareVersion;
			file2cf.SV_VARIABLES = new File2CFHelper.LowLevel.File2CF.SV_VARIABLE[this.sv.Variables.Count];

			int i = 0;
			foreach (SVVariable svVar in this.sv.Variables.Values)
			{
				File2CFHelper.LowLevel.File2CF.SV_VARIABLE raw = new File2CFHelper.LowLevel.File2CF.SV_VARIABLE();
				raw.LANGUAGE_DESCRIPTION_KEY = svVar.DescriptionKey;
				// Dimension, length, bit position, field format, RW and type are narrowed to byte
				// for the low-level record.
				raw.SIGNED_UNSIGNED = (byte)(svVar.Signed ? 1 : 0);
				raw.VAR_BIT_POSITION = (byte)svVar.BitPosition;
				raw.VAR_CATEGORY = svVar.Category;
				raw.VAR_DEFAULT_VALUE = svVar.Default;
				raw.VAR_DIMENSION = (byte)svVar.Dimension;
				raw.VAR_FIELD_FORMAT = (byte)svVar.FieldFormat;
				raw.VAR_HACCP = (svVar.HACCP ? 1 : 0);
				raw.VAR_HISTORY = (svVar.History ? 1 : 0);
				raw.VAR_HISTORY_DEPTH = svVar.HistoryDepth;
				raw.VAR_HISTORY_FREQUENCY = svVar.HistoryFrequency;
				raw.VAR_HISTORY_VARIATION = svVar.HistoryVariation;
				raw.VAR_INDEX = svVar.Index;
				raw.VAR_INDEX_WRITE = svVar.IndexWrite;
				raw.VAR_LENGTH = (byte)svVar.Length;
				// Limits are written only when one of them is non-zero; otherwise the raw record
				// keeps its own initial values.
				if ((svVar.Max != 0) || (svVar.Min != 0))
				{
					raw.VAR_MAX = svVar.Max;
					raw.VAR_MIN = svVar.Min;
				}
				raw.VAR_MAX_RIF_NAME = svVar.MaxRifName;
				raw.VAR_MIN_RIF_NAME = svVar.MinRifName;
				raw.VAR_MNEMONIC_NAME = svVar.Name;
				raw.VAR_PRIORITY = svVar.Priority;
				raw.VAR_RELAY = (svVar.Relay ? 1 : 0);
				raw.VAR_RW = (byte)svVar.RW;
				raw.VAR_TYPE = (byte)svVar.Type;
				raw.VAR_UNIT = svVar.Unit;
				raw.VAR_VIS_FORMAT = svVar.ViewFormat;
				raw.VAR_VISIBILITY = svVar.Visibility;

				file2cf.SV_VARIABLES[i] = raw;
				i++;
			}

			// Ports are written with the same field mapping as the main supervisor list; i is
			// reset for each port.
			file2cf.SV_EXTENDED_PORTS = new File2CFHelper.LowLevel.File2CF.SV_EXTENDED_PORT[this.svPorts.Count];
			{
				int port = 0;
				foreach (File2CFHelper.HighLevel.CF.SupervisorPort svPort in this.svPorts.Values)
				{
					File2CFHelper.LowLevel.File2CF.SV_EXTENDED_PORT rawPort = new File2CFHelper.LowLevel.File2CF.SV_EXTENDED_PORT();
					rawPort.ID = svPort.ID;
					rawPort.SV_VARIABLES = new File2CFHelper.LowLevel.File2CF.SV_VARIABLE[svPort.Variables.Count];
					i = 0;
					foreach (SVVariable svVar in svPort.Variables.Values)
					{
						File2CFHelper.LowLevel.File2CF.SV_VARIABLE raw = new File2CFHelper.LowLevel.File2CF.SV_VARIABLE();
						raw.LANGUAGE_DESCRIPTION_KEY = svVar.DescriptionKey;
						raw.SIGNED_UNSIGNED = (byte)(svVar.Signed ? 1 : 0);
						raw.VAR_BIT_POSITION = (byte)svVar.BitPosition;
						raw.VAR_CATEGORY = svVar.Category;
						raw.VAR_DEFAULT_VALUE = svVar.Default;
						raw.VAR_DIMENSION = (byte)svVar.Dimension;
						raw.VAR_FIELD_FORMAT = (byte)svVar.FieldFormat;
						raw.VAR_HACCP = (svVar.HACCP ? 1 : 0);
						raw.VAR_HISTORY = (svVar.History ? 1 : 0);
						raw.VAR_HISTORY_DEPTH = svVar.HistoryDepth;
						raw.VAR_HISTORY_FREQUENCY = svVar.HistoryFrequency;
						raw.VAR_HISTORY_VARIATION = svVar.HistoryVariation;
						raw.VAR_INDEX = svVar.Index;
						raw.VAR_INDEX_WRITE = svVar.IndexWrite;
						raw.VAR_LENGTH = (byte)svVar.Length;
						if ((svVar.Max != 0) || (svVar.Min != 0))
						{
							raw.VAR_MAX = svVar.Max;
							raw.VAR_MIN = svVar.Min;
						}
						raw.VAR_MAX_RIF_NAME = svVar.MaxRifName;
						raw.VAR_MIN_RIF_NAME = svVar.MinRifName;
						raw.VAR_MNEMONIC_NAME = svVar.Name;
						raw.VAR_PRIORITY = svVar.Priority;
						raw.VAR_RELAY = (svVar.Relay ? 1 : 0);
						raw.VAR_RW = (byte)svVar.RW;
						raw.VAR_TYPE = (byte)svVar.Type;
						raw.VAR_UNIT = svVar.Unit;
						raw.VAR_VIS_FORMAT = svVar.ViewFormat;
						raw.VAR_VISIBILITY = svVar.Visibility;

						rawPort.SV_VARIABLES[i] = raw;
						i++;
					}
					file2cf.SV_EXTENDED_PORTS[port] = rawPort;
					port++;
				}
			}

			// LON, BACnet, checksum and rule sections follow, each rebuilt from its collection.
			file2cf.LON_SECTION = new File2CFHelper.LowLevel.File2CF.LON_Section();
			file2cf.LON_SECTION.BOOT_ID = this.lon.BootID;
			file2cf.LON_SECTION.DRIVER_TYPE = this.lon.DriverType;
			file2cf.LON_SECTION.FLASH_SIGNATURE = this.lon.FlashSignature;
			file2cf.LON_SECTION.NEURON_TYPE = this.lon.NeuronType;
			file2cf.LON_SECTION.NODE_SD_STRING = this.lon.NodeSDString;
			file2cf.LON_SECTION.SPID = this.lon.SpID;
			file2cf.LON_SECTION.SYSTEM_IMAGE = this.lon.SystemImage;
			file2cf.LON_SECTION.LON_VARIABLES = new File2CFHelper.LowLevel.File2CF.LON_VARIABLE[this.lon.Variables.Count];

			{
				int j2 = 0;
				foreach (File2CFHelper.HighLevel.CF.LonVariable lonVar in this.lon.Variables.Values)
				{
					File2CFHelper.LowLevel.File2CF.LON_VARIABLE rawLonVar = new File2CFHelper.LowLevel.File2CF.LON_VARIABLE();
					rawLonVar.PRIBERO_INDEX = lonVar.PriberoIndex;
					rawLonVar.PRIBERO_TYPE = lonVar.PriberoType;
					rawLonVar.PRIBERO_RW = (int)lonVar.PriberoRW;
					rawLonVar.PRIBERO_CONVERSION_FACTOR = lonVar.PriberoConversionFactor;
					rawLonVar.MEASUREMENT_UNIT = (int)lonVar.MeasurementUnit;
					rawLonVar.LANGUAGE_DESCRIPTION_KEY = lonVar.DescriptionKey;
					rawLonVar.LON_DESCRIPTION = lonVar.Description;
					rawLonVar.NV_DIRECTION = lonVar.NvDirection;
					rawLonVar.NV_NAME = lonVar.NvName;
					rawLonVar.NV_TYPE = lonVar.NvType;
					rawLonVar.NV_VIR_DIG_BIT_INDEX = lonVar.NvVirtualDigitalBitIndex;
					rawLonVar.NV_VIR_DIG_NAME = lonVar.NvVirtualDigitalName;
					rawLonVar.SYMBOLIC_NAME = lonVar.Name;
					file2cf.LON_SECTION.LON_VARIABLES[j2] = rawLonVar;
					j2++;
				}

				file2cf.BACNET_SECTION = new File2CFHelper.LowLevel.File2CF.BACNET_Section();
				file2cf.BACNET_SECTION.BACNET_VARIABLES = new File2CFHelper.LowLevel.File2CF.BACNET_VARIABLE[this.bacNet.Variables.Count];
				{
					int k = 0;
					foreach (File2CFHelper.HighLevel.CF.BacNetVariable bacnet in this.bacNet.Variables.Values)
					{
						File2CFHelper.LowLevel.File2CF.BACNET_VARIABLE newVar = new File2CFHelper.LowLevel.File2CF.BACNET_VARIABLE();
						newVar.REAL_NAME = bacnet.RealName;
						// The enum name is stored, matching the Enum.Parse on load.
						newVar.OBJECT_TYPE = bacnet.ObjectType.ToString();
						newVar.OBJECT_INSTANCE = bacnet.ObjectInstance;
						newVar.OBJECT_NAME = bacnet.ObjectName;
						newVar.OBJECT_DESCRIPTION = bacnet.ObjectDescription;
						newVar.UNITS = bacnet.Units;
						newVar.COMMUNICATION_DIRECTION = bacnet.CommunicationDirection;
						newVar.COV_INCREMENT = bacnet.COVIncrement;
						file2cf.BACNET_SECTION.BACNET_VARIABLES[k] = newVar;
						k++;
					}

					file2cf.E2PROM_KEY_SECTION = new File2CFHelper.LowLevel.File2CF.E2PROM_Key_Variables();
					file2cf.E2PROM_KEY_SECTION.CONFIGURATIONS = new File2CFHelper.LowLevel.File2CF.CONFIGURATION[this.e2PROM_configurations.Count];
					this.FillVariables(file2cf.E2PROM_KEY_SECTION.CONFIGURATIONS, this.e2PROM_configurations);

					file2cf.E2PROM_INFORMATION = new File2CFHelper.LowLevel.File2CF.E2PROM_Information();
					file2cf.E2PROM_INFORMATION.CHECKSUMS = new File2CFHelper.LowLevel.File2CF.CHECKSUM[this.e2PROM_informations.Checksums.Count];
					{
						int i2 = 0;
						foreach (File2CFHelper.HighLevel.CF.Checksum check in this.e2PROM_informations.Checksums.Values)
						{
							File2CFHelper.LowLevel.File2CF.CHECKSUM newCheck = new File2CFHelper.LowLevel.File2CF.CHECKSUM();
							newCheck.ID = check.Id;
							newCheck.START_PARAMETERS_ADDRESS = check.ParametersAddress;
							newCheck.PARAMETERS_LENGTH = check.ParametersLength;
							newCheck.CHECKSUM_ADDRESS = check.ChecksumAddress;
							// Checksum lengths are narrowed to byte.
							newCheck.CHECKSUM_LENGTH = (byte)check.ChecksumLength;
							file2cf.E2PROM_INFORMATION.CHECKSUMS[i2] = newCheck;
							i2++;
						}

						file2cf.FILE_TXT_SECTION = new File2CFHelper.LowLevel.File2CF.File_Txt_Variables();
						file2cf.FILE_TXT_SECTION.CONFIGURATIONS = new File2CFHelper.LowLevel.File2CF.CONFIGURATION[this.file_txt_configurations.Count];
						this.FillVariables(file2cf.FILE_TXT_SECTION.CONFIGURATIONS, this.file_txt_configurations);

						file2cf.FILE_TXT_INFORMATION = new File2CFHelper.LowLevel.File2CF.File_Txt_Information();
						file2cf.FILE_TXT_INFORMATION.CHECKSUMS = new File2CFHelper.LowLevel.File2CF.CHECKSUM[this.file_txt_informations.Checksums.Count];
						{
							int i4 = 0;
							foreach (File2CFHelper.HighLevel.CF.Checksum check in this.file_txt_informations.Checksums.Values)
							{
								File2CFHelper.LowLevel.File2CF.CHECKSUM newCheck = new File2CFHelper.LowLevel.File2CF.CHECKSUM();
								newCheck.ID = check.Id;
								newCheck.START_PARAMETERS_ADDRESS = check.ParametersAddress;
								newCheck.PARAMETERS_LENGTH = check.ParametersLength;
								newCheck.CHECKSUM_ADDRESS = check.ChecksumAddress;
								newCheck.CHECKSUM_LENGTH = (byte)check.ChecksumLength;
								file2cf.FILE_TXT_INFORMATION.CHECKSUMS[i4] = newCheck;
								i4++;
							}

							file2cf.VARIABLE_RULES = new File2CFHelper.LowLevel.File2CF.Rules_Variable();
							file2cf.VARIABLE_RULES.RULES = new File2CFHelper.LowLevel.File2CF.RULE[this.rules.Count];

							int i3 = 0;
							{
								int k2 = 0;
								foreach (File2CFHelper.HighLevel.CF.Rule rule in this.rules.Values)
								{
									File2CFHelper.LowLevel.File2CF.RULE newRule = new File2CFHelper.LowLevel.File2CF.RULE();
									newRule.NAME = rule.Name;
									newRule.CODE = rule.Source;
									// The type is written without its "System." prefix, the form
									// ExtractRawData expects.
									newRule.RETURN_TYPE = rule.ReturnType.ToString().Replace("System.", "");
									newRule.RULE_PARAMS = new File2CFHelper.LowLevel.File2CF.RULE_PARAM[rule.Pars.Count];
									i3 = 0;
									foreach (File2CFHelper.HighLevel.CF.RulePar rulePar in rule.Pars.Values)
									{
										File2CFHelper.LowLevel.File2CF.RULE_PARAM newRulePar = new File2CFHelper.LowLevel.File2CF.RULE_PARAM();
										newRulePar.ID = rulePar.ID;
										newRulePar.TYPE = rulePar.ParType.ToString().Replace("System.", "");
										newRule.RULE_PARAMS[i3] = newRulePar;
										i3++;
									}
									file2cf.VARIABLE_RULES.RULES[k2] = newRule;
									k2++;
								}


								return true;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// The caller must size rawConfigs to configurations.Count. Each configuration, category
		/// and variable is written in dictionary order with indices i, j and k; the Father link of
		/// flattened items is not written.
		/// </summary>
		private void FillVariables(File2CFHelper.LowLevel.File2CF.CONFIGURATION[] rawConfigs, Dictionary<string, CF.Configuration> configurations)
		{
			int i = 0;
			foreach(File2CFHelper.HighLevel.CF.Configuration config in configurations.Values)
			{
				rawConfigs[i] = new File2CFHelper.LowLevel.File2CF.CONFIGURATION();
				rawConfigs[i].NAME = config.Name;
				rawConfigs[i].SIZE = config.Size;
				rawConfigs[i].CATEGORIES = new File2CFHelper.LowLevel.File2CF.CATEGORY[config.Categories.Count];
				
				int j = 0;
				foreach (File2CFHelper.HighLevel.CF.Category category in config.Categories.Values)
				{
					rawConfigs[i].CATEGORIES[j] = new File2CFHelper.LowLevel.File2CF.CATEGORY();
					rawConfigs[i].CATEGORIES[j].NAME = category.Name;
					rawConfigs[i].CATEGORIES[j].LANGUAGE_KEY = category.TrasnlationKey;
					rawConfigs[i].CATEGORIES[j].VARIABLES = new File2CFHelper.LowLevel.File2CF.VARIABLE[category.Variables.Count];
				
					int k = 0;
					foreach (File2CFHelper.HighLevel.CF.Variable var in category.Variables.Values)
					{
						rawConfigs[i].CATEGORIES[j].VARIABLES[k] = new File2CFHelper.LowLevel.File2CF.VARIABLE();
						File2CFHelper.LowLevel.File2CF.VARIABLE rawVar = rawConfigs[i].CATEGORIES[j].VARIABLES[k];
						rawVar.VAR_MNEMONIC_NAME = var.Name;
						rawVar.ACCESS_LEVEL = (byte)var.AccessLevel;
						rawVar.VAR_ADDRESS = var.Address;
						rawVar.VAR_ALARM = (byte)(var.Alarm ? 1 : 0);
						rawVar.VAR_ALARM_RESET = (byte)(var.AlarmResetable ? 1 : 0);
						rawVar.VAR_BIT_POSITION = (byte)var.BitPosition;
						rawVar.VAR_CHANNEL = (byte)var.Channel;
						rawVar.VAR_DEFAULT_VALUE = var.Default;
						rawVar.VARIABLE_DESCRIPTION = var.Description;
						rawVar.LANGUAGE_DESCRIPTION_KEY = var.DescriptionKey;
						rawVar.VAR_DIMENSION = (byte)var.Dimension;
						rawVar.VAR_FIELD_FORMAT = (byte)var.FieldFormat;
						rawVar.VAR_FORCE = (byte)(var.Force ? 1 : 0);
						// Input and Disable keep their codes; every other value is written as 2.
						rawVar.VAR_INPUT_OUTPUT = (byte)(var.IO == CF.VarIO.Disable ? 0 : (var.IO == CF.VarIO.Input ? 1 : 2));
						rawVar.VAR_LENGTH = (byte)var.Length;
						if ((var.Max != 0) || (var.Min != 0))
						{
							rawVar.VAR_MAX = var.Max;
							rawVar.VAR_MIN = var.Min;
						}
						rawVar.VAR_MAX_RIF_NAME = var.MaxRif;
						rawVar.VAR_MIN_RIF_NAME = var.MinRif;
						rawVar.VAR_ORDER = (byte)var.Order;
						rawVar.VAR_READ_SEQUENCE = (byte)var.ReadSeq;
						// None, ReadWrite and WriteOnly keep codes 0 to 2; any other value is
						// written as 3.
						rawVar.VAR_RW = (byte)((var.RW == CF.VarRW.None) ? 0 : ((var.RW == CF.VarRW.ReadWrite) ? 1 : ((var.RW == CF.VarRW.WriteOnly) ? 2 : 3)));
						rawVar.VAR_ITEMS = var.Items;
						rawVar.VAR_ITEMS_BASES = var.ItemsBases;
						rawVar.SIGNED_UNSIGNED = (byte)(var.Signed ? 1 : 0);
						rawVar.VAR_TYPE = (byte)var.Type;
						rawVar.VAR_VIS_FORMAT = var.ViewFormat;
						rawVar.VAR_VIRTUALIZATION = (byte)(var.Virtualizable ? 1 : 0);
						rawVar.VAR_VOLATILE = (byte)(var.Volatile ? 1 : 0);
						rawVar.VAR_WRITE_SEQUENCE = (byte)var.WriteSeq;
						rawVar.VAR_FUNCTION_TYPE = (byte)var.FunctionType;
						rawVar.VAR_VISIBILITY_ADDRESS = var.VisibilityAddress;
						rawVar.VAR_VISIBILITY_LENGTH = (byte)var.VisibilityLength;
						rawVar.VAR_VISIBILITY_BITPOSITION = (byte)var.VisibilityBitPosition;
						// Only the default visibility is written, not Visibility; on reload
						// CreateNewVar sets both from this byte. The same holds for uploadability
						// and first startup below.
						rawVar.VAR_DEFAULT_VISIBILITY = (byte)var.VisibilityDefault;
						rawVar.VAR_UPLOADABILITY_ADDRESS = var.UploadabilityAddress;
						rawVar.VAR_UPLOADABILITY_LENGTH = (byte)var.UploadabilityLength;
						rawVar.VAR_UPLOADABILITY_BITPOSITION = (byte)var.UploadabilityBitPosition;
						rawVar.VAR_DEFAULT_UPLOADABILITY = (byte)var.UploadabilityDefault;
						rawVar.VAR_BOOT_VISIBILITY_ADDRESS = var.FirstStartupAddress;
						rawVar.VAR_BOOT_VISIBILITY_LENGTH = (byte)var.FirstStartupLength;
						rawVar.VAR_BOOT_VISIBILITY_BITPOSITION = (byte)var.FirstStartupBitPosition;
						rawVar.VAR_DEFAULT_BOOT_VISIBILITY = (byte)var.FirstStartupDefault;
						rawVar.VAR_EZ_INDEX = var.EasyIndex;

						// Each evaluation block is written only when present, with its parameters
						// in dictionary order.
						if (var.EvaluateReadCode != null)
						{
							File2CFHelper.LowLevel.File2CF.Evaluate_Read_Code evRead = new File2CFHelper.LowLevel.File2CF.Evaluate_Read_Code();
							evRead.NAME = var.EvaluateReadCode.Name;
							rawVar.EVALUATE_READ_CODE = evRead;
							evRead.PARAMS = new File2CFHelper.LowLevel.File2CF.PARAM[var.EvaluateReadCode.Parameters.Count];
							int l = 0;
							foreach(File2CFHelper.HighLevel.CF.Parameter par in var.EvaluateReadCode.Parameters.Values)
							{
								evRead.PARAMS[l].NAME = par.Name;
								evRead.PARAMS[l].VALUE = par.Value;
								l++;
							}
						}

						if (var.EvaluateWriteCode != null)
						{
							File2CFHelper.LowLevel.File2CF.Evaluate_Write_Code evWrite = new File2CFHelper.LowLevel.File2CF.Evaluate_Write_Code();
							evWrite.NAME = var.EvaluateWriteCode.Name;
							rawVar.EVALUATE_WRITE_CODE = evWrite;
							evWrite.PARAMS = new File2CFHelper.LowLevel.File2CF.PARAM[var.EvaluateWriteCode.Parameters.Count];
							int l = 0;
							foreach(File2CFHelper.HighLevel.CF.Parameter par in var.EvaluateWriteCode.Parameters.Values)
							{
								evWrite.PARAMS[l].NAME = par.Name;
								evWrite.PARAMS[l].VALUE = par.Value;
								l++;
							}
						}

						if (var.EvaluateRawWriteCode != null)
						{
							File2CFHelper.LowLevel.File2CF.Evaluate_Raw_Write_Code evRawWrite = new File2CFHelper.LowLevel.File2CF.Evaluate_Raw_Write_Code();
							evRawWrite.NAME = var.EvaluateRawWriteCode.Name;
							rawVar.EVALUATE_RAW_WRITE_CODE = evRawWrite;
							evRawWrite.PARAMS = new File2CFHelper.LowLevel.File2CF.PARAM[var.EvaluateRawWriteCode.Parameters.Count];
							int l = 0;
							foreach (File2CFHelper.HighLevel.CF.Parameter par in var.EvaluateRawWriteCode.Parameters.Values)
							{
								evRawWrite.PARAMS[l].NAME = par.Name;
								evRawWrite.PARAMS[l].VALUE = par.Value;
								l++;
							}
						}
						k++;
					}
					j++;
				}
				i++;
			}
		}
	

		#endregion LowLevel Mapping
		#endregion Methods
	}

	
}
