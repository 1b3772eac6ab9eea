/*
 * Generates stimulus waveforms as arrays of samples and writes them to a text file. Wave keeps
 * phase, max and min as integers scaled by ten to the power of decimals. The sine, square and
 * saw-tooth subclasses build one period from those scaled values, optionally repeat it four times,
 * then divide each sample back to real units. WaveCustomXLS and WaveFromLog instead read samples
 * from a spreadsheet or a comma-separated log into the same fields, and ExportFile writes whatever
 * Build left in points.
 */
using System;
using CommissioningCommon.Excel;
using System.Windows.Forms;
using System.IO;
using ObjectStore;
using System.Collections.Generic;
using CommissioningCommon;
using System.Globalization;
using System.Data.OleDb;

namespace CommissioningPCO
{
    /// <summary>
    /// Phase, Max and Min store the value times 10^Decimals truncated to int, so Decimals must be
    /// set first: with Decimals 2, Max = 1.239 stores 123 and reads 1.23, but changing Decimals to
    /// 1 afterwards makes Max read 12.3.
    /// </summary>
    public abstract class Wave
    {
        /// <summary>
        /// Period is the sample count of one cycle and sets the built array's length; unlike phase,
        /// max and min it is not scaled.
        /// </summary>
        public int Period { get { return period; } set { period = value; } }
        protected int phase;
        public double Phase { get { return phase / DecFix() ; } set { phase = (int)(value * DecFix()) ; } }
        protected int max;
        public double Max { get { return max / DecFix(); } set { max = (int)(value * DecFix()); } }
        protected int min;
        public double Min { get { return min / DecFix(); } set { min = (int)(value * DecFix()); } }
        protected bool periodic;
        public bool Periodic { get { return periodic; } set { periodic = value; } }
        protected double[] points;
        protected int period = 1;
        protected int sampleRate = 1;
        /// <summary>
        /// No wave uses this to compute samples; it only goes into the export header.
        /// </summary>
        public int SampleRate { get { return sampleRate; } set { sampleRate = value; } }

        protected int decimals;
        public int Decimals { get { return decimals; } set { decimals = value; } }

        protected double DecFix()
        {
            return Math.Pow(10, decimals);
        }

        /// <summary>
        /// Divides in place and returns the same array, so after a generated wave's Build the
        /// points field is in real units too.
        /// </summary>
        protected double[] DecFixPoints(double[] points)
        {
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = points[i] / DecFix();
            }
            return points;
        }

