// The controller driver interface, written from its callers in LogicPCO, CommissioningCommon and CommissioningPCO and from driver_pco_middlelevel's
// Driver and DriverDemo. Return codes: 0 done, 1 and 2 a service still running (poll
// Get_ServiceStatus), 3 failed (the result code of Get_ServiceStatus tells why).
using System;
using System.Runtime.InteropServices;

namespace IDriver
{
    /// <summary>
    /// Parameterless callback type taken by Sampled_Variable_Callback and DebugEvent_Callback.
    /// </summary>
    public delegate void delegateMethod();
    public delegate void param_delegateMethod(ushort param);
    /// <summary>
    /// Callback type taken by Offline_Callback; it has the same shape as delegateMethod but is a
    /// distinct delegate type, so an instance of one cannot be passed where the other is expected
    /// without wrapping it.
    /// </summary>
    public delegate void offline_delegateMethod();

    /// <summary>
    /// Its only member has the value 0, the code the driver methods return on success.
    /// </summary>
    public enum E_ERROR_TYPES : ushort { ERR_OK = 0 }

    /// <summary>
    /// The enum is backed by byte, and the unnumbered members count on from 0, so VAR_LT_BOOL is 1,
    /// VAR_LT_SHORT 2 and VAR_LT_LONG 3.
    /// </summary>
    public enum E_VARIABLE_LOWTYPES : byte { VAR_LT_UNDEF = 0, VAR_LT_BOOL, VAR_LT_SHORT, VAR_LT_LONG }

    public static class DriverConstants
    {
        /// <summary>
        /// It has the same value as the failure return code, and DLL_RET_VALUES has no member for
        /// 3, so this constant is the only name for that value here.
        /// </summary>
        public const ushort iDriverAPI_Err_NotConnected = 3;
    }

    /// <summary>Controller identification filled by GetInfo.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct pCO_info_struct
    {
        /// <summary>
        /// Each array is marshaled as 16 inline bytes, and Pack = 1 inserts no padding, so the
        /// unmanaged layout is 4 × 16 + 2 + 5 × 4 = 86 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] BiosVers;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] BiosDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] BootVers;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] BootDate;
        /// <summary>
        /// Starts at offset 64, right after the four 16-byte arrays.
        /// </summary>
        public ushort pCO_TYPE;
        /// <summary>
        /// Because of Pack = 1 these start unaligned at offset 66 and follow every 4 bytes: 66, 70,
        /// 74, 78 and 82. Adding or reordering fields shifts these offsets.
        /// </summary>
        public uint HW_Pico_MODELLO, HW_Pico_RAM, HW_Pico_Flash_ON_BOARD, HW_Pico_Flash_EXTERNAL, HW_Pico_Boot_From;
    }

    /// <summary>Firmware file info (Get_FW_info); no caller reads a field.</summary>
    public struct Fw_info_struct { }

    /// <summary>Target version info (Collect_Version); no caller reads a field.</summary>
    public struct target_info_struct { }

