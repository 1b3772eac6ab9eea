/*
 * Builds plain-text diagnostic reports: machine and OS details gathered through WMI, the current
 * user's Windows roles, network adapters, fonts and screen DPI; culture and version settings of
 * the running application; and a listing of files installed under the executable's folder. Each
 * public method returns its own independent string, so callers concatenate them in whatever order
 * they need. The two private helpers turn raw WMI numbers into readable sizes and clock speeds,
 * and fall back to unknown when formatting fails.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Management;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Security.Principal;
using OTLock.Mac;
using System.IO;

namespace Starter.Helpers.SystemInfo
{
    public class SystemInfo
    {
        /// <summary>
        /// Line terminator appended after every entry, matching the CRLF that AppendLine writes on
        /// Windows.
        /// </summary>
        private const string ret = "\r\n";

        /// <summary>
        /// Return the system info (OS & Machine)
        /// </summary>
        /// <returns></returns>
        public static string GetSystemInfo()
        {
            StringBuilder sb = new StringBuilder();

            
                ManagementObjectCollection queryCollection;
                ManagementObjectSearcher searcher;

                ObjectQuery o;

                try
                {
                /*  Connection to Windows server            */
                ConnectionOptions cOptions = new ConnectionOptions();
                String Computer = "localhost";
                // All queries go to the local root\cimv2 namespace with impersonation, so WMI
                // answers with the rights of the user running the application; the scope connects
                // on the first Get call, not here.
                ManagementScope Scope = new ManagementScope("\\\\" + Computer + "\\root\\cimv2", cOptions);
                Scope.Options.Impersonation = ImpersonationLevel.Impersonate;

                o = new ObjectQuery("SELECT * FROM Win32_OperatingSystem");
                searcher = new ManagementObjectSearcher(Scope, o);
                // Each section's inner try catches only failures while reading one object's
                // properties and notes them inline; a failure outside those, such as a query that
                // cannot run or a system without WMI, jumps to the outer catch and drops every
                // later section.
                    sb.AppendLine("- Operating System -");

                    queryCollection = searcher.Get();
                    foreach (ManagementObject mo in queryCollection)
                    {
                        try
                        {
                            sb.Append("Operating System: " + mo["Caption"] + ret);
                            sb.Append("Version: " + mo["Version"] + ret);
                            // Service pack is printed as major.minor, e.g. 1.0; a missing property
                            // prints as empty text because concatenating null yields an empty
                            // string.
                            sb.Append("Service Pack: " + mo["ServicePackMajorVersion"] + "." + mo["ServicePackMinorVersion"] + ret);
                            sb.Append("Country code (like phone prefix): +" + mo["CountryCode"] + ret);
                            sb.Append("Build Number: " + mo["BuildNumber"] + ret);
                            sb.Append("Debug: " + mo["Debug"] + ret);
                            sb.Append("Description: " + mo["Description"] + ret);
                            sb.Append("Manufacturer : " + mo["Manufacturer"] + ret);
                            sb.Append("Computer Name : " + mo["csname"] + ret);
                            sb.Append("Windows Directory : " + mo["WindowsDirectory"] + ret);
                        }
                        catch (Exception ex)
                        {
                            sb.Append("Operating system [exception]: " + ex.Message + ret);
                        }
                    }

                    o = new ObjectQuery("SELECT * FROM Win32_ComputerSystem");
                    searcher = new ManagementObjectSearcher(Scope, o);

                    queryCollection = searcher.Get();

                    sb.Append("\r\n- Computer System -\r\n");

                    foreach (ManagementObject mo in queryCollection)
                    {
                        try
                        {
                            sb.Append("Computer Manufacturer Name: " + mo["Manufacturer"] + ret);
                            sb.Append("Computer Model: " + mo["model"] + ret);
                            sb.Append("System Type: " + mo["SystemType"] + ret);
                            // TotalPhysicalMemory is in bytes and is divided down to KB:
                            // 8589934592 gives 8,388,608 KB. A null value makes ToString throw,
                            // which the catch reports for this object.
                            sb.Append("Total Physical Memory: " + formatSize(Int64.Parse(mo["totalphysicalmemory"].ToString()), false) + ret);
                            sb.Append("Domain: " + mo["Domain"] + ret);
                            sb.Append("User Name: " + mo["UserName"] + ret);
                        }
                        catch (Exception ex)
                        {
                            sb.Append("Computer system [exception]: " + ex.Message + ret);
                        }
                    }

                    // Role checks use the token of the process's current identity, so each line
                    // prints True or False for the rights the application actually runs with
                    // rather than the account's full membership.
                    WindowsIdentity id = WindowsIdentity.GetCurrent();
                    WindowsPrincipal principal = new WindowsPrincipal(id);

                    sb.Append("\r\n- User info -\r\n");
                    sb.Append("User is AccountOperator: " + principal.IsInRole(WindowsBuiltInRole.AccountOperator) + ret);
                    sb.Append("User is Administrator  : " + principal.IsInRole(WindowsBuiltInRole.Administrator) + ret);
                    sb.Append("User is BackupOperator : " + principal.IsInRole(WindowsBuiltInRole.BackupOperator) + ret);
                    sb.Append("User is Guest          : " + principal.IsInRole(WindowsBuiltInRole.Guest) + ret);
                    sb.Append("User is PowerUser      : " + principal.IsInRole(WindowsBuiltInRole.PowerUser) + ret);
                    sb.Append("User is PrintOperator  : " + principal.IsInRole(WindowsBuiltInRole.PrintOperator) + ret);
                    sb.Append("User is Replicator     : " + principal.IsInRole(WindowsBuiltInRole.Replicator) + ret);
                    sb.Append("User is SystemOperator : " + principal.IsInRole(WindowsBuiltInRole.SystemOperator) + ret);
                    sb.Append("User is User           : " + principal.IsInRole(WindowsBuiltInRole.User) + ret);

                    o = new ObjectQuery("SELECT * FROM Win32_processor");
                    searcher = new ManagementObjectSearcher(Scope, o);

                    queryCollection = searcher.Get();

                    sb.Append("\r\n- System Processor -\r\n");

                    foreach (ManagementObject mo in queryCollection)
                    {
                        // Manufacturer and caption are written before the try, so they survive a
                        // failed speed or cache value; either parse failure is reported under the
                        // CPU Speed label.
                        sb.Append("Manufacturer: " + mo["Manufacturer"] + ret);
                        sb.Append("Computer Processor: " + mo["Caption"] + ret);
                        try
                        {
                            sb.Append("CPU Speed: " + formatSpeed(Int64.Parse(mo["MaxClockSpeed"].ToString())) + ret);
                            sb.Append("L2 Cache Size: " + formatSize(Int64.Parse(mo["L2CacheSize"].ToString()), true) + ret);
                        }
                        catch (Exception ex)
                        {
                            sb.Append("CPU Speed [exception]: " + ex.Message + ret);
                        }
                    }

                    o = new ObjectQuery("SELECT * FROM Win32_bios");
                    searcher = new ManagementObjectSearcher(Scope, o);

                    queryCollection = searcher.Get();

                    sb.Append("\r\n- System Bios -\r\n");

                    foreach (ManagementObject mo in queryCollection)
                    {
                        try
                        {
                            sb.Append("BIOS: " + mo["Caption"] + ret);
                            sb.Append("BIOS Version: " + mo["version"] + ret);
                        }
                        catch (Exception ex)
                        {
                            sb.Append("system bios [exception]: " + ex.Message + ret);
                        }
                    }

                    o = new ObjectQuery("SELECT * FROM Win32_Process");
                    searcher = new ManagementObjectSearcher(Scope, o);

                    queryCollection = searcher.Get();

                    sb.Append("\r\n- Processes -\r\n");

                    foreach (ManagementObject mo in queryCollection)
                    {
                        try
                        {
                            // One line per running process; a null CommandLine or Status leaves
                            // its place empty, e.g. Process Name: System () .
                            sb.Append("Process Name: " + mo["Name"] + " (" + mo["CommandLine"] + ") " + mo["Status"] + ret);
                        }
                        catch (Exception ex)
                        {
                            sb.Append("Processes [exception]: " + ex.Message + ret);
                        }
                    }

                    o = new ObjectQuery("SELECT * FROM Win32_timezone");
                    searcher = new ManagementObjectSearcher(Scope, o);

                    queryCollection = searcher.Get();

                    sb.Append("\r\n- System Time Zone -\r\n");

                    foreach (ManagementObject mo in queryCollection)
                    {
                        try
                        {
                            sb.Append("Time Zone: " + mo["Caption"] + ret);
                        }
                        catch (Exception ex)
                        {
                            sb.Append("System time zone [exception]: " + ex.Message + ret);
                        }
                    }

                    // Logical memory values are passed with true, so they are printed as returned,
                    // without dividing by 1024.
                    o = new ObjectQuery("SELECT * FROM Win32_LogicalMemoryConfiguration");
                    searcher = new ManagementObjectSearcher(Scope, o);
                    try
                    {
                    queryCollection = searcher.Get();

                    sb.Append("\r\n- Logical Memory Configuration -\r\n");

                    foreach (ManagementObject mo in queryCollection)
                    {
                        try
                        {
                            sb.Append("Total Page File Space: " + formatSize(Int64.Parse(mo["TotalPageFileSpace"].ToString()), true) + ret);
                            sb.Append("Total Virtual Memory: " + formatSize(Int64.Parse(mo["TotalVirtualMemory"].ToString()), true) + ret);
                            sb.Append("Total Physical Memory: " + formatSize(Int64.Parse(mo["TotalPhysicalMemory"].ToString()), true) + ret);
                        }
                        catch (Exception ex)
                        {
                            sb.Append("Logical memory configuration [exception]: " + ex.Message + ret);
                        }
                    }
                    }
                    catch (Exception ex)
                    {
                        sb.Append("Logical memory configuration [exception]: " + ex.Message + ret);
                    }

                    o = new ObjectQuery("SELECT * FROM Win32_NetworkConnection");
                    searcher = new ManagementObjectSearcher(Scope, o);

                    queryCollection = searcher.Get();

                    sb.Append("\r\n- Network Connection -\r\n");

                    foreach (ManagementObject mo in queryCollection)
                    {
                        try
                        {
                            sb.Append("Name: " + mo["Name"] + ret);
                        }
                        catch (Exception ex)
                        {
                            sb.Append("Network connection [exception]: " + ex.Message + ret);
                        }
                    }

                    // A null adapter list leaves the section header with no entries beneath it.
                    List<Adapter> lA = MACFinder.GetAdapters();

                    sb.Append("\r\n- Network Adapters -\r\n");
                    if (lA != null)
                    {
                        foreach (Adapter adp in lA)
                        {
                            sb.Append("Network adapter: " + adp.DESCRIPTION + ret);
                        }
                    }

                    sb.Append("\r\n- Available Fonts -\r\n");

                    // Lists every font family installed for the current session, one per line, so
                    // this section is often the longest.
                    System.Drawing.FontFamily[] ffamily = System.Drawing.FontFamily.Families;
                    foreach (System.Drawing.FontFamily f in ffamily)
                    {
                        sb.Append("Font: " + f.Name + ret);
                    }

                    o = new ObjectQuery("SELECT * FROM Win32_VideoController");
                    searcher = new ManagementObjectSearcher(Scope, o);
                    queryCollection = searcher.Get();

                    sb.Append("\r\n- Video Controller -\r\n");

                    foreach (ManagementObject mo in queryCollection)
                    {
                        try
                        {
                            sb.Append("Name: " + mo["Name"] + ret);
                            sb.Append("Processor: " + mo["VideoProcessor"] + ret);
                            sb.Append("Mode: " + mo["VideoModeDescription"] + ret);
                            // A null AdapterRAM is printed as an empty value instead of being
                            // parsed, so controllers without that property still report their
                            // remaining fields.
                            if (mo["AdapterRAM"] == null)
                            {
                                sb.Append("Video Ram: " + mo["AdapterRAM"] + ret);
                            }
                            else
                            {
                                sb.Append("Video Ram: " + formatSize(Int64.Parse(mo["AdapterRAM"].ToString()), false) + ret);
                            }
                            sb.Append("PNP Device ID: " + mo["PNPDeviceID"] + ret);
                            sb.Append("Status: " + mo["Status"] + ret);
                        }
                        catch (Exception ex)
                        {
                            sb.Append("Video controller [exception]: " + ex.Message + ret);
                        }
                    }

                    // A graphics object for the desktop, taken from handle zero, gives the screen
                    // DPI, e.g. 96 at the default scale.
                    using (System.Drawing.Graphics gr = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
                    {
                        sb.Append("DPI X: " + gr.DpiX + ret);
                        sb.Append("DPI Y: " + gr.DpiY + ret);
                    }
                }
                catch (Exception ex)
                {
                    // The whole exception, with its stack trace, is written, and the report built
                    // so far is still returned.
                    sb.Append("Error: " + ex + ret);
                }

                sb.Append(ret);
                return sb.ToString();
           
        }

        /// <summary>
        /// Return the application info (specific)
        /// </summary>
        /// <param name="frm"></param>
        /// <returns></returns>
        public static string GetApplicationInfo(Form frm)
        {
            // The form's caption is reported as the version, or a dash when no form is given; the
            // remaining values come from the process's current culture and input language, showing
            // which decimal and group separators and signs the running process uses.
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(string.Empty);
            sb.AppendLine("- Application -");
            sb.AppendLine("Version: " + (frm != null ? frm.Text : "-"));
            sb.AppendLine("Product build: " + Application.ProductVersion);
            sb.AppendLine("Executable: " + Application.ExecutablePath);
            sb.AppendLine("Current input language: " + Application.CurrentInputLanguage.LayoutName);
            sb.AppendLine("Current culture: " + Application.CurrentCulture.EnglishName +
                                    " - keyboard layout: " + Application.CurrentCulture.KeyboardLayoutId.ToString());

            sb.AppendLine("Current culture decimal separator: " + Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            sb.AppendLine("Current culture group separator: " + Application.CurrentCulture.NumberFormat.NumberGroupSeparator);
            sb.AppendLine("Current culture negative sign: " + Application.CurrentCulture.NumberFormat.NegativeSign);
            sb.AppendLine("Current culture positive sign: " + Application.CurrentCulture.NumberFormat.PositiveSign);
            sb.AppendLine("Current culture group separator: " + Application.CurrentCulture.NumberFormat.NumberGroupSeparator);

            sb.AppendLine(string.Empty);

            return sb.ToString();
        }

        /// <summary>
        /// Return the all app directory file info
        /// </summary>
        /// <returns></returns>
        public static string GetDirectoryContent()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(string.Empty);
            sb.AppendLine("\r\n- Directory content (" + Application.StartupPath + ")-\r\n");

            // Every file under the startup folder and all of its subfolders is collected in one
            // call.
            DirectoryInfo curDir = new DirectoryInfo(Application.StartupPath);
            FileInfo[] fileInfo = curDir.GetFiles("*.*", SearchOption.AllDirectories);
            if (fileInfo != null)
            {
                foreach (FileInfo fi in fileInfo)
                {
                    // Files sitting directly in the Help subfolder and .pdb files are left out;
                    // files in folders below Help are still listed, and the extension test is
                    // case-sensitive, so .PDB files appear.
                    if (!fi.DirectoryName.Equals(Path.Combine(Application.StartupPath, "Help")) &&
                        !(fi.Extension.Equals(".pdb")))
                    {
                        // Each line holds date, time, size in bytes and a read-only flag, padded
                        // to widths 10, 8 and 10 so short values line up, then the path with the
                        // startup folder replaced by .; date and time use the current culture's
                        // short and long formats.
                        sb.AppendLine(fi.LastWriteTime.ToShortDateString().PadLeft(10, ' ') + " - " +
                            fi.LastWriteTime.ToLongTimeString().PadLeft(8, ' ') + " - " +
                            fi.Length.ToString().PadLeft(10, ' ') + " - " +
                            (fi.IsReadOnly ? "R" : " ") + " - " +
                            fi.FullName.Replace(Application.StartupPath, "."));
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Return a string formatted for the size given as parameter
        /// </summary>
        /// <param name="lSize"></param>
        /// <param name="booleanFormatOnly"></param>
        /// <returns></returns>
        private static string formatSize(Int64 lSize, Boolean booleanFormatOnly)
        {
            try
            {
                string szSize = "";

                System.Globalization.NumberFormatInfo iNFormat;
                iNFormat = new System.Globalization.NumberFormatInfo();

                Int64 lFinalSize = 0;

                // Anything under 1024 collapses to 0 or 1, so a nonzero value rounds up: 512 gives
                // 1 KB, 0 gives 0 KB. This holds even when booleanFormatOnly is true.
                if (lSize < 1024)
                {
                    if (lSize == 0)
                        szSize = "0";
                    else
                        szSize = "1";
                }
                else
                {
                    // With false the value is divided by 1024 using integer division, so 1536
                    // gives 1 KB; with true it is formatted as given.
                    if (!booleanFormatOnly)
                        lFinalSize = (lSize / 1024);
                    else
                        lFinalSize = lSize;

                    // A new NumberFormatInfo uses invariant symbols, so the n format gives comma
                    // grouping and two decimals whatever the user's culture, e.g. 8388608 becomes
                    // 8,388,608.00; the Replace then drops the .00, which is always zero for an
                    // integer.
                    szSize = lFinalSize.ToString("n", iNFormat);
                    szSize = szSize.Replace(".00", "");
                }
                // Every successful result ends in KB; any exception yields unknown instead.
                return szSize + " KB";
            }
            catch (Exception)
            {
                return "unknown";
            }

        }

        /// <summary>
        /// Return a string formatted for the speed given as parameter
        /// </summary>
        /// <param name="lSpeed"></param>
        /// <returns></returns>
        private static string formatSpeed(Int64 lSpeed)
        {
            try
            {
                System.Single fSpeed;
                string szSpeed = "";

                System.Globalization.NumberFormatInfo iNFormat;

                iNFormat = new System.Globalization.NumberFormatInfo();

                // Speeds below 1000 are printed as given, e.g. 800M Hz; larger ones are divided by
                // 1000 into a float, so 2400 gives 2.4G Hz.
                if (lSpeed < 1000)
                {
                    szSpeed = lSpeed.ToString() + "M Hz";
                }
                else
                {
                    fSpeed = lSpeed / 1000f;
                    // float.ToString uses the current culture, so under a culture with a comma
                    // decimal separator 2400 prints as 2,4G Hz.
                    szSpeed = fSpeed.ToString() + "G Hz";
                }
                return szSpeed;
            }
            catch (Exception)
            {
                return "unknown";
            }
        }
    }
}
