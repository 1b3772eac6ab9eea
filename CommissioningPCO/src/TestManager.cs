/*
 * Runs an automated controller test sequence from the process command line, talks to the
 * controller through parent.Driver, and records each step as an entry in an XML report. startTests
 * needs a savepath or sharedsavepath argument and can open a status window on its own thread.
 * testSuite then runs the first command it recognizes in the arguments. The commandfile command
 * hands over to executeCommandFile, which validates an XML script against a schema and runs its
 * operations in document order until one fails. The connect handlers refresh the fields
 * currentServices and inf, and later handlers read them. The report ends with a final verdict and
 * the elapsed time.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using LogicPCO;
using static LogicPCO.Config;
using System.IO;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using CommissioningCommon;

namespace CommissioningPCO
{
    /// <summary>
    /// Contains methods to run automated test
    /// </summary>
    public class TestManager
    {
        /// <summary>
        /// These values are cast to int and passed to the window's setState. Running is set when
        /// the tests start and NotRunning when testSuite returns.
        /// </summary>
        enum  TestMachineState { Running = 1, NotRunning = 2, Blocked = 3 };

        /// <summary>
        /// Looks the command line for the progam to run automated test without opening the gui;
        /// </summary>
        private const string EXECUTE_COMMAND_FILE = "commandfile";
        
        /// <summary>
        /// Looks the command line for the progam to run a plan connecttion.
        /// </summary>
        private const string CONNECT_PLAN = "connectplan";
        
        /// <summary>
        /// Looks the command line for the progam to run a supervisory conneccion
        /// </summary>
        private const string CONNECT_SV = "connectsv";

        /// <summary>
        /// Looks the command line for the progam to run a USB conneccion
        /// </summary>
        private const string CONNECT_USB = "connectusb";


        /// <summary>
        /// Looks the command line for the progam to upload a bios
        /// </summary>
        private const string LOAD_BIOS= "loadbios";
        
        /// <summary>
        /// Looks the command line for the progam to upload an application on PCO driver
        /// </summary>
        private const string LOAD_APP  = "loadapp";
 
        /// <summary>
        /// Command line for call the disconnection
        /// </summary>
        private const string DISCONNECT = "disconnect";

        /// <summary>
        /// Command line for call load files in different formats to2cf into PCO Driver
        /// </summary>
        private const string LOAD_2CF= "load2cf";
       
        /// <summary>
        /// Command line for read a PCO Variable
        /// </summary>
        private const string READ_VARIABILE = "readvar";

        /// <summary>
        /// Command line for write a PCO Variable (putting in in safe condition using getvalue setvalue)
        /// </summary>
        private const string WRITE_VARIABILE = "writevar";

        /// <summary>
        /// Command line for write a PCO Variable simulating a PCOManager SET VALUE Command
        /// </summary>
        private const string WRITE_COMMAND = "writecommand";
        
        /// <summary>
        /// Command line for pausing the test sequence
        /// </summary>
        private const string PAUSE = "pause";

        /// <summary>
        /// Command line for  conditional jump - Equal case
        /// </summary>
        private const string JUMPEQ = "jumpeq";

        /// <summary>
        /// Command line for  conditional jump - Great then  case
        /// </summary>
        private const string JUMPGT = "jumpgt";

        /// <summary>
        /// Command line for  conditional jump - Less then  case
        /// </summary>
        private const string JUMPLT = "jumplt";

        /// <summary>
        /// Command line for execute external command
        /// </summary>
        private const string EXECUTE = "execute";
        

        //////////////////////////////////////////////////////////// SAVEPATH
        /// <summary>
        /// Command line for set the XMlFile Destination path.
        /// With this command, the xml file is loaded a the begin and saved at the end of the test.
        /// Example /savepath c:\destination\result.xml
        /// </summary>
        private const string SAVEPATH = "savepath";
        /// <summary>
        /// searchSaveArgument sets this flag when savepath appears. It is passed to
        /// XMLManager.Close together with the shared flag and both paths.
        /// </summary>
        private bool savePathEnable = false;

        //////////////////////////////////////////////////////////// SHAREDSAVEPATH
        /// <summary>
        /// Command line for set the shared XMlFile Destination path.
        /// With this command, the xml file is loaded a the begin and saved at the end of the test.
        /// Example /sharedsavepath c:\destination\result.xml
        /// </summary>
        private const string SHAREDSAVEPATH = "sharedsavepath";
        /// <summary>
        /// searchSaveArgument sets this flag when sharedsavepath appears. It goes to
        /// XMLManager.Close next to xmlSharedResultTestPath.
        /// </summary>
        private bool sharedsavepathEnabled = false;

        /// <summary>
        /// XMLManager instance
        /// </summary>
        private XMLManager xmlManager;


        /// Command line for upload the file in the pco nand
        private const string UPLOADNANDFILE = "upnandfile";

        /// Command line for upload all the files in a folder in the nand
        private const string UPLOADNANDFOLDER = "upnandfolder";

        /// Command line for delete all the nand files
        private const string DELETENADNALL = "delnandall";

       //Additional commands
        /// Command line for delete the files in the nand
        private const string DELETENANDFILE = "delnandfile";

        /// Command line for download a file from the nand
        private const string DOWNLOADNANDFILE = "dwnandfile";

        /// Command line for download all the file from nand
        private const string DOWNOLADNANDALL = "dwnandall";

        /// Command line for get the list of the file in the nand
        private const string NANDFILELIST = "nandfilelist";
        
        /// Command line for compare a variable whith the given value
        private const string COMPARE = "cmp";

        /// Command line for get pco modbus address
        private const string PCOADDRESS = "pcoaddress";

        /// Command line for get pco boot revision
        private const string BOOTREL = "bootrel";

        /// Command line for get pco boot release date
        private const string BOOTDATE = "bootdate";

        /// Command line for get pco release
        private const string BIOSREL = "biosrel";

        /// Command line for get pco bios  release date
        private const string BIOSDATE = "biosdate";

        /// Command line for get pco device type
        private const string DEVTYPE = "devtype";

        /// Command line for get pco model size
        private const string MODELSIZE = "modelsize";

        /// Command line for get pco flash size
        private const string FLASHSIZE = "flashsize";

        /// Command line for get the pco info
        private const string GETALLINFO = "getallinfo";

        /// Command line for reading value of pco Signature Lock Register
        private const string PCOSIGNED = "pcosigned";

        /// Command line for sett pco year
        private const string SETYEAR = "setyear";
        
        /// Command line for sett pco month
        private const string SETMONTH = "setmonth";

        /// Command line for sett pco day
        private const string SETDAY = "setday";

        /// Command line for sett pco minute
        private const string SETMINUTE = "setminute";

        /// Command line for sett pco hour
        private const string SETHOUR = "sethour";

        /// Command line for sett pco day of the week
        private const string SETWEEKDAY = "setweekday";

        // Open the GUI
        private const string SHOWGUI = "showgui";
       
        /// Command line for connection type
        private const string PLAN = "plan";
        /// <summary>
        /// loadapp compares PLAN and SV, without lowercasing, against the token that follows it.
        /// Any other token means no connection is attempted and the step fails.
        /// </summary>
        private const string  SV = "sv";


        /// path to xml file in local drive
        private string xmlResultTestPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PCOTestResult.xml");
        /// path to xml file in shared drive
        private string xmlSharedResultTestPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PCOSharedTestResult.xml");


        //Main XML Tags
        private const string TESTS = "tests";
        /// <summary>
        /// RESULT names the report section for the closing entries: elapsed time and overall
        /// verdict. Each individual step is written under TESTS instead.
        /// </summary>
        private const string RESULT = "final_result";

        /// <summary>
        /// testSuite and executeCommandFile return these codes. The execute command on the command
        /// line also compares TEST_OK with a child process exit code, so a child that exits with 0
        /// counts as a pass.
        /// </summary>
        private const int TEST_OK = 0;
        private const int TEST_ERROR = 1;

        /// <summary>
        /// Parent object
        /// </summary>
        private OLPlugin parent;


        /// <summary>
        /// Test arguments
        /// </summary>
        private string[] args;
        
        /// The machine gui instance
        private TestMachineGui gui;

        /// anable to show the gui
        private bool showGui = false;

        ///the gui thread
        private Thread guiThread;

        /// <summary>
        /// parent.GetSystemInfo fills this after each successful connection. The info steps (boot,
        /// bios, device type, model, flash, signed) read it without asking the controller again, so
        /// they report the state at connect time.
        /// </summary>
        private OLPlugin.SystemInfo inf;

        /// <summary>
        /// This starts as an instance built with false. Each script handler that needs the
        /// controller checks Connected on it. Only the connect handlers replace it, building it
        /// with true and the controller type from inf. disconnect leaves it as it is.
        /// </summary>
        private Services currentServices;
        
        /// <summary>
        /// The constructor captures the command line once and builds the status window up front, so
        /// gui is never null when setState or setCurrentTest is called, even when showgui is
        /// absent.
        /// </summary>
        public TestManager(OLPlugin par)
        {
            parent = par;
            // GetCommandLineArgs puts the program path at index 0, which is why testSuite starts
            // its loop at 1.
            args = Environment.GetCommandLineArgs();
            inf = new OLPlugin.SystemInfo();
            // This instance makes every Connected check fail with "Connection needed" until a
            // connect step replaces it.
            currentServices = new Services(false, Services.Protocol.Serial, parent.Driver);

            // showGui still holds its initial false here, because the arguments are scanned only
            // later, in startTests.
            gui = new TestMachineGui(showGui);
        }

        /// <summary>
        /// This is the body of the window thread. ShowDialog blocks only this extra thread until
        /// the window closes.
        /// </summary>
        private void startGui()
        {
            gui.ShowDialog();
        }

        /// <summary>
        /// This is the entry point. It returns true only when testSuite reports TEST_OK. Without a
        /// savepath or sharedsavepath argument it returns false before it creates the report or
        /// runs any command. Once the report exists, every return path writes a verdict (except the
        /// last fallback) and calls Close. Exceptions, including XmlException from schema
        /// validation, become a failed verdict entry.
        /// </summary>
        public bool startTests()
        {
            try
            {
                // The showgui keyword is matched as typed here, while testSuite matches it in
                // lowercase.
                if (searchForGuiArgument())
                {
                    // The window runs on its own thread so that ShowDialog does not hold up the
                    // sequence below.
                    guiThread = new Thread(startGui);
                    guiThread.Start();

                    setCurrentState(((int)TestMachineState.Running));
                }
               
                // This must run before XMLManager and Close use the two path fields, because it
                // may overwrite them.
                if (!searchSaveArgument())
                    return false;

                DateTime startTime = DateTime.Now;
                // The same start time feeds the report and the duration computed after testSuite
                // returns.
                xmlManager = new XMLManager(startTime);

                // testSuite returns TEST_OK or TEST_ERROR. The branches below write the matching
                // verdict.
                int result = testSuite();

                // The window is marked not running before the report is finished.
                gui.setState(((int)TestMachineState.NotRunning));
                 
                DateTime endTime = DateTime.Now;

                TimeSpan testTime = endTime.Subtract(startTime);
                
                if (result == TEST_OK)
                {
                    // The duration is written as Hours.Minutes.Seconds with no zero padding. For
                    // example, 1 h 5 min 7 s becomes "1.5.7". TimeSpan.Hours excludes whole days.
                    xmlManager.WriteEntry(RESULT, "tests time", testTime.Hours + "." + testTime.Minutes + "." + testTime.Seconds, "hh/mm/ss");
                    xmlManager.WriteEntry(RESULT, "tests result", "OK", "");
                    // Close receives both paths and both enable flags, so the XMLManager gets
                    // everything it needs to write the local and shared copies.
                    xmlManager.Close(xmlResultTestPath, xmlSharedResultTestPath, sharedsavepathEnabled, savePathEnable);
                    return true;
                }
                else if (result == TEST_ERROR)
                {
                    
                    xmlManager.WriteEntry(RESULT, "tests time", testTime.Hours + "." + testTime.Minutes + "." + testTime.Seconds, "hh/mm/ss");
                    // A failed run records "NO" with the generic text Error. The specific reason
                    // is in the step entry already written under tests.
                    xmlManager.WriteEntry(RESULT, "tests result", "NO", "Error");
                    xmlManager.Close(xmlResultTestPath, xmlSharedResultTestPath, sharedsavepathEnabled, savePathEnable);
                    return false;
                }

                xmlManager.Close(xmlResultTestPath, xmlSharedResultTestPath, sharedsavepathEnabled, savePathEnable);
                return false;
            }
            catch (XmlException xmle)
            {
                // This handler is reached when validateXmlCommandFile throws on a schema error.
                // The validation message goes into the verdict.
                xmlManager.WriteEntry(RESULT, "tests result", "NO", "XML Exception Occurred: " + xmle.Message);
                xmlManager.Close(xmlResultTestPath, xmlSharedResultTestPath, sharedsavepathEnabled, savePathEnable);
                return false;
            }
            catch (Exception ae)
            {
                // This catches everything else. Examples are an IndexOutOfRangeException when a
                // command-line command is followed by fewer arguments than it reads, a
                // FormatException from a non-numeric pause, or the exception jumpCondition throws
                // when a variable cannot be read.
                xmlManager.WriteEntry(RESULT, "tests result", "NO", "Exception Occurred: " + ae.Message);
                xmlManager.Close(xmlResultTestPath, xmlSharedResultTestPath, sharedsavepathEnabled, savePathEnable);
                return false;
            }
        }
        
        /// <summary>
        /// Search for gui argument
        /// </summary>
        /// <returns></returns>
        private bool searchForGuiArgument()
        {
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    // The match is exact and case-sensitive because arguments are not lowercased
                    // here. "ShowGui" would not open the window, although testSuite still skips it
                    // as a keyword.
                    if (args[i] == SHOWGUI) 
                    {

                        showGui = true;
                        return true;
                    }
                }
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// This scans every argument so that both paths can be set, and it takes the value after a
        /// keyword verbatim. It returns true if either keyword appeared. It returns false if
        /// neither appeared, or if a keyword is the last argument, because args[i + 1] then throws
        /// IndexOutOfRangeException, which is caught below. Matching is case-sensitive.
        /// </summary>
        private bool searchSaveArgument()
        {
            bool argumentFound = false;

            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    //Command line for set the XMlFile Destination path.
                    //With this command, the xml file is loaded a the begin and saved at the end of the test.
                    //Example /savepath c:\destination\result.xml

                    if (args[i] == SAVEPATH)
                    {
                        savePathEnable = true;
                        // The following argument replaces the default local path. If savepath
                        // appears twice, the later value wins.
                        xmlResultTestPath = args[i + 1];
                        argumentFound = true;
                    }
                    else if (args[i] == SHAREDSAVEPATH)
                    {
                        sharedsavepathEnabled = true;
                        // The following argument replaces the default shared path in the same way.
                        xmlSharedResultTestPath = args[i + 1];
                        argumentFound = true;
                    }
                }
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }

            // Finding only one of the two keywords is enough to return true.
            return argumentFound;
        }
        
        /// <summary>
        /// Sets current test item
        /// </summary>
        /// <param name="testName"></param>
        private void setCurrentTest(string testName)
        {
            // This forwards the step name to the status window. Each operation method calls it
            // first, so the window shows the step in progress.
            gui.setCurrentTest(testName);
        }

        /// <summary>
        /// Sets current machine test state
        /// </summary>
        /// <param name="enumState"></param>
        private void setCurrentState(int enumState)
        {
            gui.setState(enumState);
        }

        /// <summary>
        /// Txecutes test suite
        /// </summary>
        /// <returns></returns>
        private int testSuite()
        {
            // This sets the window to running here as well, because startTests sets that state
            // only when showgui was given.
            gui.setState(((int)TestMachineState.Running));

            // The default is TEST_ERROR, so a run whose arguments contain no known command is
            // reported as failed.
            int result = 1;
            


            // The loop starts at 1 to skip the program path. Every recognized branch returns, so
            // only the first recognized command in the arguments runs and later ones are ignored.
            // The values following savepath and similar keywords are not skipped. They are
            // compared like any other argument and simply match nothing.
            for (int i = 1; i < args.Length; i++)
            {
                
                // Lowercasing makes the command keywords case-insensitive in testSuite. The values
                // after a keyword (ports, paths, the plan or sv choice) are used as typed.
                string arg = args[i].ToLowerInvariant();

                string resultmessage = "";

                /////////////////////////////////////////////////////////// SAVEPATH
                //Command line for set the XMlFile Destination path.
                //With this command, the xml file is loaded a the begin and saved at the end of the test.
                //Example /savepath c:\destination\result.xml
                if ((arg == SAVEPATH) || (arg == SHAREDSAVEPATH) || (arg == SHOWGUI)) { continue; }

                ////////////////////////////////////////////////////// CONNECT_PLAN
                else if (arg == CONNECT_PLAN)
                {
                    resultmessage = "";
                    // connectplan reads the next three arguments as port, timeout in seconds and
                    // password, for example "connectplan COM3 30 0". A shorter list throws
                    // IndexOutOfRangeException, which ends in the generic exception handler of
                    // startTests.
                    if (connectPLAN(args[i + 1], args[i + 2], args[i + 3], out resultmessage))
                    {
                        xmlManager.WriteEntry(TESTS, CONNECT_PLAN, "OK", args[i + 1]);
                        // After connecting, inf is refreshed and currentServices is rebuilt for
                        // the reported controller type, as the script connect handlers do.
                        parent.GetSystemInfo(inf);
                        currentServices = new Services(true, Services.Protocol.Serial, parent.Driver, inf.pcoType);
                        // Connecting is the whole run here, so the connection is left open when
                        // the method returns.
                        return TEST_OK;
                    }
                    else
                    {
                        xmlManager.WriteEntry(TESTS, CONNECT_PLAN, "NO", args[i + 1] + " " + resultmessage);
                        return TEST_ERROR;
                    }
                }

                ///////////////////////////////////////////////////////// CONNECT_USB
                else if (arg == CONNECT_USB)
                {
                    resultmessage = "";
                    // connectusb uses the same layout as connectplan: port, timeout in seconds and
                    // password.
                    if (connectCOMM_USB(args[i + 1], args[i + 2], args[i + 3], out resultmessage))
                    {
                        xmlManager.WriteEntry(TESTS, CONNECT_USB, "OK", args[i + 1]);
                        parent.GetSystemInfo(inf);
                        currentServices = new Services(true, Services.Protocol.Serial, parent.Driver, inf.pcoType);
                        return TEST_OK;
                    }
                    else
                    {
                        xmlManager.WriteEntry(TESTS, CONNECT_USB, "NO", args[i + 1] + " " + resultmessage);
                        return TEST_ERROR;
                    }
                }

                ///////////////////////////////////////////////////////// CONNECT_SV
                else if (arg == CONNECT_SV)
                {
                    resultmessage = "";
                    // connectsv uses the same three-argument layout, but opens a supervisory
                    // connection.
                    if (connectSV(args[i + 1], args[i + 2], args[i + 3], out resultmessage))
                    {
                        xmlManager.WriteEntry(TESTS, CONNECT_SV, "OK", args[i + 1]);
                        parent.GetSystemInfo(inf);
                        currentServices = new Services(true, Services.Protocol.Serial, parent.Driver, inf.pcoType);
                        return TEST_OK;
                    }
                    else
                    {
                        xmlManager.WriteEntry(TESTS, CONNECT_SV, "NO", args[i + 1] + " " + resultmessage);
                        return TEST_ERROR;
                    }
                }

                /////////////////////////////////////////////////////////////  LOAD_BIOS
                else if (arg == LOAD_BIOS)
                {
                    resultmessage = "";
                    // loadbios always connects over pLAN first, using the three arguments that
                    // follow it. It then uses args[i + 4] as the folder that holds the bios file.
                    if (connectPLAN(args[i + 1], args[i + 2], args[i + 3], out resultmessage))
                    {
                        parent.GetSystemInfo(inf);
                        currentServices = new Services(true, Services.Protocol.Serial, parent.Driver, inf.pcoType);
                        OLPlugin.SystemInfo tmp = new OLPlugin.SystemInfo();
                        parent.GetSystemInfo(tmp);
                        // uploadBios checks parent.OnLineServices, not currentServices, so that
                        // object must be rebuilt for the connected controller before the upload. A
                        // second SystemInfo is fetched for it.
                        parent.OnLineServices = new Services(true, Services.Protocol.Serial, parent.Driver, tmp.pcoType);

                        // Only the bios folder path is passed, and uploadBios picks the file
                        // inside it.
                        if (uploadBios(args[i + 4], out resultmessage))
                        {
                            xmlManager.WriteEntry(TESTS, LOAD_BIOS, "OK", args[i + 1] + " " + args[i + 2] + " " + args[i + 3]);
                            return TEST_OK;
                        }
                        else
                        {
                            xmlManager.WriteEntry(TESTS, LOAD_BIOS, "NO", args[i + 1] + " " + args[i + 2] + " " + resultmessage);
                            return TEST_ERROR;
                        }
                    }
                    else
                    {
                        // This entry is written when the pLAN connection fails, before any upload
                        // is attempted.
                        xmlManager.WriteEntry(TESTS, LOAD_BIOS, "NO", args[i + 1] + " " + args[i + 2] + " " + args[i + 4] + " " + resultmessage);
                        return TEST_ERROR;
                    }
                }

                ////////////////////////////////////////////////////////////// LOAD_APP
                else if (arg == LOAD_APP)
                {
                    resultmessage = "";
                    // In the loadapp layout, args[i+1] selects sv or plan. args[i+2], args[i+3]
                    // and args[i+4] are passed to the connect method as its port, timeout and
                    // password. args[i+6] is the application folder, and args[i+5] only appears in
                    // the report text.
                    string port = args[i + 1];
                    string time = args[i + 2];
                    string pswd = args[i + 3];
                    string pcofilepath = args[i + 4];

                    bool isConnected = false;
                    // If args[i+1] is neither sv nor plan, no connection is attempted, isConnected
                    // stays false, and the NO entry has an empty reason.
                    if (port == SV) { isConnected = connectSV(time, pswd, pcofilepath, out resultmessage); }
                    else if(port == PLAN) { isConnected = connectPLAN(time, pswd, pcofilepath, out resultmessage); }

                    if (isConnected)
                    {
                        parent.GetSystemInfo(inf);
                        currentServices = new Services(true, Services.Protocol.Serial, parent.Driver, inf.pcoType);

                        // uploadApp receives inf, so the controller info just fetched is available
                        // to it.
                        if (uploadApp(args[i + 6], inf, out resultmessage))
                        {
                            xmlManager.WriteEntry(TESTS, LOAD_APP, "OK", resultmessage + " " + args[i + 1] + " " + args[i + 2] + " " + args[i + 3] + " " + args[i + 5]);
                            return TEST_OK;
                        }
                        else
                        {
                            xmlManager.WriteEntry(TESTS, LOAD_APP, "NO", args[i + 1] + " " + args[i + 2] + " " + args[i + 3] + " " + args[i + 5] + ", " + resultmessage);
                            return TEST_ERROR;
                        }
                    }
                    else
                    {
                        xmlManager.WriteEntry(TESTS, LOAD_APP, "NO", args[i + 1] + " " + args[i + 2] + " " + args[i + 3] + " " + args[i + 5] + " " + resultmessage);
                        return TEST_ERROR;
                    }
                }

                ///////////////////////////////////////////////////////////// Execute
                else if (arg == EXECUTE)
                {
                    string path = args[i + 1];
                    // This starts the program at the given path and blocks until it exits, with no
                    // timeout. A failure to start throws into the generic handler of startTests.
                    Process app = System.Diagnostics.Process.Start(path);
                    app.WaitForExit();
                    // Exit code 0 (TEST_OK) is a pass. Any other code is written into the NO
                    // entry.
                    if (app.ExitCode == TEST_OK)
                    {
                        xmlManager.WriteEntry(TESTS, EXECUTE, "OK", path);
                        return TEST_OK;
                    }

                    else
                    {
                        xmlManager.WriteEntry(TESTS, EXECUTE, "NO", path + ", ExitCode:" + app.ExitCode);
                        return TEST_ERROR;
                    }
                }

                ///////////////////////////////////////////////////////// EXECUTE_COMMAND_FILE
                else if (arg == EXECUTE_COMMAND_FILE)
                {
                    string cmdpath = args[i + 1];
                    // commandfile hands the whole run to the script, and the script's result
                    // becomes the run result.
                    return executeCommandFile(cmdpath);
                }
            }
            // This is reached only when no argument matched a command, so it returns the
            // TEST_ERROR default.
            return result;
        }

        /// <summary>
        /// Runs an XML script. Nodes are read in document order. A node named command opens an
        /// inner loop whose first entry names the operation. Each handler pulls its parameters from
        /// the following entry nodes with getNextParam. A handler sets commandRead to false to end
        /// the inner loop, and sets exitForFail on failure, which stops the whole script. The
        /// method returns TEST_OK if no step failed.
        /// </summary>
        private int executeCommandFile(string cmdpath)
        {
            // Validation runs on a separate reader and throws XmlException on any schema error
            // before any command executes, so a malformed script makes no controller calls.
            validateXmlCommandFile(cmdpath);
                         

            // The reader is a local variable that jump replaces through ref, so the finally block
            // closes whichever reader is current.
            XmlReader xml = XmlReader.Create(cmdpath);
            try
            {

            
            String currentCommand = "";
            bool exitForFail = false;
            bool notEOF = true;
            do
            {
                // notEOF turns false when Read reaches the end of the file, and that ends the
                // outer loop.
                notEOF = xml.Read();
                // This matches any node named command, start tag or end tag alike. Whitespace
                // nodes have an empty Name and are passed over.
                if (xml.Name.Equals("command"))
                {

                    bool commandRead = true;
                    do
                    {
                        // commandRead takes Read's result, so reaching the end of the file also
                        // ends the inner loop when a handler leaves the flag set.
                        commandRead = xml.Read();

                        if (xml.Name.Equals("entry"))
                        {
                            // The operation name is the entry's first attribute. It is matched
                            // case-insensitively against the keyword constants below.
                            currentCommand = xml.GetAttribute(0);
                            // Each step is preceded by a half-second sleep.
                            Thread.Sleep(500);
                            //do the test
                            switch (currentCommand.ToLowerInvariant())
                            {
                                case CONNECT_PLAN:
                                    {
                                        string resultmessage = "";
                                        // Parameters are consumed in order from the following
                                        // entry nodes: port, then timeout in seconds, then
                                        // password. A missing one comes back as an empty string.
                                        string port = getNextParam(xml);
                                        string time = getNextParam(xml);
                                        string pswd = getNextParam(xml);

                                        if (connectPLAN(port, time, pswd, out resultmessage))
                                        {
                                            xmlManager.WriteEntry(TESTS, CONNECT_PLAN, "OK", port);

                                            // Setting commandRead to false ends this command's
                                            // inner loop, and the outer loop then looks for the
                                            // next command node.
                                            commandRead = false;

                                            // inf is refreshed here, and the info operations later
                                            // read it.
                                            parent.GetSystemInfo(inf);
                                            currentServices = new Services(true, Services.Protocol.Serial, parent.Driver, inf.pcoType);

                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, CONNECT_PLAN, "NO", port + " " + resultmessage);
                                            commandRead = false;
                                            // exitForFail stops the outer loop after this step. A
                                            // forced disconnect follows if a connection is open.
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case CONNECT_USB:
                                    {
                                        string resultmessage = "";
                                        string port = getNextParam(xml);
                                        string time = getNextParam(xml);
                                        string pswd = getNextParam(xml);

                                        if (connectCOMM_USB(port, time, pswd, out resultmessage))
                                        {
                                            xmlManager.WriteEntry(TESTS, CONNECT_USB, "OK", port);

                                            commandRead = false;

                                            parent.GetSystemInfo(inf);
                                            currentServices = new Services(true, Services.Protocol.Serial, parent.Driver, inf.pcoType);

                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, CONNECT_USB, "NO", port + " " + resultmessage);
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case CONNECT_SV:
                                    {
                                        string resultmessage = "";
                                        string port = getNextParam(xml);
                                        string time = getNextParam(xml);
                                        string pswd = getNextParam(xml);

                                        if (connectSV(port, time, pswd, out resultmessage))
                                        {
                                            xmlManager.WriteEntry(TESTS, CONNECT_SV, "OK", port);

                                            commandRead = false;


                                            parent.GetSystemInfo(inf);
                                            currentServices = new Services(true, Services.Protocol.Serial, parent.Driver, inf.pcoType);
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, CONNECT_SV, "NO", port + " " + resultmessage);
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case DISCONNECT:
                                    {
                                        // Disconnecting with no open connection counts as a failed
                                        // step.
                                        if (currentServices.Connected)
                                        {
                                            string resultmessage = "";

                                            // On success, currentServices is not replaced, so this
                                            // handler does not change its Connected value.
                                            if (disconnect(out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS, DISCONNECT, "OK", "");
                                                commandRead = false;
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, DISCONNECT, "NO", resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, DISCONNECT, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case LOAD_BIOS:
                                    {
                                        // Unlike loadbios on the command line, the script form
                                        // needs an earlier connect step and takes only the bios
                                        // folder as its parameter.
                                        if (currentServices.Connected)
                                        {
                                            string resultmessage = "";

                                            OLPlugin.SystemInfo tmp = new OLPlugin.SystemInfo();
                                            parent.GetSystemInfo(tmp);
                                            // This is needed because uploadBios reads
                                            // parent.OnLineServices for the bios-upload
                                            // capability.
                                            parent.OnLineServices = new Services(true, Services.Protocol.Serial, parent.Driver, tmp.pcoType);


                                            string biospath = getNextParam(xml);


                                            if (uploadBios(biospath, out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS, LOAD_BIOS, "OK", biospath);
                                                commandRead = false;
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, LOAD_BIOS, "NO", biospath + "," + resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, LOAD_BIOS, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case LOAD_APP:
                                    {
                                        if (currentServices.Connected)
                                        {
                                            string resultmessage = "";
                                            string pathname = getNextParam(xml);
                                            // The upload uses inf as filled by the last successful
                                            // connect step.
                                            if (uploadApp(pathname, inf, out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS, LOAD_APP, "OK", pathname);
                                                commandRead = false;
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, LOAD_APP, "NO", pathname + " , " + resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }

                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, LOAD_APP, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case LOAD_2CF:
                                    {
                                        string resultmessage = "";
                                        string path = getNextParam(xml);
                                        // load2cf does not check the connection. It loads variable
                                        // definitions locally so that later readvar, writevar,
                                        // writecommand and cmp steps can resolve variable names.
                                        if (load2cf(path, out resultmessage))
                                        {
                                            xmlManager.WriteEntry(TESTS, LOAD_2CF, "OK", path);
                                            commandRead = false;
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, LOAD_2CF, "NO", path + ", " + resultmessage);
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case READ_VARIABILE:
                                    {
                                        if (currentServices.Connected)
                                        {
                                            string value = "";
                                            string resultmessage = "";
                                            string variabile = getNextParam(xml);
                                            // On success, the value read is written into the
                                            // report with '.' as its decimal separator.
                                            if (readVariabile(variabile, out value, out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS, READ_VARIABILE, "OK", variabile + ": " + value);
                                                commandRead = false;
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, READ_VARIABILE, "NO", variabile + ", " + resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, READ_VARIABILE, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case WRITE_COMMAND:
                                    {
                                        if (currentServices.Connected)
                                        {
                                            string resultmessage = "";
                                            string variabile = getNextParam(xml);
                                            string variabilevalue = getNextParam(xml);
                                            // Passing false skips the read-back, so writecommand
                                            // succeeds once the driver accepts the value.
                                            if (writeVariabile(variabile, variabilevalue, false, out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS, WRITE_COMMAND, "OK", variabile + ": " + variabilevalue);
                                                commandRead = false;
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, WRITE_COMMAND, "NO", variabile + ":" + variabilevalue + ", " + resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, WRITE_COMMAND, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case WRITE_VARIABILE:
                                    {
                                        if (currentServices.Connected)
                                        {
                                            string resultmessage = "";
                                            string variabile = getNextParam(xml);
                                            string variabilevalue = getNextParam(xml);
                                            // Passing true makes writeVariabile read the variable
                                            // back and compare the text with what was written.
                                            if (writeVariabile(variabile, variabilevalue, true, out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS, WRITE_VARIABILE, "OK", variabile + ": " + variabilevalue);
                                                commandRead = false;
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, WRITE_VARIABILE, "NO", variabile + ":" + variabilevalue + ", " + resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, WRITE_VARIABILE, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case COMPARE:
                                    {
                                        if (currentServices.Connected)
                                        {
                                            string resultmessage = "";

                                            string variable = getNextParam(xml);
                                            string expectedValue = getNextParam(xml);

                                            // A mismatch fails the step and stops the script. The
                                            // message carries both the value read and the expected
                                            // value.
                                            if (compareVariable(variable,expectedValue, out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS, COMPARE, "OK", variable + ", " + resultmessage);
                                                commandRead = false;
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, COMPARE, "NO", variable + ", " + resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, COMPARE, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case PAUSE:
                                    {
                                        string time = getNextParam(xml);
                                        // The parameter is in milliseconds and goes to
                                        // Thread.Sleep. A non-numeric value throws FormatException
                                        // out of this method. commandRead stays true, so the inner
                                        // loop continues and the next entry is taken as a new
                                        // operation.
                                        pause(Convert.ToInt32(time));
                                        break;
                                    }

                                case JUMPEQ:
                                    {
                                        string label = getNextParam(xml);

                                        string var = getNextParam(xml);
                                        string value = getNextParam(xml);

                                        // The parameter order is label, variable, value, and
                                        // compare type 1 means equal. When the condition holds,
                                        // jump moves the reader to the labelled command. Otherwise
                                        // execution continues with the next entry, because
                                        // commandRead stays true here as well.
                                        if (jumpCondition(var, value, 1)) { jump(ref xml,cmdpath, label); }
                                        break;
                                    }

                                case JUMPGT:
                                    {
                                        string label = getNextParam(xml);

                                        string var = getNextParam(xml);
                                        string value = getNextParam(xml);

                                        // Compare type 2 means the value read must be greater than
                                        // the given value.
                                        if (jumpCondition(var, value, 2)) { jump(ref xml, cmdpath, label); }
                                        break;
                                    }

                                case JUMPLT:
                                    {

                                        string label = getNextParam(xml);

                                        string var = getNextParam(xml);
                                        string value = getNextParam(xml);

                                        // Compare type 3 means the value read must be less than
                                        // the given value.
                                        if (jumpCondition(var, value, 3)) { jump(ref xml, cmdpath, label); }
                                        break;
                                    }

                                case EXECUTE:
                                    {
                                        string path = getNextParam(xml);
                                        // This works like execute on the command line: it waits
                                        // without limit and passes only on exit code 0.
                                        Process app = System.Diagnostics.Process.Start(path);
                                        app.WaitForExit();
                                        if (app.ExitCode == 0)
                                        {
                                            xmlManager.WriteEntry(TESTS, EXECUTE, "OK", path);
                                            commandRead = false;
                                        }

                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, EXECUTE, "NO", path + ", ExitCode:" + app.ExitCode);
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case UPLOADNANDFILE:
                                    {
                                        if (currentServices.Connected)
                                        {
                                            // This check runs after the connection check, and a
                                            // failure ends the step before the file name parameter
                                            // is read.
                                            if (!currentServices.PcoWriteDataFlashNAND)
                                            {
                                                xmlManager.WriteEntry(TESTS, UPLOADNANDFILE, "NO", "no NAND avaible");
                                                commandRead = false;
                                                exitForFail = true;
                                                break;
                                            }

                                            string resultmessage = "";

                                            string filename = getNextParam(xml);

                                            // The parameter is a full local path, and the file is
                                            // stored on the NAND under its bare file name.
                                            if (uploadNandSingleFile(filename, out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS, UPLOADNANDFILE, "OK", filename);
                                                commandRead = false;
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, UPLOADNANDFILE, "NO", filename + ", " + resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, UPLOADNANDFILE, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case UPLOADNANDFOLDER:
                                    {
                                        if (currentServices.Connected)
                                        {
                                            if (!currentServices.PcoWriteDataFlashNAND)
                                            {
                                                xmlManager.WriteEntry(TESTS, UPLOADNANDFOLDER, "NO", "no NAND avaible");
                                                commandRead = false;
                                                exitForFail = true;
                                                break;
                                            }

                                            string resultmessage = "";

                                            // The parameter is a local folder. Every file directly
                                            // inside it is uploaded.
                                            string foldername = getNextParam(xml);

                                            if (uploadNandAllFolder(foldername, out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS, UPLOADNANDFOLDER, "OK", foldername);
                                                commandRead = false;
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, UPLOADNANDFOLDER, "NO", foldername + ", " + resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, UPLOADNANDFOLDER, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case DOWNLOADNANDFILE:
                                    {
                                        if (currentServices.Connected)
                                        {
                                            // Downloads check the read capability, while the
                                            // upload and delete steps check the write capability.
                                            if (!currentServices.PcoReadDataFlashNAND)
                                            {
                                                xmlManager.WriteEntry(TESTS, DOWNLOADNANDFILE, "NO", "no NAND avaible");
                                                commandRead = false;
                                                exitForFail = true;
                                                break;
                                            }

                                            string resultmessage = "";

                                            string filename = getNextParam(xml);
                                            // The second parameter is the local destination
                                            // folder, which is created if missing.
                                            string destinationfolder = getNextParam(xml);

                                            if (downoladNandSingleFile(filename, destinationfolder, out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS, DOWNLOADNANDFILE, "OK", filename + ", " + destinationfolder);
                                                commandRead = false;
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, DOWNLOADNANDFILE, "NO", filename + ", " + destinationfolder + ", " + resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, DOWNLOADNANDFILE, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case DOWNOLADNANDALL:
                                    {
                                        if (currentServices.Connected)
                                        {
                                            if (!currentServices.PcoReadDataFlashNAND)
                                            {
                                                xmlManager.WriteEntry(TESTS, DOWNOLADNANDALL, "NO", "no NAND avaible");
                                                commandRead = false;
                                                exitForFail = true;
                                                break;
                                            }

                                            string resultmessage = "";

                                            string destinationfolder = getNextParam(xml);

                                            // If the NAND holds no files, this succeeds without
                                            // creating the folder.
                                            if (downloadNandAll(destinationfolder, out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS, DOWNOLADNANDALL, "OK", destinationfolder);
                                                commandRead = false;
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, DOWNOLADNANDALL, "NO", destinationfolder + ", " + resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, DOWNOLADNANDALL, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case DELETENADNALL:
                                    {
                                        if (currentServices.Connected)
                                        {
                                            if (!currentServices.PcoWriteDataFlashNAND)
                                            {
                                                xmlManager.WriteEntry(TESTS, DELETENADNALL, "NO", "no NAND avaible");
                                                commandRead = false;
                                                exitForFail = true;
                                                break;
                                            }

                                            string resultmessage = "";

                                            // This operation takes no parameters and erases the
                                            // whole NAND.
                                            if (deleteAllNand(out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS, DELETENADNALL, "OK", "");
                                                commandRead = false;
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, DELETENADNALL, "NO", resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, DELETENADNALL, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case DELETENANDFILE:
                                    {
                                        if (currentServices.Connected)
                                        {
                                            if (!currentServices.PcoWriteDataFlashNAND)
                                            {
                                                xmlManager.WriteEntry(TESTS, DELETENANDFILE, "NO", "no NAND avaible");
                                                commandRead = false;
                                                exitForFail = true;
                                                break;
                                            }

                                            string resultmessage = "";

                                            string filename = getNextParam(xml);

                                            // The parameter is the NAND file name, sent as ASCII
                                            // bytes.
                                            if (deleteNandSingleFile(filename, out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS, DELETENANDFILE, "OK", filename);
                                                commandRead = false;
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, DELETENANDFILE, "NO", filename + ", " + resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, DELETENANDFILE, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case PCOADDRESS:
                                    {
                                        if (currentServices.Connected)
                                        {
                                            string resultmessage = "";

                                            // The address is queried from the driver at this
                                            // moment, unlike the other info steps, which read inf.
                                            if (getPcoAddress(inf, out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS, PCOADDRESS, "OK", resultmessage);
                                                commandRead = false;
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, PCOADDRESS, "NO", resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, PCOADDRESS, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case BOOTREL:
                                    {
                                        if (currentServices.Connected)
                                        {
                                            string resultmessage = "";

                                            // The info getters always return true, so once
                                            // connected these steps do not fail. They report the
                                            // value captured in inf at connect time.
                                            if (getBootVersion(inf, out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS, BOOTREL, "OK", resultmessage);
                                                commandRead = false;
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, BOOTREL, "NO", resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, BOOTREL, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case BOOTDATE:
                                    {
                                        if (currentServices.Connected)
                                        {
                                            string resultmessage = "";

                                            if (getBootReleaseDate(inf, out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS, BOOTDATE, "OK", resultmessage);
                                                commandRead = false;
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, BOOTDATE, "NO", resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, BOOTDATE, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case BIOSREL:
                                    {
                                        if (currentServices.Connected)
                                        {
                                            string resultmessage = "";

                                            if (getBiosVersion(inf, out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS, BIOSREL, "OK", resultmessage);
                                                commandRead = false;
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, BIOSREL, "NO", resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, BIOSREL, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case BIOSDATE:
                                    {
                                        if (currentServices.Connected)
                                        {
                                            string resultmessage = "";

                                            if (getBiosReleaseDate(inf, out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS, BIOSDATE, "OK", resultmessage);
                                                commandRead = false;
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, BIOSDATE, "NO", resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, BIOSDATE, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case DEVTYPE:
                                    {
                                        if (currentServices.Connected)
                                        {
                                            string resultmessage = "";

                                            if (getDeviceType(inf, out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS, DEVTYPE, "OK", resultmessage);
                                                commandRead = false;
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, DEVTYPE, "NO", resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, DEVTYPE, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case MODELSIZE:
                                    {
                                        if (currentServices.Connected)
                                        {
                                            string resultmessage = "";

                                            if (getModelSize(inf, out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS, MODELSIZE, "OK", resultmessage);
                                                commandRead = false;
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, MODELSIZE, "NO", resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, MODELSIZE, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case FLASHSIZE:
                                    {
                                        if (currentServices.Connected)
                                        {
                                            string resultmessage = "";

                                            // The flash size text depends on the controller type;
                                            // see getFlashSize.
                                            if (getFlashSize(inf, currentServices, out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS, FLASHSIZE, "OK", resultmessage);
                                                commandRead = false;
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, FLASHSIZE, "NO", resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, FLASHSIZE, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case SETWEEKDAY:
                                    {
                                        if (currentServices.Connected)
                                        {
                                            string resultmessage = "";

                                            string newValue = getNextParam(xml);
                                            string setValue = getNextParam(xml);

                                            // This operation takes two variable names. The first
                                            // receives the value, and the second is then written
                                            // 1; see setPcoDayOfWeek.
                                            if (setPcoDayOfWeek(newValue, setValue, out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS, SETWEEKDAY, "OK", newValue + ", " + setValue + ", " + resultmessage);
                                                commandRead = false;
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, SETWEEKDAY, "NO", newValue + ", " + setValue + ", " + resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, SETWEEKDAY, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case SETYEAR:
                                    {
                                        if (currentServices.Connected)
                                        {
                                            string resultmessage = "";

                                            string newValue = getNextParam(xml);
                                            string setValue = getNextParam(xml);

                                            // The year step follows the same two-variable pattern;
                                            // the value written is computed in setPcoYear.
                                            if (setPcoYear(newValue, setValue, out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS, SETYEAR, "OK", newValue + ", " + setValue + ", " + resultmessage);
                                                commandRead = false;
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, SETYEAR, "NO", newValue + ", " + setValue + ", " + resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, SETYEAR, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case SETMONTH:
                                    {
                                        if (currentServices.Connected)
                                        {
                                            string resultmessage = "";

                                            string newValue = getNextParam(xml);
                                            string setValue = getNextParam(xml);

                                            if (setPcoMonth(newValue, setValue, out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS, SETMONTH, "OK", newValue + ", " + setValue + ", " + resultmessage);
                                                commandRead = false;
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, SETMONTH, "NO", newValue + ", " + setValue + ", " + resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, SETMONTH, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case SETDAY:
                                    {
                                        if (currentServices.Connected)
                                        {
                                            string resultmessage = "";

                                            string newValue = getNextParam(xml);
                                            string setValue = getNextParam(xml);

                                            if (setPcoDay(newValue, setValue, out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS, SETDAY, "OK", newValue + ", " + setValue + ", " + resultmessage);
                                                commandRead = false;
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, SETDAY, "NO", newValue + ", " + setValue + ", " + resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, SETDAY, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case SETHOUR:
                                    {
                                        if (currentServices.Connected)
                                        {
                                            string resultmessage = "";

                                            string newValue = getNextParam(xml);
                                            string setValue = getNextParam(xml);

                                            if (setPcoHour(newValue, setValue, out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS, SETHOUR, "OK", newValue + ", " + setValue + ", " + resultmessage);
                                                commandRead = false;
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, SETHOUR, "NO", newValue + ", " + setValue + ", " + resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, SETHOUR, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case SETMINUTE:
                                    {
                                        if (currentServices.Connected)
                                        {
                                            string resultmessage = "";

                                            string newValue = getNextParam(xml);
                                            string setValue = getNextParam(xml);

                                            if (setPcoMinute(newValue, setValue, out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS, SETMINUTE, "OK", newValue + ", " + setValue + ", " + resultmessage);
                                                commandRead = false;
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, SETMINUTE, "NO", newValue + ", " + setValue + ", " + resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, SETMINUTE, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }

                                        break;
                                    }

                                case NANDFILELIST:
                                    {
                                        if (currentServices.Connected)
                                        {
                                            string resultmessage = "";

                                            // A NAND with no files still succeeds, with "empty" as
                                            // the result.
                                            if (getNandFileList(out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS,NANDFILELIST, "OK", resultmessage);
                                                commandRead = false;
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, NANDFILELIST, "NO", resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }
 
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, NANDFILELIST, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                case PCOSIGNED:
                                    {
                                        if (currentServices.Connected)
                                        {
                                            string resultmessage = "";

                                            // This step logs OK whether or not the controller is
                                            // signed; only the text differs.
                                            if (isPcoSignedStatus(inf, out resultmessage))
                                            {
                                                xmlManager.WriteEntry(TESTS, PCOSIGNED, "OK", resultmessage);
                                                commandRead = false;
                                               
                                            }
                                            else
                                            {
                                                xmlManager.WriteEntry(TESTS, PCOSIGNED, "NO", resultmessage);
                                                commandRead = false;
                                                exitForFail = true;
                                            }
                                        }
                                        else
                                        {
                                            xmlManager.WriteEntry(TESTS, PCOSIGNED, "NO", "Connection needed");
                                            commandRead = false;
                                            exitForFail = true;
                                        }
                                        break;
                                    }

                                default:
                                    {
                                        // An unknown operation name is logged under the name
                                        // Error, with the operation name as its result, and it
                                        // stops the script.
                                        xmlManager.WriteEntry(TESTS, "Error", currentCommand, "Command not recognized");
                                        commandRead = false;
                                        exitForFail = true;
                                        break;
                                    }
                            }
                        }

                    } while (commandRead);
                }

            } while (notEOF && !exitForFail);

            // After a failure, an open connection is closed and the outcome is logged as Forced
            // disconnect. This does not change the return value.
            if (exitForFail && currentServices.Connected)
            {
                string resultmessage = "";
                if (disconnect(out resultmessage))
                {
                    xmlManager.WriteEntry(TESTS, "Forced disconnect", "OK", "");
                }
                else
                {
                    xmlManager.WriteEntry(TESTS, "Forced disconnect", "NO", resultmessage);
                }

             }
            
            // A script in which no step set exitForFail, including one that ends through a jump to
            // a missing label, returns TEST_OK.
            if (exitForFail) return TEST_ERROR; else return TEST_OK;
            }
            finally
            {
                // This closes the current reader, which after a jump is the one that jump created.
                xml.Close();
            }
        }


        #region getPcoInfo

        /// <summary>
        /// Reads the address into a zero-initialized int through the driver and returns it as text.
        /// It always returns true.
        /// </summary>
        private bool getPcoAddress(OLPlugin.SystemInfo inf, out string resultmessage)
        {
            setCurrentTest(PCOADDRESS);
            int pcoaddress = 0;
            parent.Driver.GetAddress(ref pcoaddress);
            resultmessage = pcoaddress.ToString();
            return true;
        }

        /// <summary>
        /// This getter and the next five each copy one field of the SystemInfo passed in into the
        /// message. Each always returns true.
        /// </summary>
        private bool getBootVersion(OLPlugin.SystemInfo inf, out string resultmessage)
        {
            setCurrentTest(BOOTREL);
            resultmessage = inf.bootVer;
            return true;
        }

        private bool getBootReleaseDate(OLPlugin.SystemInfo inf, out string resultmessage)
        {
            setCurrentTest(BOOTDATE);

            resultmessage = inf.bootDate;
            return true;
        }

        private bool getBiosVersion(OLPlugin.SystemInfo inf, out string resultmessage)
        {
            setCurrentTest(BIOSREL);
            resultmessage = inf.biosVer;
            return true;
        }

        private bool getBiosReleaseDate(OLPlugin.SystemInfo inf, out string resultmessage)
        {
            setCurrentTest(BIOSDATE);
            resultmessage = inf.biosDate;
            return true;
        }

        private bool getDeviceType(OLPlugin.SystemInfo inf, out string resultmessage)
        {
            setCurrentTest(DEVTYPE);
            resultmessage = inf.pcoType;
            return true;
        }

        private bool getModelSize(OLPlugin.SystemInfo inf, out string resultmessage)
        {
            setCurrentTest(MODELSIZE);
            resultmessage = inf.hwPicoModel;
            // An empty model string is reported as Unknown.
            if (inf.hwPicoModel == "") resultmessage = "Unknown";
            return true;
        }

        /// <summary>
        /// Formats inf.hwPicoFlashOnBoard as KB. Most types divide it by 1024 and print one figure.
        /// pCO2, pCO1_mchiller3, pCO3, SuperNode and pCO_Compact divide it by 2048 and print that
        /// half twice, and so do pCO1_OEM and pCO1_XS when hwPicoRAM equals 524288. Integer
        /// division truncates. The method always returns true.
        /// </summary>
        private bool getFlashSize(OLPlugin.SystemInfo inf, Services currentServices, out string resultmessage)
        {
            setCurrentTest(FLASHSIZE);
            string pcoType = inf.pcoType;

            switch (pcoType)
            {
                case "pCO1":
                case "pCOC":
                    // For example, 2097152 gives "2048 KB".
                    resultmessage = (inf.hwPicoFlashOnBoard / 1024) + " KB";
                    break;

                case "pCO1_OEM":
                case "pCO1_XS":
                    // Only this exact RAM value selects the split form for these two types; any
                    // other value gives the single figure.
                    if (inf.hwPicoRAM == 524288)
                        resultmessage = (inf.hwPicoFlashOnBoard / 2048) + " + " + (inf.hwPicoFlashOnBoard / 2048) + " KB";
                    else
                        resultmessage = (inf.hwPicoFlashOnBoard / 1024) + " KB";
                    break;

                case "pCO2":
                case "pCO1_mchiller3":
                case "pCO3":
                case "SuperNode":
                case "pCO_Compact":
                    // For example, 2097152 gives "1024 + 1024 KB".
                    resultmessage = (inf.hwPicoFlashOnBoard / 2048) + " + " + (inf.hwPicoFlashOnBoard / 2048) + " KB";
                    break;

                case "uPC/CPP":
                    resultmessage = (inf.hwPicoFlashOnBoard / 1024) + " KB";
                    break;

                default:
                    // Types not listed above, including an empty type, get the single figure.
                    resultmessage = (inf.hwPicoFlashOnBoard / 1024) + " KB";
                    break;
            }
            return true;
        }

        /// <summary>
        /// Both outcomes return true, and the signed flag only changes the text, so pcosigned never
        /// fails a script.
        /// </summary>
        private bool isPcoSignedStatus(OLPlugin.SystemInfo inf, out string resultmessage)
        {
            setCurrentTest(PCOSIGNED);
            if (inf.hwPcoSigned)
            {
                resultmessage = "pco SIGNED";
                return true;
            }
            else
            {
                resultmessage = "pco NOT SIGNED";
                return true;
            }
        }
       #endregion
        #region jump, pause


        /// <summary>
        /// Reads the variable and compares it numerically with value. Both strings are parsed with
        /// the invariant culture, which matches the '.' in readVariabile's output. For example, a
        /// value read as "12.5" against "10" makes compare type 2 true. A failed read throws an
        /// Exception, and a non-numeric string throws FormatException; either one ends the script
        /// through the handler in startTests. Compare types other than 1 to 3 give false.
        /// </summary>
        private bool jumpCondition(string name, string value, int comparetype)
        {
            setCurrentTest("jump");
            string sval = "";
            string result = "";

            // A failed read becomes an exception rather than a false result, so the jump step
            // cannot quietly skip a variable it cannot read.
            if (!readVariabile(name,out sval, out result)) { throw new Exception("Exception: " + result); }
            // InvariantCulture matters because readVariabile always returns '.' as the decimal
            // separator, whatever the host culture.
            double rval = Double.Parse(sval, System.Globalization.CultureInfo.InvariantCulture);
            double limit = Double.Parse(value, System.Globalization.CultureInfo.InvariantCulture);

            if (comparetype == 1) //equal
            {
                // Equality is an exact double comparison, so "0.1" matches only a value read that
                // parses to the same double.
                if (rval == limit) { return true; }
                else { return false; }
            }

            if (comparetype == 2) //gt
            {
                if (rval > limit) { return true; }
                else { return false; }
            }

            if (comparetype == 3) //lt
            {
                if (rval < limit) { return true; }
                else { return false; }
            }
            else return false;

        }

        /// <summary>
        /// Moves to a labelled command by reopening the script from the start and reading until it
        /// finds a command node whose first attribute equals commandid. The caller's reader is
        /// replaced through ref. Jumps can go backwards, so steps can repeat. If no command carries
        /// the label, reading runs to the end of the file and the script then ends.
        /// </summary>
        private void jump(ref XmlReader xml, string cmdpath, string commandid)
        {
            // The old reader is closed before being replaced, so only one reader is open on the
            // file at a time.
            xml.Close();
            xml = XmlReader.Create(cmdpath);

            bool notEOF = true;
            do
            {
                notEOF = xml.Read();
                // Labels are compared case-sensitively and only against the first attribute. The
                // reader stays on that command node, and the caller's inner loop then reads its
                // entries.
                if (xml.Name.Equals("command") && (xml.HasAttributes == true) && (xml.GetAttribute(0) == commandid))
                {
                    notEOF = false;
                }
            } while (notEOF);

            
        }

        /// <summary>
        /// Blocks the test thread for the given number of milliseconds and shows pause in the
        /// window.
        /// </summary>
        private void pause(int time)
        {
            setCurrentTest(PAUSE);
                Thread.Sleep(time);
        }

        #endregion

        #region Variabili
        /// <summary>
        /// Writes one controller variable by name. The input must use '.' as its decimal separator.
        /// The value is parsed according to the variable's type, checked against Min and Max,
        /// encoded with WriteValueG.GetBits and sent with Driver.Set_Variable. With checkValue set
        /// to true, the variable is read back and its text compared with what was written. The
        /// method returns false with a reason for unknown names, arrays, read-only variables,
        /// unparsable numbers, out-of-range values and driver errors.
        /// </summary>
        private bool writeVariabile(string varname, string varvalue, bool checkValue, out string resultmessage)
        {
            if (checkValue)
                setCurrentTest(WRITE_VARIABILE);
            else
                setCurrentTest(WRITE_COMMAND);

            // A comma is rejected before any lookup, so "12,5" fails and '.' is the only accepted
            // separator.
            if (varvalue.Contains(","))
            {
                resultmessage = varvalue + " :you have to use '.' as decimal separator";
                return false;
            }
	        ushort resultCode = 0;
	        ushort command = 0;
	        ushort action = 0;
            resultmessage = "";

            // The lookup is by exact dictionary key in the variables that VarManager currently
            // holds; load2cf initializes them.
            Dictionary<string, VariableData> vars = parent.VarManager.GetVariables();
	        if(vars.ContainsKey(varname))
	        {
		        VariableData varD=vars[varname];

		        // An array as a whole is refused. The refusal message says each item must be named
		        // with an index.
		        if(varD.IsArray())
		        {
			        resultmessage="Not possible to write array directly, use indexing to write array items (array_name[index])";
			        return false;
		        }

		        // Read-only variables are refused. A write-only variable passes here, but the
		        // read-back step refuses it when checkValue is true.
		        if(varD.RW==VariableData.ReadWriteMode.READ_ONLY)
		        {
			        resultmessage="This variable is Read Only";
			        return false;
		        }


                string decimalsign = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                // TryParse below uses the current culture, so '.' is first swapped for that
                // culture's separator. For example, on a culture that uses ',', "12.5" becomes
                // "12,5" and parses as 12.5.
                varvalue = varvalue.Replace(".", decimalsign);

		        switch (varD.Type)
		        {
			        case VariableData.VarType.FLOAT: 
				        {
                            decimal dec;
                            // decimal.TryParse accepts fractions. An empty string fails here.
                            if (!decimal.TryParse(varvalue, out dec))
                            {
                                resultmessage = varvalue + " :not a valid value";
                                return false;
                            }
                            // Dec2Int converts the value using the variable's Decimals. The range
                            // check below compares the converted WriteValue, not the typed
                            // decimal, against Max and Min.
                            varD.WriteValue = Util.Dec2Int(dec, varD.Decimals);

                            double d = varD.WriteValue;
                            if(d>varD.Max || d<varD.Min)
                            {
                                resultmessage=" :variable out of bounds: Max= " + varD.Max + " Min=" + varD.Min;
                                return false;
                            }

				   break;
				} 
			        case VariableData.VarType.INTEGER: 
				        {
					        int valInt;
                            // int.TryParse accepts no fraction, so "3.0" is rejected for an
                            // INTEGER variable.
                            if (!int.TryParse(varvalue, out valInt))
                            {
                                resultmessage = varvalue + " :not a valid integer value";
                                return false;
                            }
                            // WriteValue is assigned before the bounds check, but an out-of-range
                            // value returns before Set_Variable, so nothing is sent.
                            varD.WriteValue = valInt;

					        if(valInt>varD.Max || valInt<varD.Min)
					        {
						        resultmessage=" :variable out of bounds: Max= " + varD.Max + " Min=" + varD.Min;
						        return false;
					        }
			   
					        break;
				        }
			        case VariableData.VarType.HIDDEN: 
				        {
					        double doubVal;
					        if (!double.TryParse(varvalue, out doubVal))
					        {
						        resultmessage = varvalue + " :not a valid value";
						        return false;
					        }
					        // The parsed double is stored through WriteValueG with the variable's
					        // data before the bounds check, and it is sent only if the check
					        // passes.
					        varD.WriteValueG.SetValue(doubVal,varD);

					        if(doubVal>varD.Max || doubVal<varD.Min)
					        {
						        resultmessage=" :variable out of bounds: Max= " + varD.Max + " Min=" + varD.Min;
						        return false;
					        }
					        
					        break;
				        }
			        case VariableData.VarType.DIGITAL: 
				        {
                            decimal dec;
					        if (!decimal.TryParse(varvalue, out dec))
					        {
						        resultmessage = varvalue + " :not a valid value";
						        return false;
					        }
					        // The cast truncates toward zero, so "1.7" writes 1 and "-0.9" writes
					        // 0.
					        int valInt= (System.Int32)(dec);
					        varD.WriteValue = valInt;

					        if(valInt>varD.Max || valInt<varD.Min)
					        {
						        resultmessage=" :variable out of bounds: Max= " + varD.Max + " Min=" + varD.Min;
						        return false;
					        }
					        
					        break;
				        }
			        default:
				        {
					        // Any other type fails before the driver is called.
					        resultmessage="Variable type non recognized";
					        return false;
				        }
		        }

		        uint val;
		        // The bits read here are the ones sent to the controller.
		        val=varD.WriteValueG.GetBits();

                command = 0;
                // The call sends the address, length, bit position and signedness from
                // VariableData with the encoded bits. Only COMMAND_ERROR counts as a failure here,
                // and the status query supplies resultCode and action for the message.
                command = parent.Driver.Set_Variable(varD.Address, (byte)varD.Length, (byte)varD.BitPosition, varD.Signed, val);
                if (command == CommissioningDriver.CommunicationObjectControl.COMMAND_ERROR)
		        {
                    parent.Driver.Get_ServiceStatus(ref resultCode, ref command, ref action);
                    resultmessage = "Error writing variable resultCode: " + resultCode + " action: " + action;
			        return false;
		        }

                if (checkValue)
		        {
                    string expectedValue = varvalue;
                    string readedValue = "";


                    // The read-back goes through readVariabile, which also sets the window step to
                    // readvar and can replace resultmessage with its own error.
                    if (readVariabile(varname, out readedValue, out resultmessage))
                    {
                        // expectedValue is turned back to '.', because readVariabile normalizes
                        // its output to '.'.
                        expectedValue = expectedValue.Replace(decimalsign, ".");


                        // For FLOAT variables a whole number gets ".0" appended, so a written "20"
                        // is compared as "20.0".
                        if (varD.Type == VariableData.VarType.FLOAT && (!expectedValue.Contains(".")))
                            expectedValue += ".0";
                        
                        // The comparison is on exact text, so the formatted value read must spell
                        // the number exactly as the normalized input does.
                        if (readedValue == expectedValue)
                            return true;
                        else
                        {
                            resultmessage = "Variable check FAILED: " + "written: " + expectedValue + " " + "readed: " + readedValue;
                            return false;
                        }
                    }
                    else return false;

		        }


		        // A write without read-back succeeds as soon as Set_Variable returns something
		        // other than COMMAND_ERROR.
		        return true;

	        }


            resultmessage = "Variable " + varname + " not found";
	        return false;
        }

        /// <summary>
        /// Reads one variable by name. It starts from the bits currently in ReadValueG, lets
        /// Driver.Get_Variable overwrite them, injects them back into ReadValueG and formats the
        /// result with GetFormattedString. The text is normalized to '.' as decimal separator so
        /// that callers can compare and parse it independently of the culture. Write-only and array
        /// variables are refused.
        /// </summary>
        private bool readVariabile(string varname, out string svalue, out string resultmessage)
        {
            setCurrentTest(READ_VARIABILE);

            ushort resultCode = 0;
            ushort command = 0;
            ushort action = 0;
            resultmessage = "";
            svalue = "";

            // The current culture's separator is captured so that it can be replaced with '.'
            // after formatting.
            string decimalsign = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            Dictionary<string, VariableData> vars = parent.VarManager.GetVariables();
            if (vars.ContainsKey(varname))
	        {
                VariableData varD = vars[varname];

		        if(varD.IsArray())
		        {
			        resultmessage="Not possible to read array directly, use indexing to access array items (array_name[index])";
			        return false;
		        }
		        
		        // Write-only variables are refused. Read-only and read-write variables are both
		        // readable.
		        if(varD.RW==VariableData.ReadWriteMode.WRITE_ONLY)
		        {
			        resultmessage="This variable is Write Only";
			        return false;
		        }

		        // The current ReadValueG bits are the starting value that the driver overwrites by
		        // ref.
		        uint val = val=varD.ReadValueG.GetBits();
                ushort error = 0;
                // val is passed by ref. On any result other than COMMAND_ERROR, its new contents
                // are treated as the value read.
                error = parent.Driver.Get_Variable(varD.Address, (byte)varD.Length, (byte)varD.BitPosition, varD.Signed, ref val);

                if (error == CommissioningDriver.CommunicationObjectControl.COMMAND_ERROR)
		        {
                    parent.Driver.Get_ServiceStatus(ref resultCode, ref command, ref action);
                    resultmessage = "Error reading variable resultCode: " + resultCode + " action: " + action;
			        return false;
		        }
		        else
		        {

			        GenericValue newval=varD.ReadValueG;
			        // The raw bits are injected into the variable's read holder before formatting,
			        // so GetValue sees the new value.
			        newval.InjectBits(val);
			        svalue = varD.GetFormattedString(newval.GetValue(varD));
                    // For example, with a culture that uses ',', a formatted "12,5" becomes
                    // "12.5".
                    svalue = svalue.Replace(decimalsign, ".");
			        return true;
		        }


	        }

            resultmessage = "Variable " + varname + " not found";
	        return false;
        }

        /// <summary>
        /// Reads the variable the same way readVariabile does, then compares the text exactly with
        /// expectedvalue. The message carries both values whatever the outcome. For example, if the
        /// value read is "20.0", an expected "20" does not match.
        /// </summary>
        private bool compareVariable(string varname, string expectedvalue, out string resultmessage)
        {
            setCurrentTest(COMPARE);

            ushort resultCode = 0;
            ushort command = 0;
            ushort action = 0;
            resultmessage = "";
            string decimalsign = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            
            Dictionary<string, VariableData> vars = parent.VarManager.GetVariables();
            if (vars.ContainsKey(varname))
	        {
                VariableData varD = vars[varname];

		        if(varD.IsArray())
		        {
			        resultmessage="Not possible to read array directly, use indexing to access array items (array_name[index])";
			        return false;
		        }
		        
		        if(varD.RW==VariableData.ReadWriteMode.WRITE_ONLY)
		        {
			        resultmessage="This variable is Write Only";
			        return false;
		        }

		        // As in readVariabile, the current bits are only a starting value for the ref read
		        // below.
		        uint val = val=varD.ReadValueG.GetBits();
                ushort error = 0;
                error = parent.Driver.Get_Variable(varD.Address, (byte)varD.Length, (byte)varD.BitPosition, varD.Signed, ref val);

                if (error == CommissioningDriver.CommunicationObjectControl.COMMAND_ERROR)
		        {
			        parent.Driver.Get_ServiceStatus(ref resultCode,ref command, ref action);
			        resultmessage="Error reading variable resultCode: " + resultCode + " action: "  + action; 
			        return false;
		        }
		        else
		        {
			        GenericValue newval=varD.ReadValueG;
			        newval.InjectBits(val);
                    string readedvalue = varD.GetFormattedString(newval.GetValue(varD));
                    // The separator is normalized to '.', so the expected value in the script must
                    // use '.' as well.
                    readedvalue = readedvalue.Replace(decimalsign, ".");
			        
                    resultmessage = "Readed value: " + readedvalue +", expected value: " + expectedvalue;
                    // The match is exact and case-sensitive, with no numeric tolerance.
                    if(readedvalue == expectedvalue)
			        return true;
                    else
			        return false;
		        }


	        }

            resultmessage = "Variable " + varname + " not found";
	        return false;
        }

        #endregion
        #region 2cf

        /// <summary>
        /// Loads variable definitions from a folder. The first .2cf and the first .2cd file in
        /// Directory.GetFiles order are assigned to ConfigStore, and their status is checked. Then
        /// VarManager.Init receives the 2CF, 2CD and 2CT data from ConfigStore. A missing folder
        /// throws DirectoryNotFoundException out of the script.
        /// </summary>
        private bool load2cf(string duecfpath, out string resultmessage)
        {
            setCurrentTest(LOAD_2CF);
            resultmessage = "";
            // Only files directly in the folder are listed, and their order comes from
            // Directory.GetFiles.
            string[] files = Directory.GetFiles(duecfpath);

            foreach (string file in files)
            {
                // The extension match is case-insensitive, and break keeps the first match.
                if (file.ToLowerInvariant().EndsWith(".2cf"))
                {
                    ConfigStore.File2CFPath = file;
                    break;
                }
            }

            // If the folder has no .2cf file, the path is not assigned, and this check sees
            // whatever status ConfigStore already held.
            if ((ConfigStore.File2CFStatus == LogicPCO.Config.Store.file2xxStatus.Error) || (ConfigStore.File2CFStatus == LogicPCO.Config.Store.file2xxStatus.NotFound))
            {
                resultmessage = "2cf file not valid or not found";
                return false;
            }

            foreach (string file in files)
            {
                if (file.ToLowerInvariant().EndsWith(".2cd"))
                {
                    // The .2cd file is looked up in the same folder after the .2cf file has passed
                    // its check.
                    ConfigStore.File2CDPath = file;
                    break;
                }
            }
            if ((ConfigStore.File2CDStatus == LogicPCO.Config.Store.file2xxStatus.Error) || (ConfigStore.File2CDStatus == LogicPCO.Config.Store.file2xxStatus.NotFound))
            {
                resultmessage = "2cd file not valid or not found";
                return false;
            }

            // This method does not set File2CT, so Init gets whatever ConfigStore currently holds
            // for it.
            parent.VarManager.Init(ConfigStore.File2CF, ConfigStore.File2CD, ConfigStore.File2CT);

            return true;
        }

        #endregion
        #region Connessioni Pco

        /// <summary>
        /// Stops the running service, polling every 500 ms with no time limit while the driver
        /// reports COMMAND_BUSY. Then it disconnects the device at
        /// ConfigStore.ConnectionDirectAddress. The device disconnect is attempted only when
        /// stopping ends in COMMAND_PROCESSED. Any other result, including COMMAND_ACCEPTED, is
        /// reported as a failure to stop the service.
        /// </summary>
        private bool disconnect(out string messageresult)
        {
            setCurrentTest(DISCONNECT);

            ushort result = 0;
            ushort resultCode = 0;
            ushort command = 0;
            ushort action = 0;
            messageresult = "";
            // The service is stopped before the device disconnect.
            result = parent.Driver.StopService();
            while (result == CommissioningDriver.CommunicationObjectControl.COMMAND_BUSY)
            {
                Thread.Sleep(500);
                result = parent.Driver.Get_ServiceStatus(ref resultCode, ref command, ref action);
            }

            if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_PROCESSED)
            {
                // The device disconnect must return COMMAND_PROCESSED directly, with no polling.
                result = parent.Driver.Disconnect_Device(Convert.ToUInt32(ConfigStore.ConnectionDirectAddress), true);

                if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_PROCESSED)
                {
                    return true;
                }
                else
                {
                    result = parent.Driver.Get_ServiceStatus(ref resultCode, ref command, ref action);
                    messageresult = "disconnection failed, resultCode: " + resultCode; 
                    return false;
                }
            }
            else
            {
                result = parent.Driver.Get_ServiceStatus(ref resultCode, ref command, ref action);
                messageresult = "disconnection failed, not possible to stop service. resultCode: " + resultCode; 
                return false;
            }
        }

        /// <summary>
        /// Opens a supervisory serial connection. It stores the upper-cased port and the connection
        /// mode in ConfigStore and calls Connect_Device. If the driver answers COMMAND_ACCEPTED, it
        /// polls Get_ServiceStatus every 500 ms until the driver stops reporting busy or the
        /// timeout expires. Success needs COMMAND_PROCESSED with SERVICE_RESPONSE_OK. An immediate
        /// PROCESSED, or any other code from Connect_Device, ends as Unknown Error with that code.
        /// </summary>
        private bool connectSV(string port, string timeout, string password, out string resultmessage)
        {
            setCurrentTest(CONNECT_SV);
            resultmessage = "";

            // An empty password, which getNextParam returns for a missing entry, is sent as "0".
            if (password == "")
                password = "0";

            #region timeout
            int maxTime = 0;
            // The timeout is in whole seconds. "30" sets a deadline 30 s from now, "0" disables
            // the deadline, and a non-integer fails before any driver call.
            if (!int.TryParse(timeout, out maxTime))
            {
                resultmessage = "Error: " + timeout + " in not a valid timeout";
                return false;
            }

            // The port is upper-cased, so "com3" is stored as "COM3".
            ConfigStore.CommunicationPort = port.ToUpper();
            ConfigStore.ConnectionDirectAddressMode = LogicPCO.Config.Store.ConnectionMode.DIRECT_CON_SUPERVISORY;
            DateTime end = DateTime.Now.AddSeconds(maxTime);
            bool infinitetimeout;
 
            if (maxTime == 0) infinitetimeout = true;
            else infinitetimeout = false;

            #endregion

            ushort result = 0;
            ushort resultCode = 0;
            ushort command = 0;
            ushort action = 0;

            // This value is cast to uint below, so -2 wraps to 4294967294. The three connect
            // methods differ in this value, in the mode they store and in the last Connect_Device
            // argument.
            int timemode= -2;

            // The driver receives the port and password from ConfigStore, with COMMAND_LISTEN,
            // MODE_SERIAL and 1 as the last argument.
            result = parent.Driver.Connect_Device(ConfigStore.CommunicationPort, password, CommissioningDriver.CommunicationObjectControl.COMMAND_LISTEN, CommissioningDriver.CommunicationObjectControl.MODE_SERIAL, (uint)timemode, 0, 1);


            if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_ERROR)
            {
                result = parent.Driver.Get_ServiceStatus(ref resultCode, ref command, ref action);
                resultmessage = "Connection Failed resultCode " + resultCode + " action " + action;
                return false;
            }
            else if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_BUSY)
            {
                resultmessage = "Connection Failed, DLL busy";
                return false;
            }
            else if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_ACCEPTED)
            {
                // The first status is read before the loop, so an answer that is already finished
                // skips the sleeps.
                result = parent.Driver.Get_ServiceStatus(ref resultCode, ref command, ref action);

                while (result == CommissioningDriver.CommunicationObjectControl.COMMAND_BUSY)
                {
                    // The deadline is checked only while the driver is busy, so a wait can overrun
                    // it by about one 500 ms sleep.
                    if (DateTime.Now > end && !infinitetimeout)
                    {
                        resultmessage = "Timeout Expired";
                        return false;
                    }

                    Thread.Sleep(500);
                    result = parent.Driver.Get_ServiceStatus(ref resultCode, ref command, ref action);
                }

                // If polling ends with a code other than COMMAND_PROCESSED, execution falls
                // through to Unknown Error with that code.
                if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_PROCESSED)
                {
                    if (resultCode == CommissioningDriver.CommunicationObjectControl.SERVICE_RESPONSE_OK) //OK
                    {
                        return true;
                    }
                    else
                    {
                        resultmessage = "Connection Failed resultCode " + resultCode + " action " + action;
                        return false;
                    }
                }
            }


            resultmessage = "Unknown Error :" + result;
            return false;
        }

        /// <summary>
        /// Runs the same sequence as connectSV, but with the USB connection mode, time mode 1 and 0
        /// as the last Connect_Device argument.
        /// </summary>
        private bool connectCOMM_USB(string port, string timeout, string password, out string resultmessage)
        {
            setCurrentTest(CONNECT_USB);
            resultmessage = "";

            if (password == "")
                password = "0";

            #region timeout
            int maxTime = 0;
            if (!int.TryParse(timeout, out maxTime))
            {
                resultmessage = "Error: " + timeout + " in not a valid timeout";
                return false;
            }

            ConfigStore.CommunicationPort = port.ToUpper();
            ConfigStore.ConnectionDirectAddressMode = LogicPCO.Config.Store.ConnectionMode.DIRECT_CON_USB_COMM;
            DateTime end = DateTime.Now.AddSeconds(maxTime);
            bool infinitetimeout;

            if (maxTime == 0) infinitetimeout = true;
            else infinitetimeout = false;

            #endregion

            ushort result = 0;
            ushort resultCode = 0;
            ushort command = 0;
            ushort action = 0;

            // Time mode 1 is positive, so the uint cast keeps it as 1.
            int timemode = 1;

            result = parent.Driver.Connect_Device(ConfigStore.CommunicationPort, password, CommissioningDriver.CommunicationObjectControl.COMMAND_LISTEN, CommissioningDriver.CommunicationObjectControl.MODE_SERIAL, (uint)timemode, 0, 0);


            if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_ERROR)
            {
                result = parent.Driver.Get_ServiceStatus(ref resultCode, ref command, ref action);
                resultmessage = "Connection Failed resultCode " + resultCode + " action " + action;
                return false;
            }
            else if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_BUSY)
            {
                resultmessage = "Connection Failed, DLL busy";
                return false;
            }
            else if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_ACCEPTED)
            {
                result = parent.Driver.Get_ServiceStatus(ref resultCode, ref command, ref action);

                while (result == CommissioningDriver.CommunicationObjectControl.COMMAND_BUSY)
                {
                    if (DateTime.Now > end && !infinitetimeout)
                    {
                        resultmessage = "Timeout Expired";
                        return false;
                    }

                    Thread.Sleep(500);
                    result = parent.Driver.Get_ServiceStatus(ref resultCode, ref command, ref action);
                }

                if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_PROCESSED)
                {
                    if (resultCode == CommissioningDriver.CommunicationObjectControl.SERVICE_RESPONSE_OK) //OK
                    {
                        return true;
                    }
                    else
                    {
                        resultmessage = "Connection Failed resultCode " + resultCode + " action " + action;
                        return false;
                    }
                }
            }


            resultmessage = "Unknown Error :" + result;
            return false;
        }





        /// <summary>
        /// Adds the host's current day of month and month number to a fixed base. For example, a
        /// day value of 5 and a month value of 3 give 735 + 5 + 3 = 743.
        /// </summary>
        private int getPassword()
        {
            int encPswd = 735;

            string day = DateTime.Now.ToString("dd");
            string month = DateTime.Now.ToString("MM");

            int iday = Int32.Parse(day);
            int imonth = Int32.Parse(month);

            return encPswd + iday + imonth;
        }

        /// <summary>
        /// Runs the same sequence as connectSV, but with the pLAN connection mode and time mode -1,
        /// which the uint cast turns into uint.MaxValue. loadbios and loadapp on the command line
        /// also use it.
        /// </summary>
        private bool connectPLAN(string port, string timeout, string password, out string resultmessage)
        {
            setCurrentTest(CONNECT_PLAN);
            resultmessage = "";

            if (password == "")
                password = "0";

            #region timeout
            int maxTime = 0;
            if (!int.TryParse(timeout, out maxTime))
            {
                resultmessage = "Error: " + timeout + " in not a valid timeout";
                return false;
            }

            ConfigStore.CommunicationPort = port.ToUpper();
            ConfigStore.ConnectionDirectAddressMode = LogicPCO.Config.Store.ConnectionMode.DIRECT_CON_PLAN;
            DateTime end = DateTime.Now.AddSeconds(maxTime);
            bool infinitetimeout;

            if (maxTime == 0) infinitetimeout = true;
            else infinitetimeout = false;

            #endregion

            ushort result = 0;
            ushort resultCode = 0;
            ushort command = 0;
            ushort action = 0;

            int timemode = -1;

            // The last Connect_Device argument is 0 here, as in the USB connection.
            result = parent.Driver.Connect_Device(ConfigStore.CommunicationPort, password, CommissioningDriver.CommunicationObjectControl.COMMAND_LISTEN, CommissioningDriver.CommunicationObjectControl.MODE_SERIAL, (uint)timemode, 0, 0);


            if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_ERROR)
            {
                result = parent.Driver.Get_ServiceStatus(ref resultCode, ref command, ref action);
                resultmessage = "Connection Failed resultCode " + resultCode + " action " + action;
                return false;
            }
            else if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_BUSY)
            {
                resultmessage = "Connection Failed, DLL busy";
                return false;
            }
            else if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_ACCEPTED)
            {
                result = parent.Driver.Get_ServiceStatus(ref resultCode, ref command, ref action);

                while (result == CommissioningDriver.CommunicationObjectControl.COMMAND_BUSY)
                {
                    if (DateTime.Now > end && !infinitetimeout)
                    {
                        resultmessage = "Timeout Expired";
                        return false;
                    }

                    Thread.Sleep(500);
                    result = parent.Driver.Get_ServiceStatus(ref resultCode, ref command, ref action);
                }

                if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_PROCESSED)
                {
                    if (resultCode == CommissioningDriver.CommunicationObjectControl.SERVICE_RESPONSE_OK) //OK
                    {
                        return true;
                    }
                    else
                    {
                        resultmessage = "Connection Failed resultCode " + resultCode + " action " + action;
                        return false;
                    }
                }
            }


            resultmessage = "Unknown Error :" + result;
            return false;
        }
        #endregion

        #region Upload Pco
        /// <summary>
        /// Looks for a hardware key through the key manager, searching for the single code in
        /// keyToLook. It returns true whenever a key is located. The message carries the key's data
        /// buffer when the code matches, and the code found when it does not. It returns false only
        /// when no key is found.
        /// </summary>
        private bool isPcoSignable(out string resultmessage)
        {
            resultmessage = "";
            
            EutronKeyManager.ClKeyManager cl = new EutronKeyManager.ClKeyManager();

            short[] keyToLook = new short[1];
            keyToLook[0] = 0x03;


            // LocateKeyPort is given the list of codes to search for, which here holds one entry.
            if (cl.LocateKeyPort(keyToLook))
            {
                // we found at least one key

                if (cl.keycode == 0x03)
                {
                    string output = cl.GetKeyDataBuffer(3);
                    resultmessage = "Usb Key: " + output;
                }

                else
                {
                    resultmessage = "Wrong Usb Key. " + cl.keycode;
                }

                // A located key with a different code still returns true; only the message reports
                // it.
                return true;


            }

            resultmessage = "Impossible to find Usb Key. ";
            return false;

        }

        /// <summary>
        /// Queues one bios file and uploads it. It works only if parent.OnLineServices reports
        /// bios-upload support; otherwise, and for unexpected driver codes, it returns the generic
        /// failure. The first .bin or .os file in GetFiles order is taken. Only a .bin file is
        /// verified as MST_FILE first. The upload status is polled every 500 ms with no time limit.
        /// </summary>
        private bool uploadBios(string biospath, out string messageresult)
        {
            setCurrentTest(LOAD_BIOS);
            messageresult = "";
            int result;
            byte newFile = 1;

            // This capability comes from parent.OnLineServices, which the callers rebuild right
            // after connecting.
            if (parent.OnLineServices.PcoUploadBiosFlashNOR)
            {
                string[] files = Directory.GetFiles(biospath);
                bool biosfileFound = false;
                foreach (string file in files)
                {
                    // biosfileFound makes later candidate files in the folder be ignored.
                    if (!biosfileFound)
                    {
                        if (file.ToLowerInvariant().EndsWith(".bin") || file.ToLowerInvariant().EndsWith(".os"))
                        {
                            // A .bin file that fails verification aborts before anything is
                            // queued. An .os file is queued without verification.
                            if (file.ToLowerInvariant().EndsWith(".bin") && !verifyFile(file, (ushort)CommissioningCommon.Util.FILE_TYPE.MST_FILE, out messageresult)) return false;
                            result = parent.Driver.AddFile(newFile, file, (ushort)CommissioningCommon.Util.FILE_TYPE.MST_FILE);
                            // newFile doubles as a found flag: if it is still 1 after the loop, no
                            // candidate was added.
                            newFile = 0;
                            biosfileFound = true;
                        }
                    }
                }

                if (newFile == 1)
                {
                    messageresult = "No valid bios file found";
                    return false;
                }

                // Upload sends whatever AddFile queued in this method.
                result = parent.Driver.Upload();
                ushort resultCode = 0;
                ushort command = 0;
                ushort action = 0;


                if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_ERROR)
                {
                    result = parent.Driver.Get_ServiceStatus(ref resultCode, ref command, ref action);
                    messageresult = "Dll Error, Not possible to upload bios on this pco, resultCode: " + resultCode;
                    return false;
                }
                else if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_BUSY)
                {
                    messageresult = "Not possible to upload bios on this pco, DLL busy";
                    return false;
                }
                else if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_ACCEPTED)
                {
                    result = parent.Driver.Get_ServiceStatus(ref resultCode, ref command, ref action);

                    // This wait has no deadline, so a driver that stays busy keeps the test thread
                    // here.
                    while (result == CommissioningDriver.CommunicationObjectControl.COMMAND_BUSY)
                    {
                        Thread.Sleep(500);
                        result = parent.Driver.Get_ServiceStatus(ref resultCode, ref command, ref action);
                    }

                    if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_PROCESSED)
                    {
                        if (resultCode == CommissioningDriver.CommunicationObjectControl.SERVICE_RESPONSE_OK) //OK
                        {
                            return true;
                        }
                        else
                        {
                            messageresult = "Not possible to upload bios on this pco, resultCode: " + resultCode;
                            return false;
                        }
                    }
                }
            }

            messageresult = "Not possible to upload bios on this pco";
            return false;
        }

        /// <summary>
        /// Queues every matching file in the folder with AddFile, then calls Upload once. Each file
        /// is verified with verifyFile before it is queued, and any failed verification aborts
        /// before Upload. Every .blb, .bin, .blx, .iup, .grt and .lct file is added, but only the
        /// first .dev, .pvt and .sgn. A .sgn file is queued only if isPcoSignable finds a key. The
        /// upload status is polled every 500 ms with no time limit.
        /// </summary>
        private bool uploadApp(string appPath, OLPlugin.SystemInfo inf, out string resultmessage)
        {
            setCurrentTest(LOAD_APP);
            resultmessage = "";

            // Only files directly in the folder are considered, in Directory.GetFiles order.
            string[] files = Directory.GetFiles(appPath);
            int result;
            byte newFile = 1;
            bool devFound = false;
            bool pvtFound = false;
            bool sigFound = false;


            foreach (string file in files)
            {

                if (file.ToLowerInvariant().EndsWith(".blb") || file.ToLowerInvariant().EndsWith(".bin"))
                {
                    if (!verifyFile(file, (ushort)CommissioningCommon.Util.FILE_TYPE.EXE_FILE, out resultmessage)) return false;

                    // newFile is 1 only on the first AddFile call of this method and 0 afterwards.
                    result = parent.Driver.AddFile(newFile, file, (ushort)CommissioningCommon.Util.FILE_TYPE.EXE_FILE);
                    newFile = 0;
                }
                else if (file.ToLowerInvariant().EndsWith(".blx"))
                {
                    if (!verifyFile(file, (ushort)CommissioningCommon.Util.FILE_TYPE.BLX_FILE, out resultmessage)) return false;

                    result = parent.Driver.AddFile(newFile, file, (ushort)CommissioningCommon.Util.FILE_TYPE.BLX_FILE);
                    newFile = 0;
                }
                else if (file.ToLowerInvariant().EndsWith(".iup"))
                {
                    if (!verifyFile(file, (ushort)CommissioningCommon.Util.FILE_TYPE.IUP_FILE, out resultmessage)) return false;
                    result = parent.Driver.AddFile(newFile, file, (ushort)CommissioningCommon.Util.FILE_TYPE.IUP_FILE);
                    newFile = 0;
                }
                else if ((file.ToLowerInvariant().EndsWith(".dev")) && (!devFound))
                {
                    // devFound limits the .dev files to one, and any later .dev file in the folder
                    // is passed over.
                    if (!verifyFile(file, (ushort)CommissioningCommon.Util.FILE_TYPE.DEV_FILE, out resultmessage)) return false;

                    result = parent.Driver.AddFile(newFile, file, (ushort)CommissioningCommon.Util.FILE_TYPE.DEV_FILE);
                    newFile = 0;
                    devFound = true;
                }
                else if (file.ToLowerInvariant().EndsWith(".grt"))
                {
                    if (!verifyFile(file, (ushort)CommissioningCommon.Util.FILE_TYPE.GRT_FILE, out resultmessage)) return false;

                    result = parent.Driver.AddFile(newFile, file, (ushort)CommissioningCommon.Util.FILE_TYPE.GRT_FILE);
                    newFile = 0;
                }

                else if ((file.ToLowerInvariant().EndsWith(".pvt")) && !pvtFound)
                {
                    if (!verifyFile(file, (ushort)CommissioningCommon.Util.FILE_TYPE.PVT_FILE, out resultmessage)) return false;

                    result = parent.Driver.AddFile(newFile, file, (ushort)CommissioningCommon.Util.FILE_TYPE.PVT_FILE);
                    newFile = 0;
                    pvtFound = true;
                }
                else if (file.ToLowerInvariant().EndsWith(".lct"))
                {
                    if (!verifyFile(file, (ushort)CommissioningCommon.Util.FILE_TYPE.LCT_FILE, out resultmessage)) return false;

                    result = parent.Driver.AddFile(newFile, file, (ushort)CommissioningCommon.Util.FILE_TYPE.LCT_FILE);
                    newFile = 0;
                }

                else if ((file.ToLowerInvariant().EndsWith(".sgn")) && (!sigFound))
                {
                    resultmessage = "Signature found, " + resultmessage;

                    // isPcoSignable's out parameter overwrites resultmessage here. If no key is
                    // found, the method returns before Upload.
                    if (isPcoSignable(out resultmessage))
                    {
                        result = parent.Driver.AddFile(newFile, file, (ushort)CommissioningCommon.Util.FILE_TYPE.SIG_FILE);
                        sigFound = true;
                        newFile = 0;
                    }
                    else return false;
                }
            }

            ushort resultCode = 0;
            ushort command = 0;
            ushort action = 0;

            // Upload runs after all files are queued, so a single failed verification earlier
            // means nothing is sent.
            result = parent.Driver.Upload();

            if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_ERROR)
            {
                result = parent.Driver.Get_ServiceStatus(ref resultCode, ref command, ref action);
                resultmessage = "Dll Error, Not possible to upload application, resultCode: " + resultCode;
                return false;
            }
            else if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_BUSY)
            {
                resultmessage = "Not possible to upload application, DLL busy";
                return false;
            }
            else if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_ACCEPTED)
            {
                result = parent.Driver.Get_ServiceStatus(ref resultCode, ref command, ref action);

                // As in uploadBios, the busy wait has no deadline.
                while (result == CommissioningDriver.CommunicationObjectControl.COMMAND_BUSY)
                {
                    Thread.Sleep(500);
                    result = parent.Driver.Get_ServiceStatus(ref resultCode, ref command, ref action);
                }

                if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_PROCESSED)
                {
                    if (resultCode == CommissioningDriver.CommunicationObjectControl.SERVICE_RESPONSE_OK) //OK
                    {
                        return true;
                    }
                    else
                    {
                        resultmessage = "Not possible to upload application, resultCode: " + resultCode;
                        return false;
                    }
                }
            }

            resultmessage = "Not possible to upload application";
            return false;
        }

        /// <summary>
        /// Asks the driver to check a file against the given type. Only COMMAND_PROCESSED passes;
        /// otherwise the status resultCode and the bare file name go into the message.
        /// </summary>
        private bool verifyFile(string fileFullPath, ushort fileType, out string messageresult)
        {
            ushort result = 0;
            ushort resultCode = 0;
            ushort command = 0;
            ushort action = 0;
            messageresult = "";
            result = parent.Driver.Verify_File(fileFullPath, fileType);

            if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_PROCESSED)
            {
                return true;
            }
            else
            {
                result = parent.Driver.Get_ServiceStatus(ref resultCode, ref command, ref action);
                messageresult = "Verification Failed: code:" + resultCode + " file: " + Path.GetFileName(fileFullPath);
                return false;
            }
        }
        #endregion

        #region NADN
        /// <summary>
        /// Downloads every file on the NAND into destinationFolder. The file count comes first, and
        /// with zero files the method returns Ok without touching the folder. Names are then listed
        /// with Nand_GetFileName, with read set to 1 on the first call and 0 afterwards, until
        /// f_out is 1. Each file is downloaded and its status polled every 500 ms. Any download
        /// error returns at once.
        /// </summary>
        private bool downloadNandAll(string destinationFolder, out string messageresult)
        {
            setCurrentTest(DOWNOLADNANDALL);
            
            messageresult = "Ok";

            ushort ret = 0;
            ushort read = 1;
            ushort f_num = 0;
            ushort f_out = 0;
            byte[] name_buffer = null;
            ushort command = 0;
            ushort action = 0;   
            ushort result = 0;


            // Only COMMAND_ERROR from the count counts as a failure.
            result = parent.Driver.Nand_GetFileCount(ref f_num);

            if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_ERROR)
            {
                messageresult = "Not possible to count file in NAND";
                return false;
            }

            if (f_num > 0)
            {
                try
                {
                    // A folder that cannot be created is reported separately for an invalid path
                    // and for an I/O failure.
                    if (!Directory.Exists(destinationFolder))
                        Directory.CreateDirectory(destinationFolder);
                }
                catch (ArgumentException )
                {
                    messageresult = destinationFolder + " is not valid folder";
                    return false;
                }
                catch (IOException )
                {
                    messageresult = "impossible to create " + destinationFolder;
                    return false;
                }

                // For example, three files take four name calls; the fourth sets f_out to 1, and
                // nothing is downloaded for it. If a name call returns COMMAND_ERROR, the loop
                // also ends, and the check after it fails.
                while (f_out != 1 && result != CommissioningDriver.CommunicationObjectControl.COMMAND_ERROR)
                {
                    result = parent.Driver.Nand_GetFileName(read, ref f_out, ref name_buffer);
                    // read is 1 only on the first call, which starts the listing from the
                    // beginning.
                    read = 0;
                    if ((f_out != 1) && (result == CommissioningDriver.CommunicationObjectControl.COMMAND_PROCESSED))
                    {
                        result = parent.Driver.Nand_Download(name_buffer, destinationFolder);

                        if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_ERROR)
                        {
                            result = parent.Driver.Get_ServiceStatus(ref ret, ref command, ref action);
                            messageresult = "Not possible to download the file/s, resultCode: " + ret;
                            return false;
                        }
                        else if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_BUSY)
                        {
                            messageresult = "Not possible to download the file/s, DLL busy";
                            return false;
                        }
                        else if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_ACCEPTED)
                        {
                            result = parent.Driver.Get_ServiceStatus(ref ret, ref command, ref action);

                            while (result == CommissioningDriver.CommunicationObjectControl.COMMAND_BUSY)
                            {
                                Thread.Sleep(500);
                                result = parent.Driver.Get_ServiceStatus(ref ret, ref command, ref action);
                            }

                            if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_PROCESSED)
                            {
                                if (ret == CommissioningDriver.CommunicationObjectControl.SERVICE_RESPONSE_OK) //OK
                                {
                                    messageresult = "Ok";
                                }
                                else
                                {
                                    if (ret == CommissioningDriver.CommunicationObjectControl.NAND_READ_ERROR)
                                    {
                                        messageresult = "Error reading NAND";
                                        return false;
                                    }
                                    else if (ret == CommissioningDriver.CommunicationObjectControl.NAND_NOT_FOUND)
                                    {
                                        messageresult = "Nand not found or not recognized";
                                        return false;
                                    }
                                    else
                                    {
                                        messageresult = messageresult = "Not possible to download the file/s, resultCode: " + ret;
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }

                // ret holds the last polled status. This check fails with "download failed (2)"
                // when the listing ended on an error, because result is then COMMAND_ERROR.
                if ((result == CommissioningDriver.CommunicationObjectControl.COMMAND_PROCESSED) && (ret == CommissioningDriver.CommunicationObjectControl.SERVICE_RESPONSE_OK)) //OK
                {
                    messageresult = "Ok";
                }
                else
                {
                    messageresult = "download failed (2)";
                    return false;
                }
            }
            messageresult = "Ok";          
            return true;
        }

        /// <summary>
        /// Turns a zero-terminated byte name into a string, one char per byte, stopping at the
        /// first 0. For example, {65, 66, 0, 67} gives "AB".
        /// </summary>
        private string convertByteArrayToString(byte[] bytearray)
        {
            string returnString = "";
            for (int a = 0; a < bytearray.Length; a++)
            {
                if (bytearray[a] == 0)
                    break;

                returnString += (char)bytearray[a];
            }
            return returnString;
        }

        /// <summary>
        /// Downloads one named NAND file. The name is sent as ASCII bytes without a terminating
        /// zero. An empty name is refused before the folder is touched. The status is polled every
        /// 500 ms with no time limit, and NAND_READ_ERROR and NAND_NOT_FOUND get their own
        /// messages.
        /// </summary>
        private bool downoladNandSingleFile(string fileName, string destinationFolder, out string messageresult)
        {
            setCurrentTest(DOWNLOADNANDFILE);

            messageresult = "Ok";

            ushort ret = CommissioningDriver.CommunicationObjectControl.COMMAND_ERROR;
            ushort command = 0;
            ushort action = 0;   
            ushort result = 0;


            if (fileName == "")
            {
                messageresult = "EMPTY string is NOT a valid name";
                return false;
            }

            ASCIIEncoding enc = new ASCIIEncoding();

            try
            {
                if (!Directory.Exists(destinationFolder))
                    Directory.CreateDirectory(destinationFolder);
            }
            catch (ArgumentException )
            {
                messageresult = destinationFolder + " is not valid folder";
                return false;
            }
            catch (IOException )
            {
                messageresult = "impossible to create " + destinationFolder;
                return false;
            }

            // ASCIIEncoding replaces characters outside ASCII with '?', so such names are sent
            // changed.
            byte[] name_buffer = enc.GetBytes(fileName);

            result = parent.Driver.Nand_Download(name_buffer, destinationFolder);

            if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_ERROR)
            {
                result = parent.Driver.Get_ServiceStatus(ref ret, ref command, ref action);
                messageresult = "Not possible to download the file, resultCode: " + ret;
                return false;
            }
            else if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_BUSY)
            {
                messageresult = "Not possible to download the file, DLL busy";
                return false;
            }
            else if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_ACCEPTED)
            {
                result = parent.Driver.Get_ServiceStatus(ref ret, ref command, ref action);

                while (result == CommissioningDriver.CommunicationObjectControl.COMMAND_BUSY)
                {
                    Thread.Sleep(500);
                    result = parent.Driver.Get_ServiceStatus(ref ret, ref command, ref action);
                }

                if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_PROCESSED)
                {
                    if (ret == CommissioningDriver.CommunicationObjectControl.SERVICE_RESPONSE_OK) //OK
                    {
                        messageresult = "Ok";
                        return true;
                    }
                    else
                    {
                        if (ret == CommissioningDriver.CommunicationObjectControl.NAND_READ_ERROR)
                        {
                            messageresult = "Error reading NAND";
                            return false;
                        }
                        else if (ret == CommissioningDriver.CommunicationObjectControl.NAND_NOT_FOUND)
                        {
                            messageresult = "Nand not found or not recognized";
                            return false;
                        }
                        else
                        {
                            messageresult = "Not possible to download the file, resultCode: " + ret;
                            return false;
                        }
                    }
                }
            }

            // Reached when the first driver result is not COMMAND_ERROR, COMMAND_BUSY or
            // COMMAND_ACCEPTED, or when polling ends with something other than COMMAND_PROCESSED.
            messageresult = "Not possible to download the file, resultCode: " + ret;
            return false;
        }

        /// <summary>
        /// Uploads one local file to the NAND under its bare file name and replaces any file of
        /// that name. The NAND name list is scanned first, and a matching entry is deleted through
        /// deleteNandSingleFile. The driver file type is chosen from the extension. The upload
        /// status is polled every 500 ms, and a too-large file gets its own message.
        /// </summary>
        private bool uploadNandSingleFile(string fileFullPath, out string messageresult)
        {
            setCurrentTest(UPLOADNANDFILE);

            messageresult = "Ok";

            // The local file is checked first, so a missing file never reaches the NAND scan.
            if (!File.Exists(fileFullPath))
            {
                messageresult = fileFullPath + " NOT exist";
                return false;
            }

            string fileName = Path.GetFileName(fileFullPath);

            ushort ret = CommissioningDriver.CommunicationObjectControl.COMMAND_ERROR;
            ushort command = 0;
            ushort action = 0;
            ushort result = 0;

            ushort f_out = 0;
            byte[] name_buffer = null;
            ushort read = 1;

            // The scan runs at least once and stops when the driver sets f_out to 1.
            do
            {
                result = parent.Driver.Nand_GetFileName(read, ref f_out, ref name_buffer);
                read = 0;

                if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_ERROR)
                {
                    messageresult = "Problems getting " + fileName + "(1)";
                    return false;
                }

                // The name comparison is exact and case-sensitive, and a failed delete aborts with
                // the delete's message. The window briefly shows the delete step, because
                // deleteNandSingleFile sets it.
                if (fileName == convertByteArrayToString(name_buffer) && !deleteNandSingleFile(fileName, out messageresult))
                {
                    return false;
                }

            } while (f_out != 1);

            ASCIIEncoding enc = new ASCIIEncoding();

            byte[] cname_buffer = enc.GetBytes(fileName);

            // Unknown extensions are uploaded as TYPE_NONE. A .bin file becomes TYPE_EXE only if
            // Verify_File accepts it as one; otherwise it also stays TYPE_NONE.
            ushort filetype = CommissioningDriver.CommunicationObjectControl.TYPE_NONE;

             if (fileName.ToLowerInvariant().EndsWith(".iup"))
                    filetype = CommissioningDriver.CommunicationObjectControl.TYPE_IUP;
            else if (fileName.ToLowerInvariant().EndsWith(".blb"))
                    filetype = CommissioningDriver.CommunicationObjectControl.TYPE_EXE;
            else if (fileName.ToLowerInvariant().EndsWith(".bin"))
            {
                    if (parent.Driver.Verify_File(fileFullPath, CommissioningDriver.CommunicationObjectControl.TYPE_EXE) == CommissioningDriver.CommunicationObjectControl.COMMAND_PROCESSED)
                        filetype = CommissioningDriver.CommunicationObjectControl.TYPE_EXE;
            }
            else if (fileName.ToLowerInvariant().EndsWith(".dev"))
                filetype = CommissioningDriver.CommunicationObjectControl.TYPE_DEV;
            else if (fileName.ToLowerInvariant().EndsWith(".grt"))
                filetype = CommissioningDriver.CommunicationObjectControl.TYPE_GRT;
            else if (fileName.ToLowerInvariant().EndsWith(".oed"))
                filetype = CommissioningDriver.CommunicationObjectControl.TYPE_OED;
            else if (fileName.ToLowerInvariant().EndsWith(".sgn"))
                filetype = CommissioningDriver.CommunicationObjectControl.TYPE_SGN;
            else if (fileName.ToLowerInvariant().EndsWith(".blx"))
                filetype = CommissioningDriver.CommunicationObjectControl.TYPE_BLX;
            else if (fileName.ToLowerInvariant().EndsWith(".pvt"))
                filetype = CommissioningDriver.CommunicationObjectControl.TYPE_PVT;
            else if (fileName.ToLowerInvariant().EndsWith(".lct"))
                filetype = CommissioningDriver.CommunicationObjectControl.TYPE_LCT;
            else if (fileName.ToLowerInvariant().EndsWith(".log"))
                filetype = CommissioningDriver.CommunicationObjectControl.TYPE_LOG;
            

            // The driver gets the local path, the ASCII name to store it under, and the chosen
            // type.
            result = parent.Driver.Nand_Upload(fileFullPath, cname_buffer, filetype);

            if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_ERROR)
            {
                result = parent.Driver.Get_ServiceStatus(ref ret, ref command, ref action);
                messageresult = fileFullPath + "NOT uploaded";
                return false;
            }
            else if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_BUSY)
            {
                messageresult = "Not possible to upload nand file, DLL busy";
                return false;
            }
            else if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_ACCEPTED)
            {
                result = parent.Driver.Get_ServiceStatus(ref ret, ref command, ref action);

                while (result == CommissioningDriver.CommunicationObjectControl.COMMAND_BUSY)
                {
                    Thread.Sleep(500);
                    result = parent.Driver.Get_ServiceStatus(ref ret, ref command, ref action);
                }

                if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_PROCESSED)
                {
                    if (ret == CommissioningDriver.CommunicationObjectControl.SERVICE_RESPONSE_OK) //OK
                    {
                        messageresult = "Ok";
                        return true;
                    }
                    else
                    {
                        // A file too large for the NAND is reported by its bare name, while other
                        // failures use the full path.
                        if (ret == CommissioningDriver.CommunicationObjectControl.NAND_WRITE_ERROR_FILE_TOO_LARGE)
                        {
                            messageresult = fileName + " too large to be stored in NADN";
                            return false;
                        }
                        else
                        {
                            messageresult = fileFullPath + "NOT uploaded";
                            return false;
                        }
                    }
                }
            }
            messageresult = fileFullPath + "NOT uploaded";
            return false;
        }

        /// <summary>
        /// Uploads every file directly inside folderPath, since Directory.GetFiles does not
        /// recurse. Each file goes through the same replace, type and polling steps as in
        /// uploadNandSingleFile, and the first failure stops the loop. A missing folder fails, and
        /// an empty folder succeeds.
        /// </summary>
        private bool uploadNandAllFolder(string folderPath, out string messageresult)
        {
            setCurrentTest(UPLOADNANDFOLDER);
            messageresult = "Ok";
            if (!Directory.Exists(folderPath))
            {
                messageresult = folderPath + " not exist";
                return false;
            }
            string[] files = Directory.GetFiles(folderPath);
            if (files.Length == 0)
            {
                messageresult = "Ok";
                return true;
            }
            ushort ret = CommissioningDriver.CommunicationObjectControl.COMMAND_ERROR;
            ushort command = 0;
            ushort action = 0;
            ushort result = 0;

            foreach (string file in files)
            {
                string fileName = Path.GetFileName(file);

                ushort f_out = 0;
                byte[] name_buffer = null;
                ushort read = 1;

                // Each file gets its own full NAND name scan, so an existing copy is deleted
                // before that file is uploaded.
                do
                {
                    result = parent.Driver.Nand_GetFileName(read, ref f_out, ref name_buffer);
                    read = 0;

                    if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_ERROR)
                    {
                        messageresult = "Problems in getting " + fileName + "(1)";
                        return false;
                    }

                    if (fileName == convertByteArrayToString(name_buffer) && !deleteNandSingleFile(fileName, out messageresult))
                    {
                        return false;
                    }
                } while (f_out != 1);


                ASCIIEncoding enc = new ASCIIEncoding();
                byte[] cname_buffer = enc.GetBytes(fileName);

                ushort filetype = CommissioningDriver.CommunicationObjectControl.TYPE_NONE;


                if (fileName.ToLowerInvariant().EndsWith(".iup"))
                    filetype = CommissioningDriver.CommunicationObjectControl.TYPE_IUP;
                else if (fileName.ToLowerInvariant().EndsWith(".blb"))
                    filetype = CommissioningDriver.CommunicationObjectControl.TYPE_EXE;
                else if (fileName.ToLowerInvariant().EndsWith(".bin"))
                {
                    if (parent.Driver.Verify_File(file, CommissioningDriver.CommunicationObjectControl.TYPE_EXE) == CommissioningDriver.CommunicationObjectControl.COMMAND_PROCESSED)
                        filetype = CommissioningDriver.CommunicationObjectControl.TYPE_EXE;
                }
                else if (fileName.ToLowerInvariant().EndsWith(".dev"))
                    filetype = CommissioningDriver.CommunicationObjectControl.TYPE_DEV;
                else if (fileName.ToLowerInvariant().EndsWith(".grt"))
                    filetype = CommissioningDriver.CommunicationObjectControl.TYPE_GRT;
                else if (fileName.ToLowerInvariant().EndsWith(".oed"))
                    filetype = CommissioningDriver.CommunicationObjectControl.TYPE_OED;
                else if (fileName.ToLowerInvariant().EndsWith(".sgn"))
                    filetype = CommissioningDriver.CommunicationObjectControl.TYPE_SGN;
                else if (fileName.ToLowerInvariant().EndsWith(".blx"))
                    filetype = CommissioningDriver.CommunicationObjectControl.TYPE_BLX;
                else if (fileName.ToLowerInvariant().EndsWith(".pvt"))
                    filetype = CommissioningDriver.CommunicationObjectControl.TYPE_PVT;
                else if (fileName.ToLowerInvariant().EndsWith(".lct"))
                    filetype = CommissioningDriver.CommunicationObjectControl.TYPE_LCT;
                else if (fileName.ToLowerInvariant().EndsWith(".log"))
                    filetype = CommissioningDriver.CommunicationObjectControl.TYPE_LOG;

                // Files are uploaded one at a time in Directory.GetFiles order.
                result = parent.Driver.Nand_Upload(file, cname_buffer, filetype);

                if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_ERROR)
                {
                    result = parent.Driver.Get_ServiceStatus(ref ret, ref command, ref action);
                    messageresult = file + "NOT uploaded";
                    return false;
                }
                else if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_BUSY)
                {
                    messageresult = "Not possible to upload nand file, DLL busy";
                    return false;
                }
                else if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_ACCEPTED)
                {
                    result = parent.Driver.Get_ServiceStatus(ref ret, ref command, ref action);

                    while (result == CommissioningDriver.CommunicationObjectControl.COMMAND_BUSY)
                    {
                        Thread.Sleep(500);
                        result = parent.Driver.Get_ServiceStatus(ref ret, ref command, ref action);
                    }

                    if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_PROCESSED)
                    {
                        if (ret == CommissioningDriver.CommunicationObjectControl.SERVICE_RESPONSE_OK) //OK
                        {
                            messageresult = "Ok";
                        }
                        else
                        {
                            if (ret == CommissioningDriver.CommunicationObjectControl.NAND_WRITE_ERROR_FILE_TOO_LARGE)
                            {
                                messageresult = fileName + " too large to be stored in NADN";
                                return false;
                            }
                            else
                            {
                                messageresult = file + "NOT uploaded";
                                return false;
                            }
                        }
                    }
                }
            }
            // ret keeps the most recent polled upload status across files and starts at
            // COMMAND_ERROR. The folder counts as uploaded only if that status is
            // SERVICE_RESPONSE_OK.
            if (ret == CommissioningDriver.CommunicationObjectControl.SERVICE_RESPONSE_OK) //OK
            {
                messageresult = "Ok";
                return true;
            }

            messageresult = "Files NOT uploaded";
            return false;
        }

        /// <summary>
        /// Erases one NAND file by its ASCII name and polls every 500 ms. NAND_NOT_FOUND gets its
        /// own message, and every other failure reports the name as NOT deleted.
        /// </summary>
        private bool deleteNandSingleFile(string fileName, out string messageresult)
        {
            setCurrentTest(DELETENANDFILE);

            messageresult = "Ok";

            ushort ret = CommissioningDriver.CommunicationObjectControl.COMMAND_ERROR;
            ushort command = 0;
            ushort action = 0;
            ushort result = 0;

            ASCIIEncoding enc = new ASCIIEncoding();
            byte[] cname_buffer = enc.GetBytes(fileName);

            // The name is sent without a terminating zero, encoded as in the download method.
            result = parent.Driver.Nand_EraseFile(cname_buffer);

            if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_ERROR)
            {
                result = parent.Driver.Get_ServiceStatus(ref ret, ref command, ref action);
                messageresult = fileName + "NOT deleted";
                return false;
            }
            else if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_BUSY)
            {
                messageresult = "Not possible to delete nand file, DLL busy";
                return false;
            }
            else if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_ACCEPTED)
            {
                result = parent.Driver.Get_ServiceStatus(ref ret, ref command, ref action);

                while (result == CommissioningDriver.CommunicationObjectControl.COMMAND_BUSY)
                {
                    Thread.Sleep(500);
                    result = parent.Driver.Get_ServiceStatus(ref ret, ref command, ref action);
                }

                if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_PROCESSED)
                {
                    if (ret == CommissioningDriver.CommunicationObjectControl.SERVICE_RESPONSE_OK) //OK
                    {
                        messageresult = "Ok";
                        return true;
                    }
                    else
                    {
                        if (ret == CommissioningDriver.CommunicationObjectControl.NAND_NOT_FOUND)
                        {
                            messageresult = "Nand not found or not recognized";
                            return false;
                        }
                        else
                        {
                            messageresult = fileName + "NOT deleted";
                            return false;
                        }
                    }
                }
            }
            messageresult = fileName + "NOT deleted";
            return false;
        }

        /// <summary>
        /// Erases the whole NAND with Nand_Erase, passing r. The status handling follows the same
        /// accept-then-poll pattern as the other NAND operations, and a read error or a missing
        /// NAND gets its own message.
        /// </summary>
        private bool deleteAllNand(out string messageresult)
        {
            setCurrentTest(DELETENADNALL);

            messageresult = "Ok";

            ushort ret = CommissioningDriver.CommunicationObjectControl.COMMAND_ERROR;
            ushort command = 0;
            ushort action = 0;
            ushort result = 0;


            ushort r = 1;

            // No file list is read first, so erasing an empty NAND goes through the same driver
            // path.
            result = parent.Driver.Nand_Erase(r);

            if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_ERROR)
            {
                result = parent.Driver.Get_ServiceStatus(ref ret, ref command, ref action);
                messageresult = "Error deleting nand";
                return false;
            }
            else if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_BUSY)
            {

                messageresult = "Not possible to delete nand, DLL busy";
                return false;
            }
            else if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_ACCEPTED)
            {
                result = parent.Driver.Get_ServiceStatus(ref ret, ref command, ref action);

                while (result == CommissioningDriver.CommunicationObjectControl.COMMAND_BUSY)
                {
                    Thread.Sleep(500);
                    result = parent.Driver.Get_ServiceStatus(ref ret, ref command, ref action);
                }

                if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_PROCESSED)
                {
                    if (ret == CommissioningDriver.CommunicationObjectControl.SERVICE_RESPONSE_OK) //OK
                    {
                        messageresult = "Ok";
                        return true;
                    }
                    else
                    {
                        if (ret == CommissioningDriver.CommunicationObjectControl.NAND_READ_ERROR)
                        {
                            messageresult = "Error reading/writing NAND";
                            return false;
                        }
                        else if (ret == CommissioningDriver.CommunicationObjectControl.NAND_NOT_FOUND)
                        {
                            messageresult = "Nand not found or not recognized";
                            return false;
                        }
                        else
                        {
                            messageresult = "Nand NOT deleted";
                            return false;
                        }
                    }
                }
            }
            messageresult = "NAND not deleted (2)";
            return false;
        }
        #endregion

	#region Date time
        /// <summary>
        /// Sets the controller year to the host's current year minus 2000, so a year of 2000 + 9 is
        /// written as 9. The value goes to the variable newvalue, with read-back checking. After 5
        /// s, the variable setvalue is written 1 without checking. On failure, the last write's
        /// message gets a suffix. On success, the message is the value written.
        /// </summary>
        private bool setPcoYear(string newvalue, string setvalue, out string messageresult)
        {
            setCurrentTest(SETYEAR);
            int yr = DateTime.Now.Year-2000;
            messageresult = "";
            // The read-back check makes this write fail if the controller does not hold the new
            // value afterwards.
            bool success = writeVariabile(newvalue, yr.ToString(), true, out messageresult);

            if (success)
            {
                // The second write happens only after this fixed 5 s wait, and only if the first
                // write succeeded.
                Thread.Sleep(5000);
                // The second write needs no read-back, and its message replaces the first one.
                success = writeVariabile(setvalue, "1", false, out messageresult);
            }

            if (!success)
            {
                // The suffix is added to the message of whichever write failed.
                messageresult += ". Error during Year setting";
                return false;
            }

            messageresult = yr.ToString();
            return true;
        }

        private bool setPcoMonth(string newvalue, string setvalue, out string messageresult)
        {
            setCurrentTest(SETMONTH);

            // Uses the same two-step write as setPcoYear, with the host month from 1 to 12.
            int month_num = DateTime.Now.Month;
            messageresult = "";

            bool success = writeVariabile(newvalue, month_num.ToString(), true, out messageresult);

            if (success)
            {
                Thread.Sleep(5000);
                success = writeVariabile(setvalue, "1", false, out messageresult);
            }

            if (!success)
            {
                messageresult += ". Error during Month setting";
                return false;
            }
            messageresult = month_num.ToString();
            return true;
        }

        private bool setPcoDay(string newvalue, string setvalue, out string messageresult)
        {
            setCurrentTest(SETDAY);
            // Uses the same two-step write, with the host day of month from 1 to 31.
            int day = DateTime.Now.Day;
            messageresult = "";

            bool success = writeVariabile(newvalue, day.ToString(), true, out messageresult);

            if (success)
            {
                Thread.Sleep(5000);
                success = writeVariabile(setvalue, "1", false, out messageresult);
            }

            if (!success)
            {
                messageresult += ". Error during Day setting";
                return false;
            }
            messageresult = day.ToString();
            return true;
        }

        private bool setPcoHour(string newvalue, string setvalue, out string messageresult)
        {
            setCurrentTest(SETHOUR);
            // Uses the same two-step write, with the host hour from 0 to 23.
            int hr = DateTime.Now.Hour;
            messageresult = "";

            bool success = writeVariabile(newvalue, hr.ToString(), true, out messageresult);

            if (success)
            {
                Thread.Sleep(5000);
                success = writeVariabile(setvalue, "1", false, out messageresult);
            }

            if (!success)
            {
                messageresult += ". Error during Hour setting";
                return false;
            }

            messageresult = hr.ToString();
            return true;
        }

        private bool setPcoMinute(string newvalue, string setvalue, out string messageresult)
        {
            setCurrentTest(SETMINUTE);
            // Uses the same two-step write, with the host minute from 0 to 59.
            int min = DateTime.Now.Minute;
            messageresult = "";

            bool success = writeVariabile(newvalue, min.ToString(), true, out messageresult);

            if (success)
            {
                Thread.Sleep(5000);
                success = writeVariabile(setvalue, "1", false, out messageresult);
            }

            if (!success)
            {
                messageresult += ". Error during Minute setting";
                return false;
            }

            messageresult = min.ToString();
            return true;
        }

       private bool setPcoDayOfWeek(string newvalue, string setvalue, out string messageresult)
        {
            setCurrentTest(SETWEEKDAY);

            // The mapping below runs from Sunday as 0 to Saturday as 6, the same as DayOfWeek's
            // numeric values. Every enum value is covered, so the initial "1" is always replaced.
            DayOfWeek weekday = DateTime.Now.DayOfWeek;
            string pcoWkday = "1";
            messageresult = "";

            if (weekday == DayOfWeek.Sunday)
                pcoWkday = "0";
            else if (weekday == DayOfWeek.Monday)
                pcoWkday = "1";
            else if (weekday == DayOfWeek.Tuesday)
                pcoWkday = "2";
            else if (weekday == DayOfWeek.Wednesday)
                pcoWkday = "3";
            else if (weekday == DayOfWeek.Thursday)
                pcoWkday = "4";
            else if (weekday == DayOfWeek.Friday)
                pcoWkday = "5";
            else if (weekday == DayOfWeek.Saturday)
                pcoWkday = "6";

            // Uses the same two-step write as the other date and time setters.
            bool success = writeVariabile(newvalue, pcoWkday, true, out messageresult);

            if (success)
            {
                Thread.Sleep(5000);
                success = writeVariabile(setvalue, "1", false, out messageresult);
            }

            if (!success)
            {
                messageresult += ". Error during DayOfWeek setting";
                return false;
            }

            messageresult = pcoWkday;
            return true;
        }


        #endregion

        /// <summary>
        /// Lists the NAND file names joined by ", ", for example "a.cfg, b.log", and an empty NAND
        /// gives "empty". When a name call fails, the service status is looked up to tell a missing
        /// NAND or a read error from other problems.
        /// </summary>
        private bool getNandFileList(out string messageresult)
        {
            setCurrentTest(NANDFILELIST);

            ushort fnum = 0;
            ushort result = 0;


            result = parent.Driver.Nand_GetFileCount(ref fnum);
            if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_ERROR)
            {
                messageresult = "Not possible to count file in NAND";
                return false;
            }

            // Only a positive count leads to the listing loop.
            if (fnum > 0)
                messageresult = "";
            else
            {
                messageresult = "empty";
                return true;
            }


            string name = "";
            ushort read = 1;
            ushort f_out = 0;
            ushort resultCode = CommissioningDriver.CommunicationObjectControl.COMMAND_ERROR;
            ushort command = 0;
            ushort action = 0;
            byte[] name_buffer = null;


            // The loop ends when the driver sets f_out to 1, and that last call adds no name.
            while (f_out != 1)
            {
                result = parent.Driver.Nand_GetFileName(read, ref f_out, ref name_buffer);

                if (result == CommissioningDriver.CommunicationObjectControl.COMMAND_ERROR)
                {

                    result = parent.Driver.Get_ServiceStatus(ref resultCode, ref command, ref action);
                    if (resultCode == CommissioningDriver.CommunicationObjectControl.NAND_NOT_FOUND)
                    {
                        messageresult = "Nand not found or not recognized (2)";
                        return false;
                    }
                    else if (resultCode == CommissioningDriver.CommunicationObjectControl.NAND_READ_ERROR)
                    {
                        messageresult = "Error writing NAND (2)";
                        return false;
                    }
                    else
                    {
                        messageresult = "Problem reading NAND";
                        return false;
                    }
                }

                if (f_out != 1)
                {
                    name = convertByteArrayToString(name_buffer);
                    // read is still 1 during the first pass because it is cleared only at the end
                    // of the loop body. So the first name starts the list, and later names are
                    // appended.
                    if (read == 1)
                        messageresult = name;
                    else
                        messageresult += ", " + name;
                }

                read = 0;
            }


            return true;
        }

        /// <summary>
        /// Advances the shared reader to the next node named entry and returns its first attribute.
        /// At the end of the file it returns "". It does not stop at a command boundary, so a
        /// command with fewer entries than its handler reads takes values from the following
        /// command.
        /// </summary>
        private string getNextParam(XmlReader xml)
        {
            bool notEOF = true;
            do
            {
                notEOF = xml.Read();
                if (xml.Name.Equals("entry"))
                {
                    return xml.GetAttribute(0);
                }
            } while (notEOF);
            // The empty string lets callers fall back, for example to the "0" password in the
            // connect methods.
            return "";
        }

        /// <summary>
        /// Validates the whole script against CommandFileXMLSchema.xsd from the application folder,
        /// registered for the namespace urn:commands-schema. Inline schemas are processed and
        /// warnings are reported. Reading to the end raises every validation event, and
        /// validationCallBack turns errors into an XmlException.
        /// </summary>
        private void validateXmlCommandFile(string cmdpath)
        {
            //CommandFileXMLSchema.xsd

            XmlSchemaSet sc = new XmlSchemaSet();
            // A missing or invalid schema file makes Add throw, which also aborts the script
            // before any step runs.
            sc.Add("urn:commands-schema", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CommandFileXMLSchema.xsd"));

            XmlReaderSettings settings = new XmlReaderSettings();

            settings.ValidationType = ValidationType.Schema;
            settings.ValidationFlags |= XmlSchemaValidationFlags.ProcessInlineSchema;
            settings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
            settings.Schemas = sc;
            settings.ValidationEventHandler += new ValidationEventHandler(validationCallBack);

            XmlReader validateFIle = XmlReader.Create(cmdpath, settings);
            try
            {
                // The loop body is empty; reading alone makes the validating reader check each
                // node.
                while (validateFIle.Read()) { }
            }
            finally
            {
                validateFIle.Close();
            }
        }

        /// <summary>
        /// Warnings are ignored. Any error throws, which stops validation at the first error; the
        /// exception reaches the XmlException handler in startTests.
        /// </summary>
        private static void validationCallBack(Object sender, ValidationEventArgs args)
        {
            if (args.Severity == XmlSeverityType.Warning) return;

            throw new XmlException("Validation Error: " + args.Message);
        }
    }
}