    public interface IDriver
    {
        ushort Get_Driver_Version(ref string version);
        bool Is_Function_Available(ushort serviceId, ushort protId);
        /// <summary>
        /// All three values come back through ref parameters; the return value is this call's own
        /// code, separate from result_code.
        /// </summary>
        ushort Get_ServiceStatus(ref ushort result_code, ref ushort progress, ref ushort serviceID);
        ushort Connect_Device(string comPort, string password, ushort size, ushort count, uint lanaddr, uint iniBaud, byte longSpace);
        ushort Disconnect_Device(uint lanaddr, bool force);
        ushort Step_Application();
        ushort Restart_Application();
        /// <summary>
        /// A variable is located by address, length and bit position, and its value travels as a
        /// raw uint in both Get_Variable and Set_Variable, whatever its length.
        /// </summary>
        ushort Get_Variable(int vaddr, byte vlength, byte vbitposition, bool signed, ref uint vvalue);
        ushort Set_Variable(int vaddr, byte vlength, byte vbitposition, bool signed, uint vvalue);
        ushort Set_SampleTime(int sampleTime);
        ushort Set_Sampled_Variable(int vaddr, byte vlength, byte vbitposition, bool enable);
        /// <summary>
        /// Returns nothing, unlike DebugEvent_Callback, which returns a ushort code.
        /// </summary>
        void Sampled_Variable_Callback(delegateMethod method);
        ushort Sampled_Variable_Control(byte status);
        ushort Get_Sampled_Variable(int vaddr, byte vlength, byte vbitposition, out uint vvalue);
        ushort Set_Virtualization(int vaddr, byte vlength, byte vbitposition, bool enable);
        ushort Virtualized_Variable_Control(byte status);
        ushort Set_Variable_Stimulus(int vaddr, byte vlength, byte vbitposition, string fileName);
        ushort StopService();
        ushort AddFile(byte cleanList, string filePath, ushort fileType);
        ushort Upload();
        /// <summary>
        /// FileType is a ushort, the underlying type of DLL_TYPE_OF_DOWNLOAD, so an enum member can
        /// be passed with a cast: (ushort)DLL_TYPE_OF_DOWNLOAD.APPLICATION is 2.
        /// </summary>
        ushort Download(string FilePath, ushort FileType);
        ushort IsAvailable(ushort code, ref ushort available);
        ushort GetInfo(ref pCO_info_struct pco_info);
        ushort Erase_Logs();
        void Offline_Callback(offline_delegateMethod method);
        ushort Verify_File(string FilePath, ushort FileType);
        ushort GetAddress(ref int address);
        ushort DebugEvent_Callback(delegateMethod method);
        ushort Set_Event_Variable(int vaddr, byte vlength, byte vbitposition, byte vtype, byte vdimension, byte vsign, bool enable);
        ushort Event_Variable_Control(byte Status);
        ushort Set_DebugEvent_VarConst(int vaddr, byte vlength, byte vbitposition, byte vtype, byte vdimension, byte vsign, uint const1, uint const2, byte comparisontype);
        ushort Set_DebugEvent_VarVar(int v1addr, byte v1bitposition, int v2addr, byte v2bitposition, byte vlength, byte vtype, byte vdimension, byte vsign, byte comparisontype);
        ushort Set_DebugEvent_VarChanged(int vaddr, byte vlength, byte vbitposition, byte vtype, byte vdimension, byte vsign);
        ushort Get_EventVariable(int vaddr, byte vlength, byte vbitposition, out uint vvalue);
        ushort Nand_Upload(string filePath, byte[] fileName, ushort fileType);
        ushort Nand_GetFileCount(ref ushort numFiles);
        ushort Nand_GetFileName(ushort firstFile, ref ushort endOfList, ref byte[] FileName);
        ushort Nand_EraseFile(byte[] fileName);
        ushort Nand_Download(byte[] fileName, string dirPath);
        ushort Nand_Erase(ushort blocks_type);
        ushort Get_Alarm_Status(int vaddr, byte vlength, byte vbitposition, out uint vvalue);
        ushort Set_Alarm_Status(int vaddr, byte vlength, byte vbitposition, uint vvalue);
        ushort GetListModem(ushort inizio_lista, ref ushort fine_lista, ref byte[] NameModem);
        ushort RemotoInit(ushort Remoto_passwd, ushort Pco_adr, byte[] NameModem, byte[] DialNumber);

        /// <summary>
        /// The members count from BOOT = 0 to LOGS = 5.
        /// </summary>
        enum DLL_TYPE_OF_DOWNLOAD : ushort { BOOT = 0, BIOS, APPLICATION, DATAMEMORY, MEMORYMAP_FLASH_NOR, LOGS }

        /// <summary>Start codes of a service and the result codes that Get_ServiceStatus reports.</summary>
        enum DLL_RET_VALUES : ushort
        {
            EXECUTED_SUCCESSFULLY = 0, NOTCOMMUNICATING = 1, COMMUNICATING = 2,
            /// <summary>
            /// The value 3 has no member. From OFFLINE = 4 the members count on by one, so
            /// NOPCOFOUND is 5 and WRONGPCOPASSWORD is 7. Inserting or reordering a name shifts
            /// every later value.
            /// </summary>
            OFFLINE = 4, NOPCOFOUND, DRIVERNOTINITIALIZED, WRONGPCOPASSWORD, WRONGPCOMAINTENANCEPASSWORD, NOPCOMODE,
            PCOPLUGINERROR, UNKNOWNMESSAGE, PCOBIOSNOTINSTALLED, PCOAPPLICATIONNOTINSTALLED, MEMORYFULLFORAPPLICATION,
            PCONOPVTINSTALLED, PCONOLCTINSTALLED, READERROREEPROM, PCONOMEMORYAVAILABLE, LOGGERCOLLECTIONERROR,
            /// <summary>
            /// The last member, FILECREATIONERROR, is 24.
            /// </summary>
            PVTREADERROR, LCTREADERROR, PATHTOOLARGE, FILETOOLARGE, FILECREATIONERROR
        }
    }
}
