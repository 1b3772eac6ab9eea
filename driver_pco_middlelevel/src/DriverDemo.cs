/*
 * Implements the IDriver interface with no device behind it: connection, variable and status
 * queries answer with fixed codes and values instead of talking to hardware. The one part with
 * real behaviour is sampling. Set_SampleTime creates a System.Timers.Timer on its first call and
 * sets its period, Sampled_Variable_Callback stores the delegate each tick invokes, and
 * Sampled_Variable_Control starts or stops the timer. Calls have to come in that order, since
 * Sampled_Variable_Control dereferences the timer that Set_SampleTime creates and every tick
 * invokes the stored delegate. Sampled reads still return 0, so a tick tells the caller only that
 * a period has passed.
 */
using System;
using System.Text;
using IDriver;
using System.Timers;

namespace driver_pco_middlelevel
{
    /// <summary>
    /// Holds no connection or variable state; the only fields are the sampling timer and the two
    /// delegates the caller hands in.
    /// </summary>
    public class DriverDemo:IDriver.IDriver
    {
        /// <summary>
        /// Null until the first Set_SampleTime call, which creates it and attaches timer_Elapsed;
        /// later calls reuse the same instance, so the handler is attached once and each tick fires
        /// the callback once.
        /// </summary>
        private Timer timer;
        /// <summary>
        /// Set by Sampled_Variable_Callback and invoked with no arguments on every tick; a later
        /// call replaces the earlier delegate rather than adding to it.
        /// </summary>
        private IDriver.delegateMethod sampledVariableCallback;
        private IDriver.delegateMethod DebugEventCallback;


        #region IDriver Members

        public ushort Loopback_Get(out uint vvalue, out byte vlength, out byte vbitposition)
        {
            throw new NotImplementedException();
        }

        public ushort Loopback_Set(uint vvalue, byte vlength, byte vbitposition)
        {
            throw new NotImplementedException();
        }

        public ushort Get_Driver_Version(ref string version)
        {
            // Fixed string regardless of the caller's incoming value, which is overwritten; the
            // return code is 0.
            version = "00";
            return 0;
        }

        public ushort Get_Converter_Version(ref string version)
        {
            throw new NotImplementedException();
        }

        public bool Is_Service_Available(ushort serviceId, ushort protId)
        {
            throw new NotImplementedException();
        }

        public bool Is_Function_Available(ushort serviceId, ushort protId)
        {
            // Reports every service and protocol pair as available whatever the ids, so no caller
            // check based on this ever skips a function.
            return true;
        }

        public bool Is_Communication_Protocol_Available(ushort protId)
        {
            throw new NotImplementedException();
        }

        public ushort Get_ServiceStatus(ref ushort result_code, ref ushort param1, ref ushort param2)
        {
            // Only result_code is written; param1 and param2 are ref and untouched, so they come
            // back exactly as the caller passed them.
            result_code = 3;
            return 0;
        }

        public ushort Set_Communication_Protocol(ushort protId)
        {
            throw new NotImplementedException();
        }

        public ushort Connect_Device(string comPort, string password, ushort size, ushort count, uint lanaddr, uint iniBaud, byte longSpace)
        {
            // Returns 1 for any arguments and opens nothing, unlike most implemented members here,
            // which return 0; no other member depends on a connection, so the driver behaves the
            // same whether or not this was called.
            return 1;
        }

        public ushort Disconnect_Device(uint lanaddr, bool force)
        {
            // Returns 0 whatever lanaddr and force are, since there is no connection to close.
            return 0;
        }

        public ushort Select_Device(uint lanaddr)
        {
            throw new NotImplementedException();
        }

        public void Msg_Callback(param_delegateMethod param_method)
        {
            throw new NotImplementedException();
        }

        public void Set_LogFileName(string path)
        {
            throw new NotImplementedException();
        }

        public ushort Get_Firmware_Version(ref string version)
        {
            throw new NotImplementedException();
        }

        public ushort Get_Firmware_Manifest(ref string manifest)
        {
            throw new NotImplementedException();
        }

        public ushort Get_Hardware_Type(ref string type)
        {
            throw new NotImplementedException();
        }

        public ushort Get_Database_Version(ref string version)
        {
            throw new NotImplementedException();
        }

        public ushort Stop_Application()
        {
            throw new NotImplementedException();
        }

