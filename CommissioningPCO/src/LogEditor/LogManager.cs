/*
 * Loads data-logging definitions from a parsed LEF object into a name-keyed dictionary of LogData,
 * lets the editor add, remove and size them, and turns them back into a LEF object or, through
 * LogEditorDllWrapper, into an LCT file. The list, the flash size in MB and the percent of flash
 * used are static, so every LogManager instance and the static sizing and conversion methods share
 * them. An instance built with a FileLEF must have Init called before its list is used.
 * LCTtoLEFCoverter goes the other way: it reads an LCT through the wrapper, builds LogData items
 * and writes a LEF file beside it.
 */
using System;
using System.Collections.Generic;

using CommissioningCommon;
using logEditor_middlelevel;
using File2CFHelper.LowLevel.FileLEF;

namespace CommissioningPCO.LogEditor
{
	public class LogManager
	{
		// instance Fields
		private FileLEF fileLEF;
		/// <summary>
		/// Shared by all instances and keyed by LogName, so two logs can never share a name.
		/// </summary>
		private static Dictionary<string, LogData> logList = null;
		/// <summary>
		/// Flash size in MB, 1 or 2. It sets the divisor of the flash sizing formula and the
		/// LOG_SIZE text written out.
		/// </summary>
		private static UInt16 logDim = 1;//In Mega byte
		/// <summary>
		/// Sum of the StoredMemory percentages of the listed logs. Init and CalcolaIngombroFlash
		/// rewrite it.
		/// </summary>
		private static Int32 occFlash = 0; //in %

		// constant
		public const string LOGTYPE_EVENT = "E";
		/// <summary>
		/// FillFileLEF and WriteLCTFile treat any type other than LOGTYPE_EVENT as a frequency log.
		/// </summary>
		public const string LOGTYPE_FREQ = "F";
		public const UInt16 LOGDIM_1MB = 1;
		public const UInt16 LOGDIM_2MB = 2;
		public const string LOG_DIM_1MB_DESCR = "1MB";
		public const string LOG_DIM_2MB_DESCR = "2MB";

		// constructors
		public LogManager(FileLEF fileLEF)
		{
			// Only stores the file. Init must be called to load the list and flash size from it.
			this.fileLEF = fileLEF;
		}

		public LogManager()
		{
			// fileLEF is null here, so Init produces an empty list at 1MB with no flash used.
			Init();
		}

		//Inizializza le strutture date
		public void Init()
		{
			if (fileLEF != null)
			{
				occFlash = 0;
				// LoadLogList also assigns logList itself. Its per-log lookups go through
				// GetLogVariables and GetLogEvents, which read this.fileLEF.
				logList = LoadLogList(fileLEF);
				logDim = LoadLogDim(fileLEF);

				foreach (LogData ld in logList.Values)
				{
					// Sums the percentages as stored in the file without recomputing them.
					// updateOccFlash recomputes them.
					occFlash += ld.StoredMemory;
				}
			}
			else
			{
				logList = new Dictionary<string, LogData>();
				logDim = 1;//1MB 
				occFlash = 0;
			}
		}
        /// <summary>
        /// Recomputes each log's StoredMemory on a clone with RiCalcolaIngombroFlash and sums the
        /// results into the ref parameter, which hides the static field of the same name and leaves
        /// that field unchanged. After the first log that fails, later logs are not recomputed,
        /// they keep their StoredMemory, and false is returned.
        /// </summary>
        public bool updateOccFlash(ref Int32 occFlash)
        {
            occFlash = 0;
            bool is_ok = true;
            foreach (LogData ld in logList.Values)
            {
                LogData logDataTemp = (LogData)ld.Clone();
                if (is_ok && RiCalcolaIngombroFlash(ref logDataTemp))
                {
                    occFlash += logDataTemp.StoredMemory;
                }
                else
                {
                    is_ok = false;
                }
                // Copied back even on failure. For a skipped clone this writes the old value
                // again.
                ld.StoredMemory = logDataTemp.StoredMemory;
            }
            return is_ok;
        }

		//Reset dati nell'editor dei log
		public void ResetLogList()
		{
			// Until Init runs again, GetLogs returns null and the other members that read logList
			// have no list to work on.
			logList = null;
		}

