/*
 * Shared helpers of the commissioning plug-in, written from their callers in CommissioningConfAccessLevel, CommissioningConfCategory, LogicPCO, CommissioningCommon
 * and CommissioningPCO: the log (LogIt through the plug-in's LogWrapper, filtered by SeLogLevel), the fixed
 * point conversions between a raw controller value and its decimals, hex and binary text, bits,
 * file choosing, the DES form of access level passwords (the key of File2CFHelper's CD.AccessLevel), and
 * small window helpers.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObjectStore.log;

namespace CommissioningCommon
{
    public static class Util
    {
        /// <summary>
        /// Every spelling the callers use; the value is the detail (0 errors ... 5 everything), so
        /// a message is logged when its value is not above the level set by SeLogLevel.
        /// </summary>
        public enum LogLevel
        {
            ERROR = 0, Error = 0, L_ERROR = 0,
            WARNING = 1, Warning = 1,
            INFO = 2, Info = 2, Information = 2, INFO_LEV = 2, L_INFO = 2, NOTICE = 2, L_NOTICE = 2, Basic = 2, HighLevel = 2, INIT = 2,
            DEBUG = 3, Debug = 3, DBG = 3, Debug1 = 3, DEBUGHIGH = 3, MediumLevel = 3, UserDebug = 3, ENTER = 3, INOUT = 3,
            Debug4 = 4, Debug5 = 4, RoutineDetails = 4, Detail = 4, LowLevel = 4, Thread = 4, TRACE = 4, Trace = 4, DirectoryTracking = 4,
            VERBOSE = 5, Verbose = 5, LOG_VERBOSE = 5, MAX = 5, ALL = 5
        }

        /// <summary>File type codes handed to the driver's AddFile and Verify_File.</summary>
        public enum FILE_TYPE : ushort { BLX_FILE, IUP_FILE, EXE_FILE, DEV_FILE, PVT_FILE, LCT_FILE, GRT_FILE, MST_FILE, SIG_FILE }

        static LogWrapper log;
        static LogLevel level = LogLevel.INFO;

        public static void SetLog(LogWrapper logWrapper) { log = logWrapper; }

        /// <summary>Sets the level by name (e.g. "DEBUG") or number; anything else keeps it.</summary>
        public static void SeLogLevel(string name)
        {
            LogLevel l;
            if (Enum.TryParse(name, true, out l)) level = l;
        }

        public static void LogIt(LogLevel lev, string format, params object[] args)
        {
            if (log == null || lev > level) return;
            string text = args == null || args.Length == 0 ? format : string.Format(format, args);
            switch ((int)lev)
            {
                case 0: log.Error(text); break;
                case 1: log.Warn(text); break;
                case 2: log.Info(text); break;
                default: log.Debug(text); break;
            }
        }

        // Fixed point: a raw controller value holds dec decimals (raw 215 with 1 decimal is 21.5).
        public static decimal Int2Dec(int value, int dec) { return value / Pow10(dec); }
        public static int Dec2Int(decimal value, int dec) { return (int)Math.Round(value * Pow10(dec), MidpointRounding.AwayFromZero); }
        public static double Int2Double(int value, int dec) { return value / (double)Pow10(dec); }
        public static double Float2Double(float value, int dec) { return value / (double)Pow10(dec); }
        public static double Double2Double(double value, int dec) { return value / (double)Pow10(dec); }
        /// <summary>The way back: an edited value to its raw form.</summary>
        public static double Double2DoubleII(double value, int dec) { return value * (double)Pow10(dec); }
        static decimal Pow10(int dec)
        {
            decimal p = 1;
            for (int i = 0; i < dec; i++) p *= 10;
            return p;
        }

        /// <summary>Hex text with one digit for each 4 bits of a dim-bit variable (at least one).</summary>
        public static string Int2Hex(uint value, int dim) { return value.ToString("X" + Math.Max(1, dim / 4)); }
        public static uint Hex2Int(string hex) { return Convert.ToUInt32(hex.Trim().Replace(" ", ""), 16); }
        public static string ConvertInt2Bin(int value, int width) { return Convert.ToString(value, 2).PadLeft(width, '0'); }
        public static string ConvertHex2Bin(string hex)
        {
            return string.Concat(hex.Replace("0x", "").Replace(" ", "").Select(c => Convert.ToString(Convert.ToInt32(c.ToString(), 16), 2).PadLeft(4, '0')));
        }
        public static string ConvertBin2Hex(string bin)
        {
            bin = bin.PadLeft((bin.Length + 3) / 4 * 4, '0');
            return string.Concat(Enumerable.Range(0, bin.Length / 4).Select(i => Convert.ToInt32(bin.Substring(i * 4, 4), 2).ToString("X")));
        }
        public static uint ConvertBin2UInt(string bin) { return bin == "" ? 0 : Convert.ToUInt32(bin, 2); }
        public static int GetBit(int value, int pos) { return (value >> pos) & 1; }
        public static int SetBit(int value, int pos, int bit) { return bit != 0 ? value | (1 << pos) : value & ~(1 << pos); }

        /// <summary>Asks for a file with the given extension; "" when the user cancels.</summary>
        public static string ChooseFile(bool save, string title, string ext, bool mustExist)
        {
            FileDialog dlg = save ? (FileDialog)new SaveFileDialog() : new OpenFileDialog();
            dlg.Title = title;
            dlg.DefaultExt = ext;
            dlg.Filter = string.Format("*.{0}|*.{0}|*.*|*.*", ext);
            dlg.CheckFileExists = mustExist;
            return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : "";
        }

        // Access level passwords are kept DES encoded in the .2cd/.2cw files.
        public static string DESEncrypt(string text) { return new File2CFHelper.HighLevel.CD.AccessLevel("").DESEncrypt(text); }
        public static string DESDecrypt(string text) { return new File2CFHelper.HighLevel.CD.AccessLevel("").DESDecrypt(text); }

        /// <summary>Yes/No question listing the items between the text and the question.</summary>
        public static DialogResult MessageBoxList(string title, string text, string question, string[] items)
        {
            return MessageBox.Show(text + Environment.NewLine + string.Join(Environment.NewLine, items) + Environment.NewLine + question,
                title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>The position nearest to pos at which the whole form lies on the screen.</summary>
        public static Point GetSafeWinLocation(Form form, Point pos)
        {
            Rectangle area = Screen.FromPoint(pos).WorkingArea;
            return new Point(Math.Max(area.Left, Math.Min(pos.X, area.Right - form.Width)),
                             Math.Max(area.Top, Math.Min(pos.Y, area.Bottom - form.Height)));
        }

        /// <summary>Widens the drop-down list to its longest item.</summary>
        public static void AdjustDropDownWidth(ComboBox combo)
        {
            int width = combo.Width;
            foreach (object item in combo.Items)
                width = Math.Max(width, TextRenderer.MeasureText(combo.GetItemText(item), combo.Font).Width + SystemInformation.VerticalScrollBarWidth);
            combo.DropDownWidth = width;
        }

        /// <summary>
        /// Disposes a replaced menu once owner has handled the messages already queued, as the
        /// click that replaced it may still be closing it; at once while owner has no handle.
        /// </summary>
        public static void DisposeLater(Control owner, IDisposable menu)
        {
            if (menu == null)
                return;
            if (owner.IsHandleCreated)
                owner.BeginInvoke(new MethodInvoker(menu.Dispose));
            else
                menu.Dispose();
        }
    }
}