        public ushort Step_Application()
        {
            throw new NotImplementedException();
        }

        public ushort Restart_Application()
        {
            // Returns 0 without any effect on the sampling timer or callbacks.
            return 0;
        }

        public ushort Get_Variable(int vaddr, byte vlength, byte vbitposition, bool signed, ref uint vvalue)
        {
            // Every address, length and bit position reads as 0, and the signed flag has no effect
            // because no value is converted.
            vvalue = 0;

            return 0;
        }

        public ushort Set_Variable(int vaddr, byte vlength, byte vbitposition, bool signed, uint vvalue)
        {
            throw new NotImplementedException();
        }

        public ushort Get_VariableEx(int vaddr, byte vlength, byte vbitposition, byte vdimension, bool signed, out uint vvalue)
        {
            throw new NotImplementedException();
        }

        public ushort Set_VariableEx(int vaddr, byte vlength, byte vbitposition, byte vdimension, bool signed, uint vvalue)
        {
            throw new NotImplementedException();
        }

        public ushort Flush_Variables()
        {
            throw new NotImplementedException();
        }

        public ushort Set_SampleTime(int sampleTime)
        {

            // The timer is created only once, so repeated calls change the period of the same
            // timer instead of leaving earlier timers running with their own Elapsed handlers.
            if (this.timer == null)
            {
                this.timer = new Timer();
                this.timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
            }

            // Interval is in milliseconds: sampleTime 500 gives two ticks a second once started. A
            // value of 0 or below makes the Timer setter throw ArgumentException, which reaches
            // the caller. If the timer is already running, the count restarts from the new
            // interval.
            this.timer.Interval = sampleTime;
            return 0;
        }

        void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Runs on a thread-pool thread rather than the caller's, because the timer has no
            // SynchronizingObject, so the delegate must cope with running off the UI thread.
            // Sampled_Variable_Callback has to be called before the timer starts, since invoking a
            // null delegate throws.
            this.sampledVariableCallback();
        }

        public ushort Set_Sampled_Variable(int vaddr, byte vlength, byte vbitposition, bool enable)
        {
            // Accepts any variable and enable flag without recording them, so ticks carry no data
            // about which variables were chosen.
            return 0;
        }

        public void Sampled_Variable_Callback(delegateMethod method)
        {
            // Only stores the delegate; ticks begin only after Set_SampleTime and
            // Sampled_Variable_Control(1).
            this.sampledVariableCallback = method;
        }

        public ushort Sampled_Variable_Control(byte status)
        {
            // Status 1 starts the timer, 2 stops it, and 3 starts it and at once stops it, so it
            // ends stopped; any other value does nothing. Each of the three cases needs
            // Set_SampleTime to have run first, or the null timer throws NullReferenceException.
            // The return is 0 for every status.
            switch (status)
            {
                case 1:
                    this.timer.Start();
                    break;
                case 2:
                    this.timer.Stop();
                    break;
                case 3:
                    this.timer.Start();
                    this.timer.Stop();
                    break;
            }
            return 0;
        }

        public ushort Get_Sampled_Variable(int vaddr, byte vlength, byte vbitposition, out uint vvalue)
        {
            // Always 0 whatever variable is asked for, consistent with Set_Sampled_Variable, which
            // records nothing to read back.
            vvalue = 0;
            return 0;
        }

        public ushort Get_Sampled_VariableEx(int vaddr, byte vlength, byte vbitposition, byte vdimension, bool signed, out uint vvalue)
        {
            throw new NotImplementedException();
        }

        public ushort Get_Visibility(int vaddr, byte vlength, byte vbitposition, out ushort vvisibility)
        {
            throw new NotImplementedException();
        }

        public ushort Set_Visibility(int vaddr, byte vlength, byte vbitposition, ushort vvisibility)
        {
            throw new NotImplementedException();
        }

        public ushort Get_Attribute(int vaddr, byte vlength, byte vbitposition, out ushort vattribute)
        {
            throw new NotImplementedException();
        }

        public ushort Set_Attribute(int vaddr, byte vlength, byte vbitposition, ushort vattribute)
        {
            throw new NotImplementedException();
        }

        public ushort Get_Uploadability(int vaddr, byte vlength, byte vbitposition, out ushort vuploadability)
        {
            throw new NotImplementedException();
        }

