/*
 * Checks the log converter, which turns log lines of timestamp, name and value into a table with
 * one column per variable and one row per timestamp. The static constructor writes one shared
 * sample log into a unique temporary folder. Silent runs PLC.exe under mono with the /log, /res
 * and /cul switches and returns the result split into cells. The window tests build the model and
 * control from the PLC assembly by reflection and wire them to View, which records what the code
 * reports.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using PLC;
using Xunit;

namespace Tests
{
    // The log converter (PLC): the silent command-line form run as its own program, and the error path through
    // its control and model with a recording view.
    public class PlcTests
    {
        /// <summary>
        /// A fresh folder is made for each test run on first use of the class, so result files from
        /// other runs cannot interfere.
        /// </summary>
        static readonly string Tmp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "plctests_" + Guid.NewGuid().ToString("N"))).FullName;
        static readonly string Log = Path.Combine(Tmp, "log.csv");

        static PlcTests()
        {
            // Two variables share the first timestamp, and only TEMP appears at the second, which
            // leaves an empty PRES cell in that row.
            File.WriteAllText(Log, "20240315134510,TEMP,21.5\n20240315134510,PRES,3\n20240315134520,TEMP,22\n");
        }

        static string[][] Silent(string culture, char separator)
        {
            // The result file is named after the culture, so the two silent runs do not overwrite
            // each other.
            string res = Path.Combine(Tmp, culture + ".csv");
            // UseShellExecute is off so that mono is started directly with the argument string and
            // the exit code can be read.
            var psi = new ProcessStartInfo("mono", $"\"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PLC.exe")}\" /log \"{Log}\" /res \"{res}\" /cul {culture}") { UseShellExecute = false };
            // The run must end within 60000 ms and return exit code 0.
            using (var p = Process.Start(psi)) { Assert.True(p.WaitForExit(60000)); Assert.Equal(0, p.ExitCode); }
            // Each result line is split on the separator expected for that culture.
            return Array.ConvertAll(File.ReadAllLines(res), l => l.Split(separator));
        }

        [Fact]
        public void Silent_TwoVariables_OneColumnEachOneRowPerTimestamp()
        {
            var rows = Silent("en", ',');
            // The header starts with an empty cell over the time column, followed by TEMP and
            // PRES.
            Assert.Equal(new[] { "", "TEMP", "PRES" }, rows[0]);
            Assert.Equal(new[] { "3/15/2024 1:45:10 PM", "21.5", "3" }, rows[1]);
            // The second timestamp has no PRES value, so its cell is empty.
            Assert.Equal(new[] { "3/15/2024 1:45:20 PM", "22", "" }, rows[2]);
            Assert.Equal(3, rows.Length);
        }

        [Fact]
        public void Silent_GermanCulture_ChangesDateFormatAndSeparator()
        {
            // The German culture uses ';' as separator and a day-first, 24-hour time, while values
            // keep '.' as in the log.
            var rows = Silent("de", ';');
            Assert.Equal(new[] { "", "TEMP", "PRES" }, rows[0]);
            Assert.Equal(new[] { "15.03.2024 13:45:10", "21.5", "3" }, rows[1]);
        }

        class View : IPLCGui
        {
            public string Log = "", Result = "", Culture = "", Status;
            public bool ConvertEnabled;
            public List<string> Errors = new List<string>();
            public void disableConvert() => ConvertEnabled = false;
            public void enableConvert() => ConvertEnabled = true;
            /// <summary>
            /// Only type 1 messages are kept, as the errors the tests compare.
            /// </summary>
            public void showMessage(int type, string message) { if (type == 1) Errors.Add(message); }
            public void setStatusInfo(string message) => Status = message;
            /// <summary>
            /// Copies the model's paths and culture name, so the getters hand them back to the
            /// control.
            /// </summary>
            public void OnUpdate(IPLCModel model) { Log = model.LogFileNamePath; Result = model.ResultFileNamePath; Culture = model.Culture.EnglishName; }
            public void wireUpView(IPLCModel model, IPLCControl control) { }
            public string getLogFileName() => Log;
            public string getResultFileName() => Result;
            public string getSelectedCulture() => Culture;
            public void setDescriptions(string languageFile) { }
        }

        [Theory]
        [InlineData(null, "Log file not exist")]
        [InlineData("20240315134510\n", "Wrong csv input file.")]
        public void Window_MissingOrMalformedLog_ShowsTheCodesError(string content, string error)
        {
            var asm = typeof(IPLCGui).Assembly;
            // The model comes from the static PLCModelIstance method, found by name.
            var model = (IPLCModel)asm.GetType("PLC.PLCModel").GetMethod("PLCModelIstance").Invoke(null, null);
            // The control is created with the constructor argument 0.
            var control = (IPLCControl)Activator.CreateInstance(asm.GetType("PLC.PLCControl"), 0);
            var view = new View();
            model.registerView(view);
            try
            {
                // With null content nothing is written, so missing.csv does not exist.
                string log = Path.Combine(Tmp, content == null ? "missing.csv" : "bad.csv");
                if (content != null) File.WriteAllText(log, content);
                control.wireUPControl(model, view);
                control.setLogNamePath(log);
                control.setResultNamePath(Path.Combine(Tmp, "out.csv"));
                // Convert is enabled when the log file exists, even if its content is malformed.
                Assert.Equal(content != null, view.ConvertEnabled);
                Assert.False(control.convert());
                // Exactly one error, with the code's own text.
                Assert.Equal(new[] { error }, view.Errors);
            }
            finally { model.unregisterView(view); }
        }

        [Fact]
        public void Window_UpperCaseCsvExtensions_AreAcceptedAndConverted()
        {
            var asm = typeof(IPLCGui).Assembly;
            var model = (IPLCModel)asm.GetType("PLC.PLCModel").GetMethod("PLCModelIstance").Invoke(null, null);
            var control = (IPLCControl)Activator.CreateInstance(asm.GetType("PLC.PLCControl"), 0);
            var view = new View();
            model.registerView(view);
            try
            {
                // Upper-case .CSV extensions for both the log and the result.
                string log = Path.Combine(Tmp, "UPPER.CSV"), res = Path.Combine(Tmp, "RESULT.CSV");
                File.Copy(Log, log, true);
                control.wireUPControl(model, view);
                control.setLogNamePath(log);
                control.setResultNamePath(res);
                Assert.True(view.ConvertEnabled);
                Assert.True(control.convert());
                Assert.Empty(view.Errors);
                // The result's header has TEMP as its second cell, as in the silent run.
                Assert.Equal("TEMP", File.ReadAllLines(res)[0].Split(',')[1]);
            }
            finally { model.unregisterView(view); }
        }
    }
}