		//Retrieve list of logs
		public Dictionary<string, LogData> GetLogs()
		{
			return logList;
		}

		//Ritorna le variabili di uno specifico log
		public List<UInt16> GetLogVariables(string logName)
		{
			Util.LogIt(CommissioningCommon.Util.LogLevel.MAX, "logManager.GetLogVariables");
			List<UInt16> logVariables = new List<UInt16>();
			// Every log with a matching name contributes, so an unknown name gives an empty list.
			foreach (File2CFHelper.LowLevel.FileLEF.LOG log in this.fileLEF.LOG_DESCRIPTION.LOGS)
			{
				if (log.LOG_NAME == logName)
				{
					foreach (File2CFHelper.LowLevel.FileLEF.VARIABLE variables in log.VARIABLES)
					{
						logVariables.Add(variables.VAR_CODE);
					}
				}
			}
			return logVariables;
		}

		//Ritorna gli eventi che saranno presenti in uno specifico log
		public List<UInt16> GetLogEvents(string logName)
		{
			Util.LogIt(CommissioningCommon.Util.LogLevel.MAX, "logManager.GetLogEvents");
			List<UInt16> logEvents = new List<UInt16>();
			foreach (File2CFHelper.LowLevel.FileLEF.LOG log in this.fileLEF.LOG_DESCRIPTION.LOGS)
			{
				if (log.LOG_NAME == logName)
				{
					foreach (File2CFHelper.LowLevel.FileLEF.EVENT events in log.EVENTS)
					{
						logEvents.Add(events.EVENT_CODE);
					}
				}
			}
			return logEvents;
		}

		//Aggiunge un log nel modello della lista
        public void AddItemToLogList(LogData logData)
        {
            try
            {
                Util.LogIt(CommissioningCommon.Util.LogLevel.MAX, "logManager.AddItemToLogList");
                // A duplicate LogName makes Add throw. The exception is caught and logged at
                // ERROR, the log is not added, and the caller is not told.
                logList.Add(logData.LogName, logData);
            }
            catch (Exception)
            {
                Util.LogIt(CommissioningCommon.Util.LogLevel.ERROR, "logManager.AddItemToLogList");
            }
        }

		//Rimuove il Log
		public void RemoveItemFromLogList(LogData logData)
		{
			Util.LogIt(CommissioningCommon.Util.LogLevel.MAX, "logManager.RemoveItemFromLogList");
			// Matches by name only. A name that is not present is a no-op.
			logList.Remove(logData.LogName);
		}

		//Compone il FileLEF basandosi sui dati che ha ricevuto di input
		public FileLEF FillFileLEF()
		{
			return FillFileLEF(logList, logDim);
		}
		/// <summary>
		/// Static so LCTtoLEFCoverter can build a file from its own list and flash size without
		/// touching the shared state.
		/// </summary>
		private static FileLEF FillFileLEF(Dictionary<string, LogData> logList, UInt16 logDim)
		{



			Util.LogIt(CommissioningCommon.Util.LogLevel.MAX, "logManager.FillFileLEF");

			//Crea la fileLEF corrispondente al log in memoria
			FileLEF fileLEF = new FileLEF();

			//Creo il nodo header
			Header header = new Header();
			header.SCHEMA_VERSION = "1.0";

			fileLEF.HEADER = header;

			//Creo il nodo LOG_DESCRIPTION
			Log_Description logDescription = new Log_Description();
			// Filled in dictionary enumeration order through the index i below.
			LOG[] logArray = new LOG[logList.Count];

			// For any logDim other than 1 or 2, LOG_SIZE is left unset. AskFlashSize can produce
			// 0.
			if (logDim == LOGDIM_1MB)
				logDescription.LOG_SIZE = LOG_DIM_1MB_DESCR;
			else if (logDim == LOGDIM_2MB)
				logDescription.LOG_SIZE = LOG_DIM_2MB_DESCR;

			logDescription.LOGS = logArray;
			fileLEF.LOG_DESCRIPTION = logDescription;

			//Compilazione dei nodi all'interno di LOG_DESCRIPTION
			int i = 0;
			foreach (LogData logData in logList.Values)
			{
				File2CFHelper.LowLevel.FileLEF.LOG log = new File2CFHelper.LowLevel.FileLEF.LOG();

				log.LOG_NAME = logData.LogName;
				log.LOG_TYPE = logData.LogType;
				log.NUM_GUARANTEED_RECORD = logData.NumberRecordsGuaranteed;
				log.STORED_MEMORY = logData.StoredMemory;

				//Per i log di tipo evento
				if (log.LOG_TYPE == LOGTYPE_EVENT)
				{
					List<EVENT> eventArray = new List<EVENT>();

					foreach (UInt16 inEvents in logData.logEvents)
					{
						File2CFHelper.LowLevel.FileLEF.EVENT event_ = new File2CFHelper.LowLevel.FileLEF.EVENT();
						event_.EVENT_CODE = inEvents;
						eventArray.Add(event_);
					}

					log.EVENTS = eventArray.ToArray();

				}
				else //Per i log di tipo frequenza
				{
					FREQ freq = new FREQ();
					freq.SAMPLE_TIME = Convert.ToInt32(logData.SampleTime);
					freq.TOTAL_TIME = Convert.ToInt32(logData.TotalTime);
					freq.STOP_EVENT_NAME = logData.StopEvent;
					log.FREQUENCY = freq;
				}

				//Compilazione nodi uguale per entrambe le tipologie di log
				List<VARIABLE> varArray = new List<VARIABLE>();
				foreach (UInt16 inVars in logData.logVariables)
				{
					File2CFHelper.LowLevel.FileLEF.VARIABLE var = new File2CFHelper.LowLevel.FileLEF.VARIABLE();
					var.VAR_CODE = inVars;
					varArray.Add(var);
				}

				log.VARIABLES = varArray.ToArray();

				logArray[i] = log;
				i++;
			}
			return fileLEF;
		}

