/*
 * Coordinates a log-conversion model with a form view. It stores file paths and a culture in the
 * model, checks the view's current fields to enable or disable conversion, and turns the model's
 * numeric result codes into localized messages. wireUPControl has to run first, because the
 * setters and convert skip a model or view that has not been stored. In silent mode, wiring goes
 * straight on to reading command-line switches and converting. In normal mode it only seeds
 * defaults and loads the view's texts, which come from an XML language file beside the executable
 * when it exists and from built-in English strings otherwise.
 */
using System;
using System.IO;

namespace PLC
{
    /// <summary>
    /// Class represents the controller.
    /// MVC pattern take place here.
    /// Class that do all the work between Model & Gui
    /// </summary>
	class PLCControl:IPLCControl
	{
		/// <summary>
		/// enum modes of MDC Archive
		/// </summary>
        private enum mdcModes
		{
            /// <summary>
            /// Normal Mode of operation
            /// </summary>
            normal = 0,
            /// <summary>
            /// Silent Mode of operation
            /// </summary>
            silent = 1
		}
		/// <summary>
		/// enumeration for different errors
		/// </summary>
		private enum messageTypes
		{
			/// <summary>
			/// Informational message
			/// </summary>
			info=0,
			/// <summary>
			/// Error message
			/// </summary>
			error=1
		}


        /// <summary>
        /// Program finish with No error
        /// </summary>
        private const int ALL_OK = 0;
        /// <summary>
        /// Result file cannot be empty
        /// </summary>
        private const int RES_FILE_EMPTY = 1;
        /// <summary>
        /// Result file save path is not valid
        /// </summary>
        private const int RES_FILE_BAD_DIR = 2;
        /// <summary>
        /// Result file have no save name
        /// </summary>
        private const int RES_FILE_NO_NAME = 3;
        /// <summary>
        /// Result file must have .csv extension
        /// </summary>
        private const int RES_FILE_WRONG_EXT = 4;
        /// <summary>
        /// Log file not exist
        /// </summary>
        private const int LOG_FILE_NOT_EXIST = 5;
        /// <summary>
        /// Log file must have .csv extension
        /// </summary>
        private const int LOG_FILE_WRONG_EXT = 6;
        /// <summary>
        /// Log file cannot be empty
        /// </summary>
        private const int LOG_FILE_EMPTY = 7;
        /// <summary>
        /// Selected culture is not avaiable
        /// </summary>
        private const int CULT_NOT_VALID = 8;
        /// <summary>
        /// An error occur during reading/writing csv file
        /// </summary>
        private const int READ_WRITE_ERROR = 9;
        /// <summary>
        /// Conversion error
        /// </summary>
        private const int CONVERSION_ERROR = 10;
        /// <summary>
        /// Csv input line is wrong
        /// </summary>
        private const int CSV_INPUT_ERROR = 11;
        /// <summary>
        /// Log file size is zero
        /// </summary>
        private const int LOG_FILE_SIZE_ZERO = 12;
        /// <summary>
        /// CSV extension
        /// </summary>
        private const string EXT_CSV = ".csv";
        /// <summary>
        /// Italian Language
        /// </summary>
        private const string IT = "IT";
        /// <summary>
        /// English Language
        /// </summary>
        private const string EN = "EN";
        /// <summary>
        /// Local dir where this executable is.
        /// </summary>
        private string LOCALPATH = AppDomain.CurrentDomain.BaseDirectory;






		/// <summary>
		/// Language file name with disposition
		///</summary>
        private string languagefile = "";
        /// <summary>
        /// current program language
        /// </summary>
        private string currentLanguage = EN;



