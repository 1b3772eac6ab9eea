/*
 * Holds the conversion settings and turns a comma-separated log of timestamp, variable and value
 * rows into a table with one column per variable. Its single instance comes from PLCModelIstance.
 * Every property setter calls notifyViews, which invokes OnUpdate on each registered view.
 * convertLog first validates the paths and the culture through checkParameters and returns the
 * first failing code. It then reads the log twice: once to number the variables, and once to merge
 * adjacent rows that share a timestamp into one output line, with dates formatted in the chosen
 * culture and columns joined by that culture's list separator.
 */
using System;
using System.IO;
using System.Collections;
using System.Globalization;
using System.Resources;

namespace PLC
{
	/// <summary>
	/// Model class for MVC - Model View Controller design pattern
	/// </summary>
	internal class PLCModel : IPLCModel
	{
		#region Constants
		/// <summary>
		/// Return codes of convertLog; the first check that fails decides which one is returned.
		/// </summary>
		private const int ALL_OK=0;
		private const int RES_FILE_EMPTY=1;
		private const int RES_FILE_BAD_DIR=2;
		private const int RES_FILE_NO_NAME=3;
		private const int RES_FILE_WRONG_EXT=4;
		private const int LOG_FILE_NOT_EXIST=5;
		private const int LOG_FILE_WRONG_EXT=6;
		private const int LOG_FILE_EMPTY=7;
		private const int CULT_NOT_VALID=8;
		private const int READ_WRITE_ERROR=9;
		private const int CONVERSION_ERROR=10;
		private const int CSV_INPUT_ERROR=11;
		private const int LOG_FILE_SIZE_ZERO=12;
		private const string EXT_CSV=".csv";
		#endregion
		
		private StreamReader logReader;
		private StreamWriter resultWriter;

		#region Events and Delegates
		//define a delegate
		private delegate void modelChangedHandler(IPLCModel model);
		
		//define a reference to a delegate
		event modelChangedHandler modelChangedEvent;
  
		public void registerView(IPLCGui view)
		{
	    		// unregisterView can later remove this with a new delegate, because delegates
	    		// compare equal when their target and method match.
	    		this.modelChangedEvent+=new PLCModel.modelChangedHandler(view.OnUpdate);
		}
		
		public void unregisterView(IPLCGui view)
		{
			this.modelChangedEvent-=new PLCModel.modelChangedHandler(view.OnUpdate);
		}
		
		/// <summary>
		/// The event is null when no view is registered, hence the check.
		/// </summary>
		public void notifyViews()
		{   
			//INVOKING A DELEGATE
			if(modelChangedEvent!=null)
	        		this.modelChangedEvent(this);
		}
		#endregion
		
		#region Private fields
		private string logFileNamePath="";
		private string resultFileNamePath="";
		/// <summary>
		/// Defaults to the thread's culture until a caller sets another.
		/// </summary>
		private CultureInfo culture=CultureInfo.CurrentCulture;
		/// <summary>
		/// Each character of this string splits log fields. Only field 0 (timestamp), field 1
		/// (variable) and field 2 (value) are read.
		/// </summary>
		private string logSeparator=",";
		private string logDecimalSeparator=".";
		#endregion
		
		#region Properties
		public string LogFileNamePath
		{
			get { return logFileNamePath; }
			set { logFileNamePath =value; notifyViews();}
		}
		
		public string ResultFileNamePath
		{
			get { return resultFileNamePath; }
			set { resultFileNamePath =value; notifyViews();}
		}
		
		public CultureInfo Culture
		{
			get { return culture; }
			set { culture =value; notifyViews(); }
		}
		#endregion

		#region Constructor
		private PLCModel(){}
		#endregion

		#region Single Istance Singleton Pattern
		private static PLCModel modelIstance;