		//Compone il file LCT a partire dalle informazioni contenute nella FileLEF da cui è stato creato l'editor
		//  corrente ed i dati che vengono modificati nell'editor stesso
		public UInt16 WriteLCTFile(string filePath, UInt16 flashSize, UInt16 saveMode, string filePVTPath)
		{
			// Each wrapper call returns ERROR_FREE on success. Every step runs only while retValue
			// is still ERROR_FREE, so the first failure skips the rest and is what gets returned.
			UInt16 retValue;
			// The PVT file gives the application name and maps the editor's variable codes to the
			// CODICE codes that the LCT stores.
			PublicVarManager pvtm = new PublicVarManager(filePVTPath);
			string applicationName = pvtm.GetApplicationName();

			//Il logDim viene preso dal GUI
			flashSize = logDim;
			//Sempre e solo un file LCT
			saveMode = 1;

			//Compone il file LCT
			retValue = LogEditorDllWrapper.LCTNew(filePath, flashSize, applicationName);
			// LCTNew opens the edit session that LCTClose ends. LCTClose runs whatever the result.
			if (retValue == LogEditorDllWrapper.ERROR_FREE)
			{
				//Loop per ogni log da inserire
				foreach (LogData logData in logList.Values)
				{
					if (retValue == LogEditorDllWrapper.ERROR_FREE)
					{
						// Type code 1 for event logs, 2 for all others.
						retValue = LogEditorDllWrapper.LogEditNew(logData.LogName, logData.LogType == LOGTYPE_EVENT ? (UInt16)1 : (UInt16)2);
						if (retValue == LogEditorDllWrapper.ERROR_FREE)
						{
							//Caso log di eventi
							if (logData.LogType == LOGTYPE_EVENT)
							{
								retValue = LogEditorDllWrapper.LogEditNumRecord(logData.NumberRecordsGuaranteed);
								if (retValue == LogEditorDllWrapper.ERROR_FREE)
								{
									//Per ogni evento collegato al log
									foreach (UInt16 inEvents in logData.logEvents)
									{
										// Recupero il codice del codice dell'evento del log dal relativo codice all'interno dei dati applicativi
										PublicVariableData pvd = pvtm.GetVarData(inEvents);

										if (pvd != null)
										{
											// Each event is added by its PVT code. An event code
											// with no PVT entry sets retValue to 1 and stops the
											// event loop.
											retValue = LogEditorDllWrapper.LogEditEvent((UInt16)1, pvd.CODICE);
											if (retValue != LogEditorDllWrapper.ERROR_FREE)
												break;
										}
										else
										{
											// Nel caso di errore esco dal ciclo
											retValue = 1;//Errore
											break;
										}
									}
								}

							}
							else //Caso log di frequenze
							{
							    if (retValue == LogEditorDllWrapper.ERROR_FREE)
								{
									retValue = LogEditorDllWrapper.LogEditFreq(Convert.ToUInt32(logData.SampleTime), Convert.ToUInt32(logData.TotalTime));
								}

								// An empty string or "0" means the log has no stop event.
								if (retValue == LogEditorDllWrapper.ERROR_FREE && logData.StopEvent != "" && logData.StopEvent != "0")
								{
									PublicVariableData stopPvd = pvtm.GetVarData(Convert.ToUInt16(logData.StopEvent));
									retValue = stopPvd != null ? LogEditorDllWrapper.LogEditStopEvent((UInt16)1, stopPvd.CODICE) : (UInt16)1;
								}
							}

							if (retValue == LogEditorDllWrapper.ERROR_FREE)
							{
								foreach (UInt16 inVars in logData.logVariables)
								{
									if (retValue == LogEditorDllWrapper.ERROR_FREE)
									{
										PublicVariableData varPvd = pvtm.GetVarData(inVars);
										retValue = varPvd != null ? LogEditorDllWrapper.LogEditVariable((UInt16)1, varPvd.CODICE) : (UInt16)1;
									}
								}
							}

							if (retValue == LogEditorDllWrapper.ERROR_FREE)
							{
								// Commits this log in the session before the next LogEditNew
								// starts another.
								retValue = LogEditorDllWrapper.LogEditSave();
							}
						}
					}
				}
			}

			if (retValue == LogEditorDllWrapper.ERROR_FREE)
			{
				// saveMode is always 1 here, whatever the caller passed.
				retValue = LogEditorDllWrapper.LCTSave(saveMode, filePath);
			}

			//Chiusura del wrapper
			LogEditorDllWrapper.LCTClose();

			return retValue;
		}

