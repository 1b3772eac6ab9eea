/*
 * Counts usage in memory per log category and per id-and-caller key, keeps the last-use time, and
 * saves the counters to a UTF-16 text file. The public AddLogInfo increments a counter; Load reads
 * saved lines and overwrites matching entries through the private overload; Save writes every
 * entry. All dictionary access shares one static lock, and exceptions during file work are caught
 * and ignored.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Text;

namespace ObjectStore.events
{
    public class EventLogger
    {
		public const string FILENAME = "EventUsage.log";

        // store data each LogInfoType, each dictionary as a counter 
        private static Dictionary<LogInfoType, LogDictionary> logDict = new Dictionary<LogInfoType, LogDictionary>();
		private static object syncr = new object();

		public static void AddLogInfo(LogInfoType infoType, string id, string caller)
		{
			lock (syncr)
			{
				LogDictionary ld = null;
				if (!logDict.TryGetValue(infoType, out ld))
				{
					ld = new LogDictionary();
					logDict.Add(infoType, ld);
				}

				LogInfo li = default(LogInfo);
				// A null caller becomes "-unknown-", so id "open" with no caller gives the key
				// "open,-unknown-".
				string key = id + "," + (caller ?? "-unknown-");
				if (!ld.TryGetValue(key, out li))
				{
					li = new LogInfo(1, DateTime.Now.Ticks);
					ld.Add(key, li);
				}
				else
				{
					li.count = li.count + 1;
					li.lastused = DateTime.Now.Ticks;
					// Writes the updated entry back under its key so the stored count and time
					// change.
					ld[key] = li;
				}
			}
		}

		/// <summary>
		/// Stores the given entry as it is, replacing any existing one rather than incrementing it.
		/// </summary>
		private static void AddLogInfo(LogInfoType infoType, string id, string caller, LogInfo liext)
		{
			lock (syncr)
			{
				LogDictionary ld = null;
				if (!logDict.TryGetValue(infoType, out ld))
				{
					ld = new LogDictionary();
					logDict.Add(infoType, ld);
				}

				LogInfo li = default(LogInfo);
				string key = id + "," + (caller ?? "-unknown-");
				if (!ld.TryGetValue(key, out li))
				{
					li = liext;
					ld.Add(key, li);
				}
				else
				{
					ld[key] = liext;
				}
			}
		}

		public static void Load(string filepath)
		{
			if (!System.IO.File.Exists(filepath)) return;

			FileStream fs = null;
			try
			{
				fs = new FileStream(filepath, FileMode.OpenOrCreate, FileAccess.Read);
			}
			catch (Exception)
			{
			}
			if (fs == null) return;

			StreamReader sr = null;
			Encoding encoding = Encoding.GetEncoding("utf-16");

			try
			{
				sr = new StreamReader(new BufferedStream(fs), encoding);

				int len = 0;
				while (!sr.EndOfStream)
				{
					String line = sr.ReadLine();
					string[] logitem = line.Split(',');
					len = logitem.Length;
					// Six fields are the least that can hold type, id, caller, counter, ticks and
					// the unused last field.
					if (len < 6)
					{
						continue;
					}
					string infot = logitem[0];
					string id = logitem[1];
					string call = logitem[2];
					// Extra fields are commas inside the caller: with seven fields, fields 2 and 3
					// rejoin as the caller, 4 is the counter and 5 the ticks.
					if (len > 6)
					{
						for (int j = 3; j < len-3; j++)
						{
							call = call + ',' + logitem[j];
						}
					}
					string sdate = logitem[len - 2];
					string scounter = logitem[len - 3];
					LogInfo li = new LogInfo(Convert.ToUInt64(scounter), Convert.ToInt64(sdate));
					AddLogInfo((LogInfoType)Enum.Parse(typeof(LogInfoType),infot), id, call, li);
				}
			}
			catch (Exception)
			{
			}
			if (fs != null) fs.Close();
		}

		public static void Save(string filepath)
		{
			string filecontent = string.Empty;

			// The content is built under the lock and written after the lock is released.
			lock (syncr)
			{
				foreach (KeyValuePair<LogInfoType, LogDictionary> kvpt in logDict)
				{
					string infot = kvpt.Key.ToString();
					foreach (KeyValuePair<string, LogInfo> kvp in kvpt.Value)
					{
						string newLine = infot + "," + kvp.Key + "," + kvp.Value.ToString() + "," + new DateTime(kvp.Value.lastused).ToString();

						filecontent = filecontent + newLine + "\r\n";
					}
				}
			}

			try
			{
				// FileMode.Create truncates any existing file, so only the current entries remain.
				FileStream fs = new FileStream(filepath, FileMode.Create, FileAccess.Write);
				writeFile(fs, filecontent);
			}
			catch (Exception)
			{
			}
		}

		private static void writeFile(System.IO.FileStream fileStream, string payload)
		{
			// utf-16 == unicode
			Encoding encoding = Encoding.GetEncoding("utf-16");

			if (fileStream != null)
			{
				StreamWriter sw = null;

				try
				{
					BufferedStream bs = new BufferedStream(fileStream);

					sw = new StreamWriter(bs, encoding);
					sw.Write(payload);
					// Flushes the writer, then the buffer, then the file stream, so buffered text
					// reaches the file before the streams close.
					sw.Flush();

					bs.Flush();
					fileStream.Flush();

					if (sw != null)
						sw.Close();

					if (bs != null)
						bs.Close();

					if (fileStream != null)
						fileStream.Close();
				}
				catch (Exception)
				{
				}
				finally
				{
					if (fileStream != null)
						fileStream.Close();
					fileStream = null;
				}
			}
		}
	}
}