		/// <summary>
		/// Creates the instance on the first call and returns that same instance on every later
		/// call.
		/// </summary>
		public static IPLCModel PLCModelIstance()
		{
		if (modelIstance==null)
				{
			modelIstance=new PLCModel();
			return modelIstance;
				}
				else
					return modelIstance;
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Convert Log file into a Result file.
		/// Overloaded method
		/// </summary>
		/// <returns>
		/// An int error code
		/// </returns>
		public int convertLog()
		{
			return convertLog(LogFileNamePath,ResultFileNamePath
			                 ,Culture);
		}
		
		/// <summary>
		/// Convert Log file into a Result file
		/// </summary>
		/// <param name="logFileNamePath">The Log File Name (+ Path)</param>
		/// <param name="resultFileNamePath">The Result File Name (+Path)</param>
		/// <param name="culture">The current Culture</param>
		/// <returns>
		/// An int error code
		/// </returns>
		private int convertLog(string logFileNamePath,string resultFileNamePath
		                       ,CultureInfo culture)
		{
			// Checks the fields, not these parameters; the public overload passes the fields, so
			// the two agree.
			int result=checkParameters();
			if(result!=ALL_OK)
				return result;
			
			try
			{
				//Get Culture List Separator
				string resultSeparator=culture.TextInfo.ListSeparator;
				
				//BUuilding variables; Hash Table is key-item
				Hashtable ht=new Hashtable();
				// Columns are numbered from 1 in the order each variable first appears; column 0
				// holds the timestamp.
				int inc=0;
				
				//First Pass: Build Hashtable
				string readLine;

				using (logReader=new StreamReader(logFileNamePath))
				{
					while( (readLine=logReader.ReadLine())!=null )
					{
						if(readLine!="")
						{
							string[] logLine=readLine.Split(logSeparator.ToCharArray());
							// A row with fewer than two fields throws IndexOutOfRangeException
							// here, which ends the conversion with CSV_INPUT_ERROR.
							if(!ht.ContainsKey(logLine[1]))
								ht.Add(logLine[1],++inc);
						}
					}
				}
				
				string[] item=new string[ht.Count+1];
				string writeLine="";
				
				// Reached when every line is blank; it returns before the result file is touched.
				if(ht.Count==0)
				{
					return CSV_INPUT_ERROR;
				}
				
				//Build result file first line with ht keys
				//NOTE: new write on the file, overwrite;
			 	using (File.Create(resultFileNamePath))
				{
			 	}
				// Places each variable name at its column index, inverting the map. Example with
				// separator ';' and variables A then B: item is ["", "A", "B"] and the header
				// written is ';A;B'.
				ICollection keys=ht.Keys;
				item[0]="";
				
				foreach(object key in keys)
				{
					int id=int.Parse(ht[key].ToString());
					//Not Key must be Item => inverting!
					item[id]=key.ToString();
				}
				foreach(string str in item)
					writeLine=writeLine+str+resultSeparator;
				
				//Writing infos on result file WITHOUT last resultSeparator
				writeToResultFile(writeLine.Substring(0,writeLine.Length-1));
				
				item=new string[ht.Count+1];
				writeLine="";
				
				//Second Pass; Header, Data, Items
				string dataPrec="";
				// Example with rows (T1,A,5), (T1,B,7), (T2,A,6) and separator ';': T1 gives
				// '<date>;5;7', and T2 gives '<date>;6;' because its unset B slot is null and
				// concatenates as empty.
				using (logReader=new StreamReader(logFileNamePath))
				{
					while( (readLine=logReader.ReadLine())!=null )
					{
						if(readLine!="")
						{
							string[] logLine=readLine.Split(logSeparator.ToCharArray());
							// A line is flushed only when the timestamp changes from the previous
							// row, so a timestamp that reappears later yields another output line.
							if(logLine[0]!=dataPrec)
							{
								//Only true when the first line is ok
								if(dataPrec!="")
								{
									foreach(string str in item)
										writeLine=writeLine+str+resultSeparator;

									//Writing infos on result file WITHOUT last resultSeparator
									writeToResultFile(writeLine.Substring(0,writeLine.Length-1));
								}

								//NEW DATA so reset item, item[0] from pco log file
								dataPrec=logLine[0];
								item=new string[ht.Count+1];
								writeLine="";

							}
							
							//Conversion of yyyyMMddHHmmss string data in a data with culture
							item[0]=formatData(dataPrec);
							// Variables were numbered in the first pass over the same file; a row
							// with no value field throws and maps to CSV_INPUT_ERROR.
							int keyId=int.Parse(ht[logLine[1]].ToString());
							item[keyId]=logLine[2];
						}
					}
					//Last Data after while for
					if(dataPrec!="")
						{
							foreach(string str in item)
								writeLine=writeLine+str+resultSeparator;

							//Writing infos on result file WITHOUT last resultSeparator
							writeToResultFile(writeLine.Substring(0,writeLine.Length-1));
						}
				}
			}
			catch(IOException)
			{
				return READ_WRITE_ERROR;
			}
			catch(IndexOutOfRangeException)
			{
				return CSV_INPUT_ERROR;
			}
			catch(Exception)
			{
				// Parse and date errors from formatData end up here.
				return CONVERSION_ERROR;
			}
			
			return ALL_OK;
		}
		#endregion
		
		private void writeToResultFile(string writeLine)
		{
			// Opens the file in append mode for each line, which is why the file is created empty
			// before the header is written.
			using (resultWriter=new StreamWriter(resultFileNamePath,true))
		       {
				resultWriter.WriteLine(writeLine);
			}
		}
		
		/// <summary>
		/// Expects at least 14 digits laid out as yyyyMMddHHmmss. Shorter text or an impossible
		/// date throws, which convertLog reports as CONVERSION_ERROR. 'G' gives the culture's short
		/// date plus long time pattern.
		/// </summary>
		private string formatData(string data)
		{
			//Populate a DateTime variable
			int year=int.Parse(data.Substring(0,4));
			int month=int.Parse(data.Substring(4,2));
			int day=int.Parse(data.Substring(6,2));
			int hour=int.Parse(data.Substring(8,2));
			int minute=int.Parse(data.Substring(10,2));
			int second=int.Parse(data.Substring(12,2));
			
			DateTime myDate=new DateTime(year,month,day,hour,minute,second);
			//Convert date in string with G STANDARD general format
			return myDate.ToString("G",Culture.DateTimeFormat);
		}
		
		/// <summary>
		/// Checks run in order: result file, then log file, then culture. The first failure is
		/// returned.
		/// </summary>
		private int checkParameters()
		{
			#region check Result File
			if(resultFileNamePath=="")
					return RES_FILE_EMPTY;

			//Check Path
			string path;
			try
			{
				// For a bare name such as 'out.csv' this yields an empty string, which
				// Directory.Exists rejects, so a folder is required.
				path=Path.GetDirectoryName(resultFileNamePath);
				if(!Directory.Exists(path))
						return RES_FILE_BAD_DIR;

				//Check FileName
				if(Path.GetFileName(resultFileNamePath)=="")
						return RES_FILE_NO_NAME;

				//Check FileExt
				if(!string.Equals(Path.GetExtension(resultFileNamePath),EXT_CSV,StringComparison.OrdinalIgnoreCase))
						return RES_FILE_WRONG_EXT;
			}
			catch (Exception)
			{
				return RES_FILE_BAD_DIR;
			}
			#endregion

			#region check Log File
			if(LogFileNamePath=="")
				return LOG_FILE_EMPTY;
			
			//Check File Exist
			if(!File.Exists(LogFileNamePath))
				return LOG_FILE_NOT_EXIST;
			
			//Check FileExt
			if(!string.Equals(Path.GetExtension(LogFileNamePath),EXT_CSV,StringComparison.OrdinalIgnoreCase))
				return LOG_FILE_WRONG_EXT;

			//Check if is Empty
			FileInfo fi=new FileInfo(LogFileNamePath);
			if(fi.Length==0)
				return LOG_FILE_SIZE_ZERO;
			#endregion

			#region check current Culture
			bool isCultureValid=false;
			// A culture counts as valid when an installed culture has the same English name.
			foreach (CultureInfo ci in CultureInfo.GetCultures(CultureTypes.AllCultures))
			{
				if(ci.EnglishName==culture.EnglishName)
					isCultureValid=true;
			}
			if(!isCultureValid)
				return CULT_NOT_VALID;
			#endregion
			
			//Ok Guys!
			return ALL_OK;
		}
	}
}