		//Converte un file lct in un file lef
		public static UInt16 LCTtoLEFCoverter(string filePath, string filePVTPath)
		{
			// Set to false when the file cannot be opened or its flash size cannot be set. In that
			// case no info is read, no LEF is written, no message is shown and LCTClose is not
			// called.
			bool isLCTHandled = true;
			//Var res
			UInt16 retValue;
			UInt16 sError = 0;
			UInt16 is_hidden = 0;
			UInt16 total_space = 0;
			UInt16 used_space = 0;
			string lct_info = "";
			UInt16 log_code = 0;
			UInt16 code_var = 0;
			// get_first = 1 asks the wrapper for the first log and 0 for the next one. eol becomes
			// nonzero when the wrapper reports the end.
			UInt16 get_first = 1;//1 True  0 False
			UInt16 eol = 0;// 1 if log has been read
			UInt16 get_first_event = 1;//1 True  0 False
			UInt16 eol_event = 0;// 1 if log has been read

			Dictionary<string, LogData> logList = new Dictionary<string, LogData>();
			LogEditorDllWrapper.log_info_struct log_info = new LogEditorDllWrapper.log_info_struct();
			List<UInt16> event_list = new List<UInt16>();
			List<UInt16> codici_var_list = new List<UInt16>();
			//variabile che contiene la dimensione del flash memory
			UInt16 flashSizeInt = 1;

			PublicVarManager pvtm = new PublicVarManager(filePVTPath);
			string applicationName = pvtm.GetApplicationName();

			//Procedure di apertura del file LCT
			retValue = LogEditorDllWrapper.LCTOpen(filePath, applicationName);
			//se non va a buon fine add chiedo da UI la dim di memoria
			if (retValue != LogEditorDllWrapper.ERROR_FREE)
			{
				//verifico se l'errore è di tipo che il file non ha una dimensione della memoria definito
				LogEditorDllWrapper.GetResult(ref sError);
				// Error 21 is the only open failure that is handled. The user picks the flash size
				// and it is passed to LCTSetProp.
				if (sError == 21)
				{
					int memSize = AskFlashSize();
					//Setto la memoria all'interno della DLL
					retValue = LogEditorDllWrapper.LCTSetProp((UInt16)memSize);
					// Kept for the LEF file. A value of 0 would leave LOG_SIZE unset in
					// FillFileLEF.
					flashSizeInt = (UInt16)memSize;
					if (retValue != LogEditorDllWrapper.ERROR_FREE)
					{
						//errore aprendo il file lct per mancanza dimensione settata correttamente interrompo la procedura
						isLCTHandled = false;
					}
				}
				else
				{
					isLCTHandled = false;
				}

			}
			//acquisisco informazioni sul file lct
			if (isLCTHandled == true)
			{
				retValue = LogEditorDllWrapper.LCTGetInfo(ref is_hidden, ref total_space, ref used_space, ref log_code, ref lct_info);
				// A positive is_hidden from LCTGetInfo replaces the size taken from the dialog or
				// the default 1.
				if (is_hidden > 0)
				{
					flashSizeInt = is_hidden;
				}
				//interrogo il file lct per acquisire lista log
				if (retValue == LogEditorDllWrapper.ERROR_FREE)
				{
					//cicla fintantoche non ha letto tutti i log
					while (eol == 0)
					{
						// The retValue left by the last wrapper call of the loops decides below
						// whether the LEF is written.
						retValue = LogEditorDllWrapper.LogGetLog(get_first, ref eol, ref log_info);

						event_list = new List<UInt16>();
						get_first = 0;
						//Se il log è di eventi interrogo la dll per acquisire lista a parte eventi
						if (log_info.LOG_TIPO == 1)
						{
							// Reset before each log so the event walk starts from that log's first
							// event.
							get_first_event = 1;
							while (eol_event == 0)
							{
								retValue = LogEditorDllWrapper.LogGetEvent(convertByteArrayToString(log_info.LOG_NOME), get_first_event, ref eol_event, ref code_var);
								get_first_event = 0;
								// The value is appended after every call, including the call that
								// sets eol_event.
								event_list.Add(code_var);
							}
							// Must be reset, otherwise the variable loop below and the next log's
							// loops would not run.
							eol_event = 0;
						}
						//adesso iterrogo dll per acquisire lista delle variabili
						codici_var_list = new List<UInt16>();
						get_first_event = 1;
						while (eol_event == 0)
						{
							retValue = LogEditorDllWrapper.LogGetVariable(convertByteArrayToString(log_info.LOG_NOME), get_first_event, ref eol_event, ref code_var);
							get_first_event = 0;
							codici_var_list.Add(code_var);
						}
						eol_event = 0;

						//Qui ho tutte le informazioni apposto per costruire il LogData corrente aggiungerlo alla lista dei LogData
						//inserisco il nuiovo logData
						LogData logDataTmp;
						//Inserimento log di tipo event
						if (log_info.LOG_TIPO == 1)
						{
							// Event logs pass event_list. Frequency logs use the constructor
							// without it.
							logDataTmp = new LogData(convertByteArrayToString(log_info.LOG_NOME), LOGTYPE_EVENT,
								log_info.EVENTLOG_NUM_RECORD,
								(int)log_info.EVENTLOG_NUM_VARIABILI,
								(int)log_info.EVENTLOG_NUM_EVENTI,
								(int)log_info.FREQLOG_SAMPLE_TIME,
								(int)log_info.FREQLOG_TOTAL_TIME,
								log_info.FREQLOG_STOP_EVENT.ToString(),
								(int)log_info.FLASH_OCCUPATA,
								codici_var_list,
								event_list
								);
						}
						else // inserimento log di tipo frequency
						{
							logDataTmp = new LogData(convertByteArrayToString(log_info.LOG_NOME), LOGTYPE_FREQ,
								log_info.EVENTLOG_NUM_RECORD,
								(int)log_info.EVENTLOG_NUM_VARIABILI,
								(int)log_info.EVENTLOG_NUM_EVENTI,
								(int)log_info.FREQLOG_SAMPLE_TIME,
								(int)log_info.FREQLOG_TOTAL_TIME,
								log_info.FREQLOG_STOP_EVENT.ToString(),
								(int)log_info.FLASH_OCCUPATA,
								codici_var_list
								);
						}
						//Aggiungo il log alla lista
						try
						{
							// A second log with the same name is dropped silently.
							logList.Add(logDataTmp.LogName, logDataTmp);
						}
						catch (Exception)
						{
						}
					}//fine while			
				}


				//Crea il nuovo file LEF SEMPRE che tutto sia andato a buon fine
				if (isLCTHandled == true && retValue == LogEditorDllWrapper.ERROR_FREE)
				{
					//Crea il nuovo file LEF invocando il dataobject corrispondente con paramentro la lista dei log appena lette
					FileLEF fileLEF = FillFileLEF(logList, flashSizeInt);
					try
					{
						File2CFHelper.LowLevel.FileLEF.fileLEFIO.WriteFile(System.IO.Path.ChangeExtension(filePath, ".lef"), fileLEF);

						System.Windows.Forms.MessageBox.Show(T.Get
																 ("%PLUGIN.LCTFILECONVERTED%", "File " + System.IO.Path.ChangeExtension(filePath, ".lef") + " imported correctly."));
					}
					catch (Exception)
					{
						System.Windows.Forms.MessageBox.Show(T.Get("%PLUGIN.LCTFILENOTCONVERTED%", "An error occured. Cannot import LCT file"));
					}
				}
				else
				{
					// Evidenzio l'errore di lettura LCT all'utente
					System.Windows.Forms.MessageBox.Show(T.Get("%PLUGIN.LCTFILENOTCONVERTED%", "An error occured. Cannot import LCT file"));
				}

				//Chiusura del wrapper
				LogEditorDllWrapper.LCTClose();

			}
			//informo utente che il file lef è stato creato in corrispondenza del file lct
			return retValue;
		}
		/// <summary>
		/// Shows a modal dialog with no cancel. Index 0 gives 1, index 1 gives 2, and anything else
		/// gives 0.
		/// </summary>
		private static int AskFlashSize()
		{
			int memSize;
			SimpleCombo flashSizeQuestion = new SimpleCombo();
			flashSizeQuestion.Question = T.Get("%LOGEDITOR.SELECTFLASHSIZE%", "Select flash size");
			flashSizeQuestion.Options = new string[] { "1 MB", "2 MB" };
			flashSizeQuestion.AllowCancel = false;
			flashSizeQuestion.ShowDialog();
			switch (flashSizeQuestion.SelectedIndex)
			{
				case 0:
					{
						memSize = LOGDIM_1MB;
						break;
					}
				case 1:
					{
						memSize = LOGDIM_2MB;
						break;
					}
				default:
					{
						memSize = 0;
						break;
					}
			}
			return memSize;
		}