        /// <summary>
        /// language file avaible for this program
        /// </summary>
        private bool languageFileAvaible;
		/// <summary>
		/// Receives the paths and culture and performs convertLog; it is null until wireUPControl
		/// runs.
		/// </summary>
		private IPLCModel myModel;
		/// <summary>
		/// Validated by manageGui and given messages by convert; while it is null, no GUI refresh
		/// or message is produced.
		/// </summary>
		private IPLCGui myView;
        /// <summary>
        /// Holds an mdcModes value as an int. Only wireUPControl reads it, so a mode must be set
        /// before wiring to change anything.
        /// </summary>
        private int mdcMode;
        /// <summary>
        /// Control constructor, need mode of operation.
        /// </summary>
        /// <param name="mode">mode of operation</param>
		public PLCControl(int mode)
		{
            // The mode is only stored here; it takes effect later, in wireUPControl.
            this.mdcMode = mode;
            // Builds an absolute path such as <exe dir>\PLC_EN.xml. Because it is absolute, the
            // Path.Combine with the base directory inside XmlReader.readDescription leaves it
            // unchanged.
            this.languagefile = Path.Combine(this.LOCALPATH, "PLC_" + this.currentLanguage + ".xml");
            // When the file is missing, the flag keeps its default of false and every message
            // falls back to the built-in English text.
            if (File.Exists(this.languagefile))
            {
                this.languageFileAvaible = true;
            }
        }
        /// <summary>
        /// wireup the control, Model & View
        /// </summary>
        /// <param name="model">IModel model</param>
        /// <param name="view">IView view</param>
		public void wireUPControl(IPLCModel model,IPLCGui view)
		{
			// Both references are stored even when null; the setters test them again on every
			// call.
			myModel=model;
			myView=view;
			// Without a model nothing is seeded, and silent mode does not convert either.
			if (myModel!=null)
			{
                // Empty defaults make manageGui report an empty log or result field unless a
                // Log.csv sits next to the executable.
                string fileLogNamePath = "";
                string fileResultNamePath = "";

                // Both defaults are filled only when the default input exists, pairing Log.csv
                // with ConvertedLog.csv in the same directory; otherwise both stay empty.
                if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log.csv")))
                {
                    fileLogNamePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log.csv");
                    fileResultNamePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConvertedLog.csv");
                }
                // A mode other than 0 or 1 matches no case, so nothing is seeded and no texts are
                // loaded.
                switch (this.mdcMode)
                {
                    case (int)mdcModes.normal:
                        // With a view present, each of these three setters reruns manageGui, so
                        // validation runs three times during wiring.
                        this.setLogNamePath(fileLogNamePath);
                        this.setResultNamePath(fileResultNamePath);
                        // Passes the current culture's English name, which setCulture then matches
                        // by that same name against the installed cultures.
                        this.setCulture(System.Globalization.CultureInfo.CurrentCulture.EnglishName);
                        if (this.myView != null)
                        {
                            // Without the language file, the view keeps its own texts.
                            if (this.languageFileAvaible)
                            {
                                this.myView.setDescriptions(this.languagefile);
                            }
                        }
                        break;
                    case (int)mdcModes.silent:
                        this.setLogNamePath(fileLogNamePath);
                        this.setResultNamePath(fileResultNamePath);
                        // Defaults are set before the arguments are read, so any switch missing
                        // from the command line leaves its default in place.
                        this.setCulture(System.Globalization.CultureInfo.CurrentCulture.EnglishName);
                        // Environment.GetCommandLineArgs puts the executable path at index 0,
                        // which fillModel skips.
                        this.fillModelAndExecute(System.Environment.GetCommandLineArgs());
                        break;
                }
            }
			
		}
        /// <summary>
        /// fill model with command prompt parameters, and execute conversion
        /// </summary>
        /// <param name="args">Command prompt parameters</param>
        public void fillModelAndExecute(string[] args)
        {
            // fillModel must finish before convert, because convertLog works from the paths and
            // culture stored in the model.
            this.fillModel(args);
            // convert shows any message itself and returns true only for ALL_OK; that return value
            // is discarded here.
            this.convert();
        }
        /// <summary>
        /// Fill model with command prompt parameters.
        /// </summary>
        /// <param name="args">array of parameters</param>
        public void fillModel(string[] args)
        {
            string currentArg = null;
            // Starts at index 1, skipping the program path that GetCommandLineArgs places first.
            for (int i = 1; i < args.Length; i++)
            {
                currentArg = args[i];
                // Switches match case-insensitively, so "/LOG" and "/log" both work. The values
                // that follow them are passed on with their case unchanged.
                currentArg = currentArg.ToLowerInvariant();
                switch (currentArg)
                {
                    case "/log":
                        // A switch given as the last argument has no value and is ignored, so the
                        // earlier default stays.
                        if (i + 1 < args.Length)
                        {
                            this.setLogNamePath(args[i + 1]);
                        }
                        // Steps over the value so it is not read as a switch. When a switch
                        // repeats, the later value wins, because each setter overwrites the
                        // previous one.
                        i++;
                        break;
                    case "/res":
                        if (i + 1 < args.Length)
                        {
                            this.setResultNamePath(args[i + 1]);
                        }
                        i++;
                        break;
                    case "/cul":
                        if (i + 1 < args.Length)
                        {
                            // The value is a two-letter code, for example "/cul it", which is
                            // turned into a full English culture name before setCulture matches
                            // it.
                            this.setCulture(this.shortToLongCultureName(args[i + 1]));
                        }
                        i++;
                        break;
                    // Unknown arguments are skipped one at a time, so a stray word does not upset
                    // the parsing of later switches.
                    default:
                        break;
                }
            }

        }
        /// <summary>
        /// conversion between 2 characters culture Name and
        /// LCID culture name 5 characters
        /// </summary>
        /// <param name="shortName">culture given name</param>
        /// <returns>culture name long version</returns>
        private string shortToLongCultureName(string shortName)
        {
            string longName = null;
            // TwoLetterISOLanguageName values are lowercase, so lowering the input lets "IT" match
            // "it".
            shortName = shortName.ToLowerInvariant();
            // Several cultures share one language code, and the first one in GetCultures order
            // decides which English name is returned.
            foreach (System.Globalization.CultureInfo culture in System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.AllCultures))
            {
                if (culture.TwoLetterISOLanguageName == shortName)
                {
                    longName = culture.EnglishName;
                    break;
                }
            }
            // An unmatched code such as "zz" falls back to the current culture's name instead of
            // failing.
            if ((longName == null))
            {
                return System.Globalization.CultureInfo.CurrentCulture.EnglishName;
            }
            return longName;
        }
        /// <summary>
        /// set mode of use of the program.
        /// </summary>
        /// <param name="mode">int mode</param>
        public void setMode(int mode)
        {
            // Does not rewire anything; it only changes what a later wireUPControl call does.
            this.mdcMode = mode;
        }
        /// <summary>
        /// exit program from PLCForm
        /// </summary>
        /// <returns>bool</returns>
		public bool exit()
		{
			// Always allows the form to close.
			return true;
		}
        /// <summary>
        /// set log file name path
        /// </summary>
        /// <param name="logNamePath">name</param>
        public void setLogNamePath(string logNamePath)
		{
			// The model is updated before manageGui runs, so validation happens after the new
			// value has been stored.
			if(this.myModel!=null)
			{
				this.myModel.LogFileNamePath=logNamePath;
			}
			if(this.myView!=null)
			{
				// manageGui reads the fields from the view, not the model, so the view must
				// already show the new path for the check to reflect it.
				this.manageGui();
			}
		}
        /// <summary>
        /// Set new current language and refresh GUI
        /// </summary>
        /// <param name="language">Language</param>
        public void setCurrentLanguage(string language)
        {
            // The language code forms the file name; for example, "IT" gives PLC_IT.xml beside the
            // executable.
            this.currentLanguage = language;
            this.languagefile = Path.Combine(this.LOCALPATH, "PLC_" + this.currentLanguage + ".xml");
            if (File.Exists(this.languagefile))
            {
                this.languageFileAvaible = true;
                // The view's texts and status line are refreshed only when the file exists and a
                // view is wired.
                if (this.myView != null)
                {
                    this.myView.setDescriptions(this.languagefile);
                    this.manageGui();
                }
            }
            else
            {
                // Later messages use the built-in English strings, while the view keeps whatever
                // texts it last loaded.
                this.languageFileAvaible = false;
            }
        }
        /// <summary>
        /// set result file name path
        /// </summary>
        /// <param name="resultNamePath">name</param>
        public void setResultNamePath(string resultNamePath)
		{
            if (this.myModel != null)
            {
				this.myModel.ResultFileNamePath=resultNamePath;
			}
			if(this.myView!=null)
			{
				this.manageGui();
			}
		}
        /// <summary>
        /// set culture
        /// </summary>
        /// <param name="culture">name</param>
        public void setCulture(string culture)
		{
            if (this.myModel != null)
            {
                // Matches by exact EnglishName. The loop has no break, so when several cultures
                // share a name, the last one found is stored.
                foreach (System.Globalization.CultureInfo cultureAvaible in System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.AllCultures))
                {
                    // A name that matches nothing leaves the model's culture unchanged without any
                    // error; manageGui reports the problem from the view's own selection.
                    if (cultureAvaible.EnglishName == culture)
                    {
                        this.myModel.Culture = cultureAvaible;
                    }
                }
            }
			if(this.myView!=null)
			{
				this.manageGui();
			}
		}
        /// <summary>
        /// Conversion function actually execute from Model
        /// </summary>
        /// <returns>Result of conversion</returns>
        public bool convert()
		{
            int result = 0;
			if(this.myModel!=null)
			{
				// convertLog returns one of the integer codes declared above, and each known code
				// has one branch below.
				result=this.myModel.convertLog();
			}
            // Without a view, the outcome is reported only through the return value.
            if (this.myView != null)
            {
                string message = "";
                // Each branch reads its text by ID from the language file, or uses the English
                // fallback, and then shows it with the info or error messageTypes value.
                if (result==PLCControl.ALL_OK)
                {
                    if (this.languageFileAvaible)
                    {
                        // readDescription returns "Missing" when the ID is absent or the file
                        // cannot be read, and that word is shown as it is.
                        message = XmlReader.readDescription(this.languagefile, "PLCINFOS", "PLCINFO", "conversionsuccess");
                    }
                    else
                    {
                        message = "Conversion Success";
                    }
                    this.myView.showMessage((int)PLCControl.messageTypes.info, message);
                }
                else if(result == PLCControl.RES_FILE_EMPTY)
                {
                    if (this.languageFileAvaible)
                    {
                        // The IDs passed here must match the ID attributes in the language file
                        // character for character, spelling included.
                        message = XmlReader.readDescription(this.languagefile, "PLCERRORS", "PLCERROR", "resfileemply");
                    }
                    else
                    {
                        message = "Result file cannot be empty";
                    }
                    this.myView.showMessage((int)PLCControl.messageTypes.error, message);
                }
                else if (result == PLCControl.RES_FILE_BAD_DIR)
                {
                    if (this.languageFileAvaible)
                    {
                        message = XmlReader.readDescription(this.languagefile, "PLCERRORS", "PLCERROR", "resfilebadpath");
                    }
                    else
                    {
                        message = "Bad Result file save path";
                    }
                    this.myView.showMessage((int)PLCControl.messageTypes.error, message);
                }
                else if (result == PLCControl.RES_FILE_NO_NAME)
                {
                    if (this.languageFileAvaible)
                    {
                        message = XmlReader.readDescription(this.languagefile, "PLCERRORS", "PLCERROR", "resfilenoname");
                    }
                    else
                    {
                        message = "No Result file name specified";
                    }
                    this.myView.showMessage((int)PLCControl.messageTypes.error, message);
                }
                else if (result == PLCControl.RES_FILE_WRONG_EXT)
                {
                    if (this.languageFileAvaible)
                    {
                        message = XmlReader.readDescription(this.languagefile, "PLCERRORS", "PLCERROR", "resfilewrongext");
                    }
                    else
                    {
                        message = "Result file must have .csv extension";
                    }
                    this.myView.showMessage((int)PLCControl.messageTypes.error, message);
                }
                else if (result == PLCControl.LOG_FILE_NOT_EXIST)
                {
                    if (this.languageFileAvaible)
                    {
                        message = XmlReader.readDescription(this.languagefile, "PLCERRORS", "PLCERROR", "logfilenotexist");
                    }
                    else
                    {
                        message = "Log file not exist";
                    }
                    this.myView.showMessage((int)PLCControl.messageTypes.error, message);
                }
                else if (result == PLCControl.LOG_FILE_WRONG_EXT)
                {
                    if (this.languageFileAvaible)
                    {
                        message = XmlReader.readDescription(this.languagefile, "PLCERRORS", "PLCERROR", "logfilewrongext");
                    }
                    else
                    {
                        message = "Log file must have .csv extension";
                    }
                    this.myView.showMessage((int)PLCControl.messageTypes.error, message);
                }
                else if (result == PLCControl.LOG_FILE_EMPTY)
                {
                    if (this.languageFileAvaible)
                    {
                        message = XmlReader.readDescription(this.languagefile, "PLCERRORS", "PLCERROR", "logfileemply");
                    }
                    else
                    {
                        message = "Log file cannot be empty";
                    }
                    this.myView.showMessage((int)PLCControl.messageTypes.error, message);
                }
                else if (result == PLCControl.CULT_NOT_VALID)
                {
                    if (this.languageFileAvaible)
                    {
                        message = XmlReader.readDescription(this.languagefile, "PLCERRORS", "PLCERROR", "culturenotvalid");
                    }
                    else
                    {
                        message = "Culture not avaible";
                    }
                    this.myView.showMessage((int)PLCControl.messageTypes.error, message);
                }
                else if (result == PLCControl.READ_WRITE_ERROR)
                {
                    if (this.languageFileAvaible)
                    {
                        message = XmlReader.readDescription(this.languagefile, "PLCERRORS", "PLCERROR", "readwriteerror");
                    }
                    else
                    {
                        message = "Error reading/writing csv files";
                    }
                    this.myView.showMessage((int)PLCControl.messageTypes.error, message);
                }
                else if (result == PLCControl.CSV_INPUT_ERROR)
                {
                    if (this.languageFileAvaible)
                    {
                        message = XmlReader.readDescription(this.languagefile, "PLCERRORS", "PLCERROR", "csvinputerror");
                    }
                    else
                    {
                        message = "Wrong csv input file.";
                    }
                    this.myView.showMessage((int)PLCControl.messageTypes.error, message);
                }
                else if (result == PLCControl.CONVERSION_ERROR)
                {
                    if (this.languageFileAvaible)
                    {
                        message = XmlReader.readDescription(this.languagefile, "PLCERRORS", "PLCERROR", "conversionerror");
                    }
                    else
                    {
                        message = "Conversion error.";
                    }
                    this.myView.showMessage((int)PLCControl.messageTypes.error, message);
                }
                else if (result == PLCControl.LOG_FILE_SIZE_ZERO)
                {
                    // This code is shown with the info type, yet the method still returns false,
                    // since only ALL_OK counts as success.
                    if (this.languageFileAvaible)
                    {
                        message = XmlReader.readDescription(this.languagefile, "PLCINFOS", "PLCINFO", "logfilesizezero");
                    }
                    else
                    {
                        message = "Log file size is zero.";
                    }
                    this.myView.showMessage((int)PLCControl.messageTypes.info, message);
                }
            }
            // A code with no branch above shows nothing and returns false.
            if (result == PLCControl.ALL_OK)
			{
				return true;
			}
			else
			{
				return false;
			}

		}
        /// <summary>
        /// Verify GUI fields and enable disable buttons
        /// </summary>
		public void manageGui()
		{
			
			// Each failed check clears allOk and overwrites the status line, so the message left
			// showing belongs to the last failing check, and culture is checked last.
			bool allOk=true;
			this.myView.setStatusInfo("");
			string text = "";
			string resultDirectory=null;
			// controlla  se il campo Save as è vuoto
			if(this.myView.getResultFileName()=="")
			{
				if(this.languageFileAvaible)
				{
                    text = XmlReader.readDescription(languagefile, "PLCERRORS", "PLCERROR", "resfileemply");
				}
				else
				{
                    text = "Result file cannot be empty";
				}
				this.myView.setStatusInfo(text);
				allOk=false;
			}
			else
			{
				// Path methods can throw on a malformed string; any exception in this block is
				// reported as a bad save path.
				try
				{
					// controlla se il percorso è valido
					resultDirectory=Path.GetDirectoryName(this.myView.getResultFileName());
					// For example, C:\out\res.csv gives the directory C:\out, which must already
					// exist. A bare name such as res.csv gives an empty directory, which
					// Directory.Exists treats as missing.
					if(Directory.Exists(resultDirectory)==false)
					{
						if(this.languageFileAvaible)
						{
                            text = XmlReader.readDescription(languagefile, "PLCERRORS", "PLCERROR", "resfilebadpath");
						}
						else
						{
                            text = "Bad Result file save path";
						}
						this.myView.setStatusInfo(text);
						allOk=false;
					}
					// controlla se c'è un nome nella path
					if(Path.GetFileName(this.myView.getResultFileName())=="")
					{
						// A path ending in a separator, such as C:\out\, has an empty file name
						// and lands here; the extension test is then skipped.
						if(this.languageFileAvaible)
						{
                            text = XmlReader.readDescription(languagefile, "PLCERRORS", "PLCERROR", "resfilenoname");
						}
						else
						{
                            text = "No Result file name specified";
						}
						this.myView.setStatusInfo(text);
						allOk=false;
					}
					// L'estensione del file di output deve essere csv
					else if(!string.Equals(Path.GetExtension(this.myView.getResultFileName()), PLCControl.EXT_CSV, StringComparison.OrdinalIgnoreCase))
					{
						// The comparison ignores case, so RES.CSV passes, while res.txt or a name
						// with no extension fails.
						if(this.languageFileAvaible)
						{
                            text = XmlReader.readDescription(languagefile, "PLCERRORS", "PLCERROR", "resfilewrongext");
						}
						else
						{
                            text = "Result file must have .csv extension";
						}
						this.myView.setStatusInfo(text);
						allOk=false;
					}
				}
				catch(Exception)
				{
					// Reached when a Path method rejects the string, for example because of
					// invalid characters; this is reported the same way as a missing directory.
					if(this.languageFileAvaible)
					{
                        text = XmlReader.readDescription(languagefile, "PLCERRORS", "PLCERROR", "resfilebadpath");
					}
					else
					{
                        text = "Bad Result file save path";
					}
					this.myView.setStatusInfo(text);
					allOk=false;
				}
			}
			// Controlla se il campo log path è vuoto
			if(this.myView.getLogFileName()=="")
			{
				// The log checks form a chain: an empty field skips the existence test, and a
				// missing file skips the extension test.
				if(this.languageFileAvaible)
				{
					
                    text = XmlReader.readDescription(languagefile, "PLCERRORS", "PLCERROR", "logfileemply");
				}
				else
				{
					
                    text = "Log file cannot be empty";
				}
				this.myView.setStatusInfo(text);
				allOk=false;
			}
			// Controlla se il file di input esiste
			else if(File.Exists(this.myView.getLogFileName())==false)
			{
				// Existence is tested before the extension, so a missing file reports "not exist"
				// even when its extension is also wrong.
				if(this.languageFileAvaible)
				{
					
                    text = XmlReader.readDescription(languagefile, "PLCERRORS", "PLCERROR", "logfilenotexist");
				}
				else
				{
					
                    text = "Log file not exist";
				}
				this.myView.setStatusInfo(text);
				allOk=false;
			}
			// L'estensione del file di input deve essere csv
			else if(!string.Equals(Path.GetExtension(this.myView.getLogFileName()), PLCControl.EXT_CSV, StringComparison.OrdinalIgnoreCase))
			{
				if(this.languageFileAvaible)
				{
					
                    text = XmlReader.readDescription(languagefile, "PLCERRORS", "PLCERROR", "logfilewrongext");
				}
				else
				{
					
                    text = "Log file must have .csv extension";
				}
				this.myView.setStatusInfo(text);
				allOk=false;
			}

			// The view's selection must equal some installed culture's EnglishName exactly; the
			// loop keeps scanning after a match and only sets the flag.
			bool found=false;
			foreach(System.Globalization.CultureInfo cultureAvaible in System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.AllCultures))
			{
                if (cultureAvaible.EnglishName == this.myView.getSelectedCulture())
				{
					found=true;
				}
			}
			if(found==false)
			{
				if(this.languageFileAvaible)
				{
					
                    text = XmlReader.readDescription(languagefile, "PLCERRORS", "PLCERROR", "culturenotvalid");
				}
				else
				{
					
                    text = "Culture not avaible";
				}
				this.myView.setStatusInfo(text);
				allOk=false;
			}
			// Convert is enabled and "All Ok" shown only when every check passed; any failure
			// disables the button.
			if(allOk)
			{
				if(this.languageFileAvaible)
				{
					
                    text = XmlReader.readDescription(languagefile, "PLCINFOS", "PLCINFO", "allok");
				}
				else
				{
					
                    text = "All Ok";
				}
				this.myView.setStatusInfo(text);
				this.myView.enableConvert();
			}
			else
			{
				this.myView.disableConvert();
			}
		}
	}
}