        public Wave()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "Wave Constructor");
        }

        /// <summary>
        /// Logs and returns null; subclasses call it first, then fill points themselves.
        /// </summary>
        public virtual double[] Build()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "Wave.Build");
            return null;
        }

        /// <summary>
        /// Needs points to hold exactly period samples, because the new array has period * 4 slots
        /// while each copy is points.Length long: period 3 with [a, b, c] becomes a 12-element
        /// array holding that run four times.
        /// </summary>
        protected void MakePeriodic()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "Wave.MakePeriodic");
            double[] temp = new double[period * 4];
            for (int i = 0; i < 4; i++)
            {
                Array.Copy(points, 0, temp, i * points.Length, points.Length);
            }
            points = temp;
        }

        /// <summary>
        /// Returns false without writing when an existing file cannot be removed, when filename is
        /// empty or when Build has not produced points; only the first case shows a warning. Delete
        /// failures are swallowed and detected by checking existence again.
        /// </summary>
        public bool ExportFile(string filename, string fileType, string varName, string varType)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "Wave.ExportFile filename:{0} fileType:{1} varName:{2} varType:{3}", filename, fileType, varName, varType);
            if (File.Exists(filename))
            {
                try
                {
                    FileSystemPermissions.MakeFileWritable_ByRemovingReadOnlyFlag(filename);
                    File.Delete(filename);
                }
                catch { }
                if (File.Exists(filename))
                {
                    MessageBox.Show(T.Get("%STIMULUS.MSGCANNOTOVERWRITE%", "Cannot overwrite. Operation aborted"), T.Get("%STIMULUS.CANNOTOVERWRITE%", "Cannot overwrite"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            if (filename == "")
            {
                return false;
            }
            if (points == null)
            {
                return false;
            }
            using (StreamWriter tw = File.CreateText(filename))
            {
                // NUM VAL is points.Length, so a periodic wave reports four periods of values.
                tw.WriteLine(string.Format("FILE TYPE={0};VAR NAME={1};SAMPLE RATE={2};CYCLIC FLAG={3};NUM VAL={4};VAR TYPE={5}", fileType, varName, sampleRate, (periodic ? 1 : 0), points.Length, varType));
                tw.WriteLine();

                foreach (double value in points)
                {
                    double v = value;
                    // Decimals 0 truncates toward zero, so 2.7 is written as 2; decimals 1 formats
                    // in the current culture and turns a comma into a dot; more decimals use
                    // fixed-point in invariant culture.
                    switch (decimals)
                    {
                        case 0:
                            tw.WriteLine(((int)v).ToString());
                            break;
                        case 1:
                            tw.WriteLine(v.ToString("0.0").Replace(',','.'));
                            break;
                        default:
                            tw.WriteLine(v.ToString("F" + decimals, CultureInfo.InvariantCulture));
                            break;
                    }
                }
            }
            MessageBox.Show(T.Get("%STIMULUS.MSGSTIMULUSSAVED%", "Stimulus file saved correctly"), T.Get("%STIMULUS.STIMULUSSAVED%", "Stimulus saved"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        /// <summary>
        /// Works in place: strictly positive values become 1, zero and negatives become 0, so 0.3
        /// gives 1 and -5 gives 0.
        /// </summary>
        public double[] ResampleDigital(double[] points)
        {
            for (int i = 0; i < points.Length; i++)
            {
                if (points[i] > 0d)
                {
                    points[i] = 1d;
                }
                else
                {
                    points[i] = 0;
                }
            }
            return points;
        }

    }

    public class WaveSin : Wave
    {
        public override double[] Build()
        {
            base.Build();

            points = new double[period];
            // delta = 2/period makes pi times sample cover one full cycle over period samples;
            // phase * delta shifts the curve by phase samples of the stored scaled value.
            double delta = 2.0f / period;
            double amplitude = (max - min) / 2.0;
            double level = (max + min) / 2.0;
            double sample = 0;

            // y = ampl * sin(2π * (x + fase) / per) + level
            for (int i = 0; i < points.Length; i++)
            {
                // Period 4, min 0, max 10, phase 0, decimals 0: amplitude 5, level 5, delta 0.5,
                // giving 5, 10, 5, 0 up to sine rounding. Values stay scaled until DecFixPoints.
                points[i] = amplitude * Math.Sin(Math.PI * (sample + phase * delta)) + level;
                sample += delta;
            }

            if (periodic)
            {
                MakePeriodic();
            }

            return DecFixPoints(points);
        }
    }

    public class WaveSquare : Wave
    {
        public override double[] Build()
        {
            base.Build();

            points = new double[period];

            // y = 1 si -per/4 + fase < t < per/4 + fase
            // y = 0 si per/4 + fase < t < 3/4 * per + fase

            double stimuliInit = (period / 2) - phase;
            // stimuliInit, the last index of the first run, is period/2 - phase with integer
            // division; when phase exceeds half a period it wraps by adding period/2.
            if (stimuliInit < 0)
            {
                stimuliInit = period / 2 + stimuliInit;
            }
            // When falling, the first run and the indexes after stimuliInit + period/2 hold min
            // and the middle holds max; otherwise the two levels swap.
            bool falling = period / 2 >= phase;

            // Period 8, phase 0: stimuliInit 4 and falling, so indexes 0-4 get min and 5-7 max.
            // Phase 6: stimuliInit wraps from -2 to 2, not falling, so 0-2 and 7 get max and 3-6
            // min.
            for (int i = 0; i < points.Length; i++)
            {
                if (i <= stimuliInit)
                {
                    points[i] = falling ? min : max;
                }
                else if (i > stimuliInit + period / 2)
                {
                    points[i] = falling ? min : max;
                }
                else
                {
                    points[i] = falling ? max : min;
                }
            }

            if (periodic)
            {
                MakePeriodic();
            }

            return DecFixPoints(points);
        }
    }

    public class WaveSawTooth : Wave
    {
        public override double[] Build()
        {
            base.Build();

            points = new double[period];
            // The ramp climbs by step from min to max - step, then drops back to min.
            double delta = max - min;
            double step = delta / period;

            // phase modulo period sets where in the ramp the first sample starts: period 4, min 0,
            // max 8, phase 1 gives step 2 and samples 2, 4, 6, 0.
            int count = phase % period;

            for (int i = 0; i < points.Length; i++)
            {
                points[i] = min + (step * count);
                count++;
                if (count == period) count = 0;
            }

            if (periodic)
            {
                MakePeriodic();
            }
            return DecFixPoints(points);
        }
    }
    /// <summary>
    /// LoadFile must succeed before Build, which reads the loaded sheet: row 1 holds the settings
    /// and the samples run down one column.
    /// </summary>
    public class WaveCustomXLS : Wave, IDisposable
    {
        public string Filename { get { return filename; } set { filename = value; } }

        public bool LoadFile()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "Wave.LoadFile");
            try
            {
                excel = new XLSReader();
                excel.Load(filename, 0);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        private string filename = "";
        private XLSReader excel;
        public override double[] Build()
        {
            base.Build();
            // A missing file returns an empty array and leaves points as it was.
            if (!File.Exists(filename))
            {
                return new double[0];
            }

            try
            {
                // Row 1 settings: column 5's first character minus 65 gives the data column,
                // column 6 the first data row, 12 the decimals, 2 the sample rate and 9 the cyclic
                // flag, periodic only when exactly "1". An empty column-5 cell throws into the
                // catch below.
                int column = excel.Get(1, 5)[0] - 65;
                int init = 0;
                // Unparsable settings return an empty array; for decimals and sample rate, the
                // points field already holds the values read.
                if (!int.TryParse(excel.Get(1, 6), out init))
                {
                    return new double[0];
                }
                string t = "";
                double lowest = int.MaxValue;
                double highest = int.MinValue;
                List<double> _list = new List<double>();
                do
                {
                    t = excel.Get(init, column);
                    // Both dot and comma become the current culture's currency decimal separator
                    // before parsing in the current culture.
                    string separador = NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator;
                    t = t.Replace(".", separador);
                    t = t.Replace(",", separador);

                    // Reading ends at the first empty cell or at a non-numeric one; values read
                    // before it are kept.
                    if (t != "")
                    {
                        double d;
                        if (!double.TryParse(t, out d))
                        {
                            break;
                        }
                        _list.Add(d);
                        if (d > highest)
                            highest = d;
                        if (d < lowest)
                            lowest = d;
                    }
                    init++;
                }
                while (t != "");
                // period equals the sample count so MakePeriodic's copies line up with points.
                points = _list.ToArray();
                period = points.Length;
                min = (int)lowest;
                max = (int)highest;
                phase = 0;

                int dec;
                if (!int.TryParse(excel.Get(1, 12), out dec))
                {
                    return new double[0];
                }
                decimals = dec;
                // min and max are rescaled once decimals is known while points stays in real
                // units: values 1.25 and 3.5 with decimals 1 give min 12 and max 35, so Min reads
                // 1.2 and Max 3.5.
                min = (int)(lowest * DecFix());
                max = (int)(highest * DecFix());

                int samplerate;
                if (!int.TryParse(excel.Get(1, 2), out samplerate))
                {
                    return new double[0];
                }
                
                sampleRate = samplerate;

                periodic = excel.Get(1, 9) == "1";

                if (periodic)
                {
                    MakePeriodic();
                }
            }
            catch (Exception)
            {
                // Any failure, including Build before LoadFile, shows an error box instead of
                // propagating.
                MessageBox.Show(T.Get("%STIMULUS.MSGFAILLOADEXCEL%", "Unable to get data from excel file. File is probably uncorrecly formatted"), T.Get("%STIMULUS.FAILLOADEXCEL%", "Fail loading"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Keeps the result non-null when a failure came before points was first set.
                if (points == null)
                {
                    points = new double[0];
                }
            }
            return points;
        }

        public void Dispose()
        {
        }

        ~WaveCustomXLS()
        {
            try
            {
                Dispose();
            }
            catch { }
        }
    }

    /// <summary>
    /// LoadFile fills names, column indexes, values and timestamps from a comma-separated event
    /// log; SetVariable selects one variable and derives sample rate, period, range and decimals;
    /// Build then returns that variable's values.
    /// </summary>
    public class WaveFromLog : Wave, IDisposable
    {
        private string filename = "";
        /// <summary>
        /// vars, varIndexes and varValues are parallel: name, column in each data line, parsed
        /// values. varTimes holds one timestamp per accepted data line, shared by all variables.
        /// </summary>
        private List<string> vars = new List<string>();
        private List<int> varIndexes = new List<int>();
        private List<List<double>> varValues = new List<List<double>>();
        private List<DateTime> varTimes = new List<DateTime>();
        /// <summary>
        /// Selected variable's values in reverse file order; null until SetVariable runs, which
        /// Build treats as empty.
        /// </summary>
        private List<double> list;
        private string varName = "";
        public string Filename { get { return filename; } set { filename = value; } }

        public bool LoadFile()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "Wave.LoadFile");
            // File.OpenText throws for a missing file, and nothing here catches it.
            using (StreamReader sr = File.OpenText(filename))
            {
                string s = "";
                bool initializedVariables = false;
                vars.Clear();
                varIndexes.Clear();
                varValues.Clear();
                varTimes.Clear();
                while (!sr.EndOfStream)
                {
                    s = sr.ReadLine();
                    if (s != "")
                    {
                        // A line starting with EVENT in any case is a header: each cell other than
                        // empty, EVENT, EVENT FINAL VALUE, EVENT INITIAL VALUE or TIME becomes a
                        // variable at its column. A further header adds variables without clearing
                        // earlier ones.
                        if (s.ToUpperInvariant().StartsWith("EVENT"))
                        {
                            string[] spl = s.Split(new char[] { ',' });
                            for (int i = 0; i < spl.Length; i++)
                            {
                                string spli = spl[i].ToUpperInvariant();
                                if (spli != "" && spli != "EVENT" && spli != "EVENT FINAL VALUE" && spli != "EVENT INITIAL VALUE" && spli != "TIME")
                                {
                                    vars.Add(spl[i]);
                                    varIndexes.Add(i);
                                    varValues.Add(new List<double>());
                                }
                            }
                            initializedVariables = true;
                        }
                        else if (initializedVariables)
                        {
                            string[] spl = s.Split(new char[] { ',' });
                            // Data lines count only after a header, with more than four cells, the
                            // first three empty and the fourth a yyyy/MM/dd HH:mm:ss timestamp.
                            if (spl.Length > 4 && spl[0] == "" && spl[1] == "" && spl[2] == "")
                            {
                                DateTime time;
                                if (DateTime.TryParseExact(spl[3], "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
                                {
                                    varTimes.Add(time);
                                    for (int i = 0; i < vars.Count; i++)
                                    {
                                        double value;
                                        // A missing or unparsable value is skipped, so that
                                        // variable's list can be shorter than varTimes and fall
                                        // out of step with it. Dots become the current decimal
                                        // separator first.
                                        if (spl.Length > varIndexes[i] && double.TryParse(spl[varIndexes[i]].Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out value))
                                        {
                                            varValues[i].Add(value);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                
            }
            if (vars.Count > 0)
                return true;
            return false;
        }
        /// <summary>
        /// Mira cual es el numero de decimales maximo y lo devuelve
        /// </summary>
        /// <param name="varValues"></param>
        private int CalcDecimals(List<List<double>> varValues)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "Wave.CalcDecimals");
            // Counts digits after the current culture's separator in each value's default string,
            // across every variable rather than only the selected one: 2.5 and 1.125 give 3, whole
            // numbers give 0.
            int dec = 0;
            foreach (List<double> vl in varValues)
            {
                foreach (double value in vl)
                {
                    double var = value;
                    string curSep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                    string varStr = var.ToString();
                    int pos = varStr.IndexOf(curSep);
                    if (pos != -1)
                    {
                        int varDec = varStr.Length - pos - 1;
                        if (varDec > dec)
                        {
                            dec = varDec;
                        }
                    }
                }
            }
            return dec;
        }

        /// <summary>
        /// Obtiene el nombre de todas las variables leidas del log
        /// </summary>
        /// <returns>Nombre de las variables</returns>
        public string[] GetListOfVariables()
        {
            return vars.ToArray();
        }

        /// <summary>
        /// Establece que variable sera la que entregara la wave
        /// </summary>
        /// <param name="varName"></param>
        public bool SetVariable(string varName)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "Wave.SetVariable varName:{0}", varName);
            // An empty name reselects the stored name; any other name is stored even if it is not
            // found.
            if (varName == "")
            {
                varName = this.varName;
            }
            else
            {
                this.varName = varName;
            }
            // Values and a copy of the timestamps are reversed together, keeping their order
            // matched for CalcSampleRate.
            List<DateTime> times = new List<DateTime>(varTimes);
            if (vars.Contains(varName))
            {
                list = new List<double>(varValues[vars.IndexOf(varName)]);
                list.Reverse();
                times.Reverse();
            }
            else
            {
                // An unknown name leaves an empty list and returns false with sampleRate, period,
                // range and decimals unchanged.
                list = new List<double>();
                return false;
            }
            bool thereAreHoles = false;

            sampleRate = CalcSampleRate(times, ref thereAreHoles);
            phase = 0;
            periodic = false;
            // period counts all timestamps, not this variable's values, and is at least 1.
            period = varTimes.Count;
            if (period == 0)
                period = 1;

            double minD;
            double maxD;
            CalcMinMax(list, out minD, out maxD);
            decimals = CalcDecimals(varValues);
            min = (int)(minD * DecFix());
            max = (int)(maxD * DecFix());

            if (thereAreHoles)
            {
                MessageBox.Show(T.Get("%STIMULUS.MSGSAMPLESNOTREGULAR%", "Sample on log file are not regular. Temporal gaps between samples is not constant. Gaps will be uniformed to the most frequent one, so, resulted curve could be expanded or reduced. To a more precise curve please create or modify a log with constant gap between samples"), T.Get("%STIMULUS.SAMPLESNOTREGULAR%", "Not regular samples"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return true;
            }
        /// <summary>
        /// Calcula la separacion en segundos entre cada dato
        /// </summary>
        /// <returns>separacion entre dato y siguiente</returns>
        private int CalcSampleRate(List<DateTime> varTimes, ref bool thereAreHoles)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "Wave.CalcSampleRate");
            // Gaps between neighbouring timestamps, truncated to whole seconds, are counted; more
            // than one distinct gap sets thereAreHoles and the most frequent wins, ties going to
            // the first key enumerated. Times 0, 2, 4, 7 s give gaps 2, 2, 3: result 2 with holes.
            // Fewer than two timestamps give 1 without holes.
            List<TimeSpan> tsl = new List<TimeSpan>();
            DateTime last = DateTime.MinValue;
            foreach (DateTime td in varTimes)
            {
                if (last != DateTime.MinValue)
                {
                    tsl.Add(td.Subtract(last));
                }
                last = td;
            }
            Dictionary<int, int> dict = new Dictionary<int, int>();
            foreach (TimeSpan ts in tsl)
            {
                int idx = (int)ts.TotalSeconds;
                if (dict.ContainsKey(idx))
                {
                    dict[idx]++;
                }
                else
                {
                    dict.Add(idx, 1);
                }
            }
            if (dict.Count > 1)
            {
                thereAreHoles = true;
            }
            else
            {
                thereAreHoles = false;
            }
            int result = 1;
            int amount = 0;
            foreach (int value in dict.Keys)
            {
                int repetitions = dict[value];
                if (repetitions > amount)
                {
                    result = value;
                    amount = repetitions;
                }
            }
            return result;
            }

        /// <summary>
        /// Calcula minimo y maximo de los valores de la variable
        /// </summary>
        /// <param name="list"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        private void CalcMinMax(List<double> list, out double min, out double max)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "Wave.CalcMinMax");
            if (list.Count == 0)
            {
                min = 0;
                max = 0;
                return;
            }
            min = double.MaxValue;
            max = double.MinValue;
            foreach (double valuepre in list)
            {
                double value = valuepre;
                if (value > max)
                    max = value;
                if (value < min)
                    min = value;
            }
        }

        public override double[] Build()
        {
            base.Build();
            // Before SetVariable, or after it failed, this yields an empty array. Values are
            // already in real units, so no DecFixPoints step runs, and the returned array is the
            // one ExportFile writes.
            if (list == null)
            {
                list = new List<double>();
            }
            points = list.ToArray();
            if (points == null)
            {
                return new double[0];
            }
            return points;
        }

        public void Dispose()
        {
        }

        ~WaveFromLog()
        {
            try
            {
                Dispose();
            }
            catch { }
        }
    }
}