		//Funzione che converte degli Array di char in una stringa
		private static string convertByteArrayToString(byte[] array)
		{
			string output = "";
			// Reads up to the first zero byte or the end of the array, and each byte becomes the
			// char with the same code. For example, {65, 66, 0, 67} gives "AB".
			for (int i = 0; i < array.Length && array[i] != 0; i++)
			{
				output += ((char)array[i]);
			}

			return output;
		}

		// funzione usata da EditLog, ha un ritorno booleano in caso di memoria eccedente
		// il parametro percentage, di ritorno, si usa in caso di errore per uscire dalla EditLog
		public static bool CalcolaIngombroFlash(ref LogData data)
		{
			Int32 percentage = 0;
			return CalcolaIngombroFlash(ref data, ref percentage);
		}

		/// <summary>
		/// The previous use is the sum of StoredMemory over all listed logs. If that sum is already
		/// 100 or more, the method returns false at once with percentage set to it. Otherwise it
		/// computes the new log's share and accepts it only if the share is at most 100 and the
		/// total stays at most 100. On acceptance the share is stored in data and added to
		/// occFlash.
		/// </summary>
		public static bool CalcolaIngombroFlash(ref LogData data, ref Int32 percentage)
		{
			Int32 ByteCounter = 0;
			Int32 numRecords;

			Int32 numVar;
			Int32 numBlocks;
			Int32 prevOccFlash = 0;
			Util.LogIt(CommissioningCommon.Util.LogLevel.MAX, "logManager.CalcolaIngombroFlash");
			foreach (LogData ld in logList.Values)
				prevOccFlash += ld.StoredMemory;

			// occFlash is reset to the listed total on every call, so earlier additions are not
			// carried over.
			occFlash = prevOccFlash;
			percentage = prevOccFlash;

			if (prevOccFlash >= 100)
				return false;

			// A null data only refreshes occFlash and percentage, and the method returns true.
			if (data != null)
			{
				//CALCOLO DELL'INGOMBRO FLASH
				//Variables
				if (data.LogType == LogManager.LOGTYPE_EVENT)
				{
					numVar = data.logVariables != null && data.logVariables.Count > 0 ? data.logVariables.Count : 1;
					// With no events the record count is 1, whatever NumberRecordsGuaranteed says.
					numRecords = data.logEvents != null && data.logEvents.Count > 0 ? data.NumberRecordsGuaranteed : 1;

					//X Event Log must consider the space occupied by timestamp e event code
					ByteCounter = 8;

				}
				else
				{
					numVar = data.logVariables != null && data.logVariables.Count > 0 ? data.logVariables.Count : 1;
					// Example: TotalTime 86400 and SampleTime 10 give 8640 records. With 5
					// variables a record is 30 bytes, a block holds 2184 records, 8640/2184+1 = 4
					// blocks, and the share on 1MB is 4*64*100/896 = 28. SampleTime 0 gives 1
					// record.
					numRecords = data.SampleTime > 0 ? (data.TotalTime / data.SampleTime) : 1;
				}

				//calcolo lo spazio occupato da ogni record (dipendente dal numero di variabili)
				//4Byte richiesti dallo Sportello che indicano lo stato e 6Byte del timestamp
				ByteCounter += 10;
				//N° var * tipologia di ogni variabile
				ByteCounter += 4 * numVar;

				//Numero di record che puo' contenere ogni partizione
				Int32 recordperBlock = 65524 / ByteCounter;
				//Numero di partizioni necessario
				numBlocks = ((numRecords / recordperBlock) + 1) < 2 ? 2 : ((numRecords / recordperBlock) + 1);//Minimo = due blocchi; +1 aggiuntivo per sicurezza
				//Spazio occupato sul flash  = Numero di blocchi utilizzati per la loro dimensione  (spazio occupato dall intestazione(PCO) di ogni partizione + spazio vuoto non utilizzato)
				Int32 flashOccupation = ((numBlocks * 64) * 100) / ((logDim * 1024) - 128);

				// From here percentage holds the new log's share, not the total. Example: an event
				// log with 3 variables and 1000 guaranteed records on 1MB takes 8+10+12 = 30 bytes
				// per record and 65524/30 = 2184 records per block. 1000/2184+1 = 1 is raised to
				// the minimum of 2 blocks, and 2*64*100/(1024-128) = 14 by integer division. On
				// 2MB the divisor is 1920, giving 6.
				percentage = flashOccupation;
				if (flashOccupation > 100)
				{
					return false;
				}
				else if (prevOccFlash + flashOccupation > 100)
				{
					return false;
				}
				else
				{
					// This is the only place StoredMemory changes, so rejected data keeps its old
					// value.
					data.StoredMemory = flashOccupation;
					occFlash += flashOccupation;
				}
			}
			return true;
		}