        public ushort Set_Uploadability(int vaddr, byte vlength, byte vbitposition, ushort vuploadability)
        {
            throw new NotImplementedException();
        }

        public void InitDLL()
        {
            throw new NotImplementedException();
        }

        public ushort Set_Checksum_Position(int start_params_addr, int params_length, int checksum_addr, byte checksum_length)
        {
            throw new NotImplementedException();
        }

        public ushort ReadAndVerifyChecksum()
        {
            throw new NotImplementedException();
        }

        public ushort Reset_Checksum_Position()
        {
            throw new NotImplementedException();
        }

        public ushort Set_FunctionType(int vaddr, byte vlength, byte vbitposition, byte accessLevel)
        {
            throw new NotImplementedException();
        }

        public ushort Get_Num_ConfigSet(out byte maxNum)
        {
            throw new NotImplementedException();
        }

        public ushort Set_Current_ConfigSet(byte index)
        {
            throw new NotImplementedException();
        }

        public void Set_ParametersSetSize(int len)
        {
            throw new NotImplementedException();
        }

        public ushort SetFilename(string filePath)
        {
            throw new NotImplementedException();
        }

        public ushort OpenFile(string filePath)
        {
            throw new NotImplementedException();
        }

        public ushort SaveFile(string filePath)
        {
            throw new NotImplementedException();
        }

        public ushort SetSourceType(ushort source_type)
        {
            throw new NotImplementedException();
        }

        public ushort Set_ConfigSet_Name(byte index, string configSetName)
        {
            throw new NotImplementedException();
        }

        public ushort Get_ConfigSet_Name(byte index, ref string configSetName)
        {
            throw new NotImplementedException();
        }

        public ushort Set_OperationMode(ushort watchdogPosition)
        {
            throw new NotImplementedException();
        }

        public ushort Add_DeviceInfo(ushort info_type, uint value)
        {
            throw new NotImplementedException();
        }

        public ushort Get_FW_info(StringBuilder fileName, out Fw_info_struct fwInfo)
        {
            throw new NotImplementedException();
        }

        public ushort Set_base_timeout(uint timeout)
        {
            throw new NotImplementedException();
        }

        public ushort Set_num_cycles(ushort num)
        {
            throw new NotImplementedException();
        }

        public ushort Collect_Version(ushort firstFile, out ushort endOfList, out target_info_struct targetInfo, byte reset)
        {
            throw new NotImplementedException();
        }

        public ushort Set_FW_filename(string filePath)
        {
            throw new NotImplementedException();
        }

        public ushort Get_paramerror(uint lanaddr, out byte code_err_param)
        {
            throw new NotImplementedException();
        }

        public ushort Add_Device(uint lanaddr)
        {
            throw new NotImplementedException();
        }

        public ushort Upload_FW(string filePath)
        {
            throw new NotImplementedException();
        }

        public ushort Set_Virtualization(int vaddr, byte vlength, byte vbitposition, bool enable)
        {
            // Returns 0 with no state change, so virtualizing a variable has no effect on what
            // Get_Variable reads, which is always 0.
            return 0;
        }

        public ushort Virtualized_Variable_Control(byte status)
        {
            // Returns 0 for any status; nothing is started or stopped.
            return 0;
        }

        public ushort Set_Variable_Stimulus(int vaddr, byte vlength, byte vbitposition, string fileName)
        {
            throw new NotImplementedException();
        }

        public ushort StopService()
        {
            throw new NotImplementedException();
        }

        public ushort AddFile(byte cleanList, string filePath, ushort fileType)
        {
            throw new NotImplementedException();
        }

        public ushort Upload()
        {
            throw new NotImplementedException();
        }

        public ushort Download(string FilePath, ushort FileType)
        {
            throw new NotImplementedException();
        }

        public ushort IsAvailable(ushort code, ref ushort available)
        {
            // Only code 1 writes available, setting it to 0; for every other code the ref argument
            // keeps the caller's value. The return is 1 for every code. For example, code 1 gives
            // available 0 and return 1, while code 2 leaves available as passed and also returns
            // 1.
            switch (code)
            {
                case 1:
                    available = 0;
                    break;
            }

            return 1;
        }

        public ushort GetInfo(ref pCO_info_struct pco_info)
        {
            // The ref struct is left as the caller passed it; only the return code 0 is given.
            return 0;
        }

