/*
 * Buffers variable readings in a locked queue and writes them to a text file from a timer thread.
 * Start opens the file for append and starts a periodic timer whose callback, Tick, drains the
 * queue into the file. Push calls from any thread only enqueue, and only while the logger is
 * running. Stop disarms the timer, drains once more, then flushes and closes the file, so each
 * Start reopens it. The queue, guarded by its SyncRoot, is the only state shared between callers
 * and the timer thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.IO;

namespace CommissioningCommon
{
    public class Logger
    {
        bool running;
        Timer timer;
        Queue<VarLog> queue;
        /// <summary>
        /// Timer period in milliseconds; it is read only by Start, so a change made while running
        /// takes effect at the next Start.
        /// </summary>
        int interval = 1000; // default 1s
        string filename = "";
        StreamWriter sw;
        public Logger(string filename)
        {
            Util.LogIt(Util.LogLevel.RoutineDetails, "Logger Constructor filename:", filename);
            this.filename = filename;
            // Created disarmed (both times infinite); Start arms it.
            timer = new Timer(new TimerCallback(Tick), null, Timeout.Infinite, Timeout.Infinite);
            queue = new Queue<VarLog>();
            
            
        }

        public bool Start()
        {
            Util.LogIt(Util.LogLevel.RoutineDetails, "Logger.Start");
            if (!running)
            {
                if (sw == null)
                {
                    try
                    {
                        // Append keeps earlier sessions, and FileShare.Read lets others read the
                        // log while it is written. If the open throws, sw stays null and the
                        // logger still runs, with WriteToFile dropping every line.
                        Stream fstream = File.Open(filename, FileMode.Append, FileAccess.Write, FileShare.Read);
                        sw = new StreamWriter(fstream);
                    }
                    catch (Exception)
                    {                        
                    }
                }
                // Due time 0 runs the first Tick at once, then every interval ms; running becomes
                // true only if Change succeeds.
                if (timer.Change(0, interval))
                    running = true;
            }
            return running;
        }

        public bool Stop()
        {
            Util.LogIt(Util.LogLevel.RoutineDetails, "Logger.Stop");
            if (running && timer.Change(Timeout.Infinite, Timeout.Infinite))
            {
                lock (((ICollection)queue).SyncRoot)
                {
                    if (sw != null)
                    {
                        // Final drain while running is still true, because WriteToFile writes nothing
                        // once it is false.
                        Tick(null);
                        sw.Flush();
                        sw.Close();
                        sw.Dispose();
                        sw = null;
                    }
                }
            }
            // Set even when nothing was running, so Stop always returns true.
            running = false;
            return !running;
        }

        public bool IsRunning()
        {
            return running;
        }

        public void Push(string varName, string varValue, string varTimestamp)
        {
            if (running)
            {
                // Same SyncRoot that Tick locks, so enqueue and drain never interleave.
                lock (((ICollection)queue).SyncRoot)
                {
                    queue.Enqueue(new VarLog(varName, varValue, varTimestamp));
                }
            }
        }

        public void Push(VariableData var)
        {
            if (running)
            {
                lock (((ICollection)queue).SyncRoot)
                {
                    queue.Enqueue(new VarLog(var));
                }
            }
        }

        public int GetQueueSize()
        {
            int ctr;
            lock (((ICollection)queue).SyncRoot)
            {
                ctr = queue.Count;
            }
            return ctr;
        }

        /// <summary>
        /// cattura dalla coda i messaggi e li scrive su file
        /// </summary>
        /// <param name="data">null</param>
        void Tick(object data)
        {
            Util.LogIt(Util.LogLevel.Thread, "Logger.Tick");
            VarLog item;
            // The lock is held for the whole drain including file writes, so Push calls wait until
            // the queue is empty.
            lock (((ICollection)queue).SyncRoot)
            {
                while (queue.Count > 0)
                {
                    item = null;
                    item = queue.Dequeue();
                    WriteToFile(item.ToString());
                }
            }
        }

        /// <summary>
        /// scrittura in file
        /// </summary>
        /// <param name="line"></param>
        void WriteToFile(string line)
        {
            if (running && sw != null)
            {
                try
                {
                    sw.WriteLine(line);
                }
                catch (Exception)
                {
                }
            }
        }

        public string Filename
        {
            get { return filename; }
            set { filename = value; }
        }

        public int Interval
        {
            get { return interval; }
            set { interval = value; }
        }
    }
}