		/// <summary>
		/// Applies the same sizing as CalcolaIngombroFlash to one log alone. It neither reads nor
		/// updates the total, and it rejects only a share above 100. For event logs the record
		/// count is NumberRecordsGuaranteed, or 1 when there are no events.
		/// </summary>
		public bool RiCalcolaIngombroFlash(ref LogData data)
		{

			Int32 ByteCounter = 0;
			Int32 numRecords;

			Int32 numVar;
			Int32 numBlocks;
            Util.LogIt(CommissioningCommon.Util.LogLevel.MAX, "logManager.CalcolaIngombroFlash");

			if (data != null)
			{
				//CALCOLO DELL'INGOMBRO FLASH
				//Variables
				if (data.LogType == LogManager.LOGTYPE_EVENT)
				{
					numVar = data.logVariables.Count > 0 ? data.logVariables.Count : 1;
					numRecords = data.logEvents.Count > 0 ? data.NumberRecordsGuaranteed : 1;

					//X Event Log must consider the space occupied by timestamp e event code
					ByteCounter = 8;

				}
				else
				{
					numVar = data.logVariables.Count > 0 ? data.logVariables.Count : 1;
					numRecords = data.SampleTime > 0 ? (data.TotalTime / data.SampleTime) : 1;
				}

				//calcolo lo spazio occupato da ogni record (dipendente dal numero di variabili)
				//4Byte richiesti dallo Sportello che indicano lo stato e 6Byte del timestamp
				ByteCounter += 10;
				//N° var * tipologia di ogni variabile
				ByteCounter += 4 * numVar;

				//Numero di record che puo' contenere ogni partizione
				Int32 recordperBlock = 65524 / ByteCounter;
				//Numero di partizioni necessario
				numBlocks = ((numRecords / recordperBlock) + 1) < 2 ? 2 : ((numRecords / recordperBlock) + 1);//Minimo = due blocchi; +1 aggiuntivo per sicurezza
				//Spazio occupato sul flash  = Numero di blocchi utilizzati per la loro dimensione  (spazio occupato dall intestazione(PCO) di ogni partizione + spazio vuoto non utilizzato)
				Int32 flashOccupation = ((numBlocks * 64) * 100) / ((logDim * 1024) - 128);

				if (flashOccupation > 100)
				{
					return false;
				}
				// Stored on the object passed in. updateOccFlash passes a clone and copies the
				// value back.
				data.StoredMemory = flashOccupation;
			}
			return true;
		}