        public ushort FatAutopZip(byte enable)
        {
            throw new NotImplementedException();
        }

        public ushort Erase_Logs()
        {
            throw new NotImplementedException();
        }

        public ushort PCOSStop(ushort force)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The delegate is neither stored nor called, so no offline notification ever reaches the
        /// caller.
        /// </summary>
        public void Offline_Callback(IDriver.offline_delegateMethod method)
        {

        }

        public ushort Memory_Occupied(ref byte percent, ref byte NMbStor)
        {
            throw new NotImplementedException();
        }

        public ushort Verify_File(string FilePath, ushort FileType)
        {
            throw new NotImplementedException();
        }

        public ushort GetAddress(ref int address)
        {
            // Address is always 0, whatever Connect_Device was given.
            address = 0;
            return 0;
        }

        public ushort Ping(string comPort, int address)
        {
            throw new NotImplementedException();
        }

        public ushort DontRestore()
        {
            throw new NotImplementedException();
        }

        public ushort ChangeAddress(int address)
        {
            throw new NotImplementedException();
        }

        public ushort DebugEvent_Callback(delegateMethod method)
        {
            this.DebugEventCallback = method;
            return 0;
        }

        public ushort Set_Event_Variable(int vaddr, byte vlength, byte vbitposition, byte vtype, byte vdimension, byte vsign, bool enable)
        {
            throw new NotImplementedException();
        }

        public ushort Event_Variable_Control(byte Status)
        {
            throw new NotImplementedException();
        }

        public ushort Set_DebugEvent_VarConst(int vaddr, byte vlength, byte vbitposition, byte vtype, byte vdimension, byte vsign, uint const1, uint const2, byte comparisontype)
        {
            throw new NotImplementedException();
        }

        public ushort Set_DebugEvent_VarVar(int v1addr, byte v1bitposition, int v2addr, byte v2bitposition, byte vlength, byte vtype, byte vdimension, byte vsign, byte comparisontype)
        {
            throw new NotImplementedException();
        }

        public ushort Set_DebugEvent_VarChanged(int vaddr, byte vlength, byte vbitposition, byte vtype, byte vdimension, byte vsign)
        {
            throw new NotImplementedException();
        }

        public ushort Set_DebugEvent_Atom(byte count, byte atomptr)
        {
            throw new NotImplementedException();
        }

        public ushort Get_EventVariable(int vaddr, byte vlength, byte vbitposition, out uint vvalue)
        {
            throw new NotImplementedException();
        }

        public ushort Nand_Upload(string filePath, byte[] fileName, ushort fileType)
        {
            throw new NotImplementedException();
        }

        public ushort Nand_GetFileCount(ref ushort numFiles)
        {
            // Reports an empty file list: numFiles is set to 0 and 0 is returned.
            numFiles = 0;
            return 0;
        }

        public ushort Nand_GetFileName(ushort firstFile, ref ushort endOfList, ref byte[] FileName)
        {
            throw new NotImplementedException();
        }

        public ushort Nand_EraseFile(byte[] fileName)
        {
            throw new NotImplementedException();
        }

        public ushort Nand_Download(byte[] fileName, string dirPath)
        {
            throw new NotImplementedException();
        }

        public ushort Nand_Erase(ushort blocks_type)
        {
            throw new NotImplementedException();
        }

        public ushort Get_Alarm_Status(int vaddr, byte vlength, byte vbitposition, out uint vvalue)
        {
            throw new NotImplementedException();
        }

        public ushort Set_Alarm_Status(int vaddr, byte vlength, byte vbitposition, uint vvalue)
        {
            throw new NotImplementedException();
        }

        public ushort Get_EasyIndex(ushort start, out ushort easy_index)
        {
            throw new NotImplementedException();
        }

        public ushort Set_EasyIndex(ushort start, ushort easy_index)
        {
            throw new NotImplementedException();
        }

        public ushort Erase_EasyIndexTable()
        {
            throw new NotImplementedException();
        }

        public void Set_EasyParamsSetSize(int nrBytes)
        {
            throw new NotImplementedException();
        }

        public ushort GetListModem(ushort inizio_lista, ref ushort fine_lista, ref byte[] NameModem)
        {
            throw new NotImplementedException();
        }

        public ushort RemotoInit(ushort Remoto_passwd, ushort Pco_adr, byte[] NameModem, byte[] DialNumber)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