		//Funzione di caricamento dell'insieme dei Log da visualizzare all'interno della combo box nel TAB sulla sinistra
		private Dictionary<string, LogData> LoadLogList(FileLEF fileLEF)
		{
			//LogData list da riempire con i dati prelevati dalla fileLEF
			logList = new Dictionary<string, LogData>();
			LogData logData = null;

			Util.LogIt(CommissioningCommon.Util.LogLevel.MAX, "logManager.LoadLogList");

			foreach (File2CFHelper.LowLevel.FileLEF.LOG log in fileLEF.LOG_DESCRIPTION.LOGS)
			{
				//Carica i dati di un LOG di tipo event
				if (log.LOG_TYPE == LOGTYPE_EVENT)
				{
					// Event logs take their record count, variables and events from the file.
					// Sample and total time are 0 and the stop event is empty.
					logData = new LogData(log.LOG_NAME, log.LOG_TYPE, log.NUM_GUARANTEED_RECORD, log.VARIABLES.Length,
						log.EVENTS.Length, 0, 0, "", log.STORED_MEMORY, this.GetLogVariables(log.LOG_NAME),
						this.GetLogEvents(log.LOG_NAME));
				}
				else if (log.LOG_TYPE == LOGTYPE_FREQ)//Carica i dati di un LOG di tipo frequency
				{
					// Frequency logs get 0 guaranteed records and 0 events.
					logData = new LogData(log.LOG_NAME, log.LOG_TYPE, 0, log.VARIABLES.Length, 0, log.FREQUENCY.SAMPLE_TIME,
						log.FREQUENCY.TOTAL_TIME, log.FREQUENCY.STOP_EVENT_NAME, log.STORED_MEMORY, this.GetLogVariables(log.LOG_NAME));
				}

				//Aggiunta alla lista dei LogData della riga appena popolata
				logList.Add(log.LOG_NAME, logData);
			}

			// The same dictionary is also in the static field, since it was assigned there above.
			return logList;
		}

		private UInt16 LoadLogDim(FileLEF fileLEF)
		{
			Util.LogIt(CommissioningCommon.Util.LogLevel.MAX, "logManager.LoadLogDim");
			// Unknown or missing LOG_SIZE text falls back to 1MB.
			if (fileLEF.LOG_DESCRIPTION.LOG_SIZE == LOG_DIM_1MB_DESCR)
				return LOGDIM_1MB;
			else if (fileLEF.LOG_DESCRIPTION.LOG_SIZE == LOG_DIM_2MB_DESCR)
				return LOGDIM_2MB;
            return LOGDIM_1MB;
		}

		// properties
		public UInt16 LogDim
		{
			get
			{
				return logDim;
			}
			set
			{
				// Changes the divisor of every later flash calculation and the size written by
				// FillFileLEF and WriteLCTFile, for all instances.
				logDim = value;
			}
		}

		public Int32 OccFlash
		{
			get
			{
				return occFlash;
			}
			set
			{
				// Init and CalcolaIngombroFlash overwrite this again.
				occFlash = value;
			}
		}
	}
}
