/*
 * Exposes a native PCO driver library through the IDriver.IDriver interface: each wrapper converts
 * its managed arguments, calls one P/Invoke entry point and returns the native ushort status to
 * the caller. Strings cross as BSTRs or NUL-terminated char arrays, structures go through
 * temporary unmanaged blocks, and fixed 256-byte buffers are copied back into fresh managed
 * arrays. After most calls the status goes to Check with the function name and the stringified
 * arguments. When that status is 3, Check asks the native library for the current service status
 * and raises OnCheckFail with a formatted message. The last status is kept in a static field that
 * every instance shares.
 */
using System;
using System.Collections;
using System.Text;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IDriver;

namespace driver_pco_middlelevel
{
    public class Driver:IDriver.IDriver
    {
        /// <summary>
        /// Library name bound by most imports below. The loopback, device-selection and log-file
        /// imports bind to the lower-level library instead, so both libraries must be resolvable
        /// when those members are first called.
        /// </summary>
        public const string DLLNAME = "PcoLoad";

        /// <summary>
        /// Signature of the OnCheckFail handlers; the string they receive is the message Check
        /// formats after a status of 3.
        /// </summary>
        public delegate void OnCheckFailDelegate(string msg);
        /// <summary>
        /// Backing field for OnCheckFail. Check reads it directly and invokes it only when at least
        /// one handler is attached.
        /// </summary>
        event OnCheckFailDelegate onCheckFail;
        public event OnCheckFailDelegate OnCheckFail
        {
            // Synchronized makes add and remove lock on this instance, so concurrent subscribers
            // cannot lose a handler while the delegate list is being combined or removed.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { onCheckFail += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { onCheckFail -= value; }
        }

        /// <summary>
        /// All three values come back through out parameters, so Loopback_Get can log them only
        /// after this call has returned.
        /// </summary>
        [DllImport("driver_pco_lowlevel")]
        private static extern ushort Raw_Loopback_Get(
           out UInt32 vvalue,
           out byte vlength,
           out byte vbitposition
           );
        [DllImport("driver_pco_lowlevel")]
        private static extern ushort Raw_Loopback_Set(uint vvalue, byte vlength, byte vbitposition);

        [DllImport(DLLNAME)]
        private static extern ushort Raw_Get_Driver_Version(ref ushort version);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Get_Converter_Version(ref ushort version);
        [DllImport(DLLNAME)]
        private static extern bool Raw_Is_Service_Available(ushort serviceId, ushort protId);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Is_Function_Available(ushort serviceId, ushort protId, out ushort available);
        [DllImport(DLLNAME)]
        private static extern bool Raw_Is_Communication_Protocol_Available(ushort protId);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Get_ServiceStatus(ref ushort result_code, ref ushort progress, ref ushort serviceID);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Set_Communication_Protocol(ushort protId);
        /// <summary>
        /// Port and password are taken as raw pointers so that Connect_Device controls the
        /// allocation: a BSTR for the port and a block of size bytes for the password.
        /// </summary>
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Connect_Device(IntPtr comPort, IntPtr password, ushort size, ushort count, uint lanaddr, uint iniBaud, byte longSpace);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Disconnect_Device(uint lanaddr, bool force);
        [DllImport("driver_pco_lowlevel")]
        private static extern ushort Raw_Select_Device(uint lanaddr);
        /// <summary>
        /// Declared public, unlike the other imports, so it can also be called directly instead of
        /// through Msg_Callback.
        /// </summary>
        [DllImport(DLLNAME)]
        public static extern void Raw_Msg_Callback(param_delegateMethod param_method);
        /// <summary>
        /// Takes a char array that Set_LogFileName terminates with NUL before the call.
        /// </summary>
        [DllImport("driver_pco_lowlevel")]
        private static extern void Raw_Set_LogFilename(char[] filename);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Get_Firmware_Version(ref ushort version);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Get_Firmware_Manifest(ref ushort manifest);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Stop_Application();
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Step_Application();
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Restart_Application();
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Get_Variable(Int32 vaddr, byte vlength, byte vbitposition, byte vdimension, out uint vvalue);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Set_Variable(Int32 vaddr, byte vlength, byte vbitposition, byte vdimension, uint vvalue);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Flush_Variables();
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Set_SampleTime(int sampleTime);
        /// <summary>
        /// MarshalAs Bool sends the flag as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Set_Sampled_Variable(Int32 vaddr, byte vlength, byte vbitposition, byte vdimension, [MarshalAs(UnmanagedType.Bool)] bool enabled);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Sampled_Variable_Callback(delegateMethod method);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Sampled_Variable_Control(byte status);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Get_SampledVariable(Int32 vaddr, byte vlength, byte vbitposition, byte vdimension, out uint vvalue);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Set_Virtualization(Int32 vaddr, byte vlength, byte vbitposition, byte vdimension, bool enable);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Virtualized_Variable_Control(byte Status);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Set_Variable_Stimulus(Int32 vaddr, byte vlength, byte vbitposition, byte vdimension, IntPtr fileName);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Upload_FW(IntPtr filePath);

        [DllImport(DLLNAME)]
        private static extern ushort Raw_Stop_Service();
        [DllImport(DLLNAME)]
        private static extern ushort Raw_AddFile(byte cleanList, IntPtr filePath, ushort fileType);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Upload();
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Download(IntPtr filePath, ushort fileType);

        /// <summary>
        /// Pco Management
        /// </summary>
        /// 
        [DllImport(DLLNAME)]
        private static extern ushort PCOS_IsAvailable(ushort code, ref ushort available);
        /// <summary>
        /// Receives a pointer to a caller-allocated block; GetInfo sizes that block from
        /// pCO_info_struct and reads it back after the call.
        /// </summary>
        [DllImport(DLLNAME)]
        private static extern ushort PCOS_GetInfo(IntPtr pco_info);
        [DllImport(DLLNAME)]
        private static extern ushort PCOS_FatAutoZip(byte Enable);
        [DllImport(DLLNAME)]
        private static extern ushort PCOS_Erase_Logs();
        [DllImport(DLLNAME)]
        private static extern ushort PCOS_Stop(ushort force);
        [DllImport(DLLNAME)]
        private static extern void Raw_Offline_Callback(offline_delegateMethod method);
        [DllImport(DLLNAME)]
        private static extern ushort PCOS_Memory_Occupied(ref byte percent, ref byte NMbStor);
        [DllImport(DLLNAME)]
        private static extern ushort PCOS_Verify_File(IntPtr FilePath, ushort FileType);
        [DllImport(DLLNAME)]
        private static extern ushort PCOS_GetAddress(ref byte addr);
        [DllImport(DLLNAME)]
        private static extern ushort PCOS_Ping(IntPtr serial_port, ushort addr);
        [DllImport(DLLNAME)]
        private static extern ushort PCO_DontRestore();
        [DllImport(DLLNAME)]
        private static extern ushort PCO_ChangeAddress(ushort addr);

        /// <summary>
        /// Debug And Events
        /// </summary>
        /// 
        [DllImport(DLLNAME)]
        private static extern ushort Raw_DebugEvent_Callback(delegateMethod method);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Set_Event_Variable(Int32 vaddr, byte vlength, byte vbitposition, byte type, byte dimension, byte sign, [MarshalAs(UnmanagedType.Bool)] bool enable);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Event_Variable_Control(byte Status);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Set_DebugEvent_VarConst(Int32 vaddr, byte vlength, byte vbitposition, byte type, byte dimension, byte sign, UInt32 const1, UInt32 const2, byte comparisontype);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Set_DebugEvent_VarVar(Int32 v1addr, byte v1bitposition, Int32 v2addr, byte v2bitposition, byte vlength, byte vtype, byte vdimension, byte vsign, byte comparisontype);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Set_DebugEvent_VarChanged(Int32 vaddr, byte vlength, byte vbitposition, byte vtype, byte vdimension, byte vsign);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Set_DebugEvent_Atom(byte count, byte atomptr);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Get_EventVariable(Int32 vaddr, byte vlength, byte vbitposition, byte vdimension, out UInt32 vvalue);

        /// <summary>
        /// NANDFLASH
        /// </summary>
        /// 
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Nand_Upload(IntPtr filePath, byte[] fileName, ushort fileType);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Nand_GetFileCount(ref ushort numFiles);
        /// <summary>
        /// Writes the file name into a caller-supplied buffer; Nand_GetFileName provides 256 bytes.
        /// </summary>
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Nand_GetFileName(ushort firstElement, ref ushort endOfList, IntPtr fileName);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Nand_EraseFile(byte[] fileName);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Nand_Download(byte[] fileName, IntPtr dirPath);
        [DllImport(DLLNAME)]
        private static extern ushort PCOS_Nand_Erase(ushort blocks_type);

        /// <summary>
        /// Alarm Status
        /// </summary>
        /// 
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Get_Alarm_Status(Int32 vaddr, byte vlength, byte vbitposition, out uint vvalue);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_Set_Alarm_Status(Int32 vaddr, byte vlength, byte vbitposition, uint vvalue);

        /// <summary>
        /// Modem
        /// </summary>
        /// 
        [DllImport(DLLNAME, CharSet = CharSet.Ansi)]
        private static extern ushort PCOS_Get_ListModem(ushort inizio_lista, ref ushort fine_lista, IntPtr NameModem);
        [DllImport(DLLNAME)]
        private static extern ushort Raw_USB_LogConvert(IntPtr filePath);
        /// <summary>
        /// The modem name and dial number byte arrays are passed to the native call as they are,
        /// with no conversion.
        /// </summary>
        [DllImport(DLLNAME)]
        private static extern ushort PCOS_Remoto_Init(ushort Remoto_passwd, ushort Pco_adr, byte[] NameModem, byte[] DialNumber);

        static Hashtable htable = new Hashtable();
        /// <summary>
        /// Status of the most recent native call made by any wrapper that stores it. Because it is
        /// static, every Driver instance overwrites the same value. Each of those wrappers returns
        /// it right after assigning it and calling Check.
        /// </summary>
        static ushort retval;
        /// <summary>
        /// Protocol last accepted by Set_Communication_Protocol. It stays 0 until a call to that
        /// method returns 0.
        /// </summary>
        static ushort protocolID = 0;

        /// <summary>
        /// Check runs after the native call, so the arguments it logs are the values the low-level
        /// library wrote into the out parameters.
        /// </summary>
        public ushort Loopback_Get(out uint vvalue, out byte vlength, out byte vbitposition)
        {
            retval = Raw_Loopback_Get(out vvalue,out vlength,out vbitposition);

            Check("Loopback_Get", retval, new string[]{vvalue.ToString(),vlength.ToString(),vbitposition.ToString()});

            return retval;
        }
        /// <summary>
        /// Forwards value, length and bit position unchanged; Check logs the same three values.
        /// </summary>
        public ushort Loopback_Set(uint vvalue, byte vlength, byte vbitposition)
        {
            retval= Raw_Loopback_Set(vvalue,vlength,vbitposition);

            Check("Loopback_Set", retval, new string[]{vvalue.ToString(),vlength.ToString(),vbitposition.ToString()});
           
            return retval;
        }

        /// <summary>
        /// Formats the native number as decimal with a dot before its last digit: 123 becomes
        /// "12.3" and 45 becomes "4.5". A single digit such as 7 becomes ".7" because the part
        /// before the dot is empty. The string is built even when the call fails, from whatever
        /// versionNumber holds at that point; the untouched initial 0 gives ".0".
        /// </summary>
        public ushort Get_Driver_Version(ref string version)
        {
            ushort versionNumber = 0;

            retval = Raw_Get_Driver_Version(ref versionNumber);
            Check("Get_Driver_Version", retval, new string[] { versionNumber.ToString() });

            string ver = Convert.ToString(versionNumber);
            version = ver.Substring(0, ver.Length-1)+"."+Convert.ToString(versionNumber).Substring(ver.Length-1,1);

            return retval;
        }
      
        /// <summary>
        /// Uses the same last-digit split as Get_Driver_Version, applied to the converter version
        /// number.
        /// </summary>
        public ushort Get_Converter_Version(ref string version)
        {
            ushort versionNumber = 0;

            retval = Raw_Get_Converter_Version(ref versionNumber);
            Check("Get_Converter_Version", retval, new string[] { versionNumber.ToString() });

            string ver = Convert.ToString(versionNumber);
            version = ver.Substring(0, ver.Length - 1) + "." + Convert.ToString(versionNumber).Substring(ver.Length - 1, 1);

            return retval;
        }

        /// <summary>
        /// Returns the native answer directly. It does not store a status or call Check, so a
        /// negative answer never raises OnCheckFail.
        /// </summary>
        public bool Is_Service_Available(ushort serviceId, ushort protId)
        {
            return Raw_Is_Service_Available(serviceId, protId);
        }

        /// <summary>
        /// Check if function is available and if service is present
        /// </summary>
        /// <param name="serviceId"></param>
        /// <param name="protId"></param>
        /// <returns></returns>
        public bool Is_Function_Available(ushort serviceId, ushort protId)
        {
            // Assigned through the native out parameter before it is read in the return
            // expression.
            ushort available;
            ushort progress = 0;
            ushort serv_id = 0;
            ushort result_code = 0;

            retval=Raw_Is_Function_Available(serviceId, protId, out available);
            // The service-status call's return code replaces the availability call's. The result
            // is true only when that status read returns 0 and the native side set available to
            // exactly 1. Nothing here goes through Check.
            retval = Raw_Get_ServiceStatus(ref result_code, ref progress, ref serv_id);
            
            return (retval==0&&available==1);
        }

        /// <summary>
        /// Passes the protocol ID straight through and returns the native answer without logging.
        /// </summary>
        public bool Is_Communication_Protocol_Available(ushort protId)
        {
            return Raw_Is_Communication_Protocol_Available(protId);
        }

        /// <summary>
        /// This is the same query that Check makes on a status of 3, exposed here without logging.
        /// All three values are passed to the native side by reference.
        /// </summary>
        public ushort Get_ServiceStatus(ref ushort result_code, ref ushort progress, ref ushort serviceID)
        {
            retval = Raw_Get_ServiceStatus(ref result_code, ref progress, ref serviceID);

            return retval;
        }

        /// <summary>
        /// Activates a communication protocol on the native side. Check logs the requested ID
        /// whether or not the call succeeds.
        /// </summary>
        public ushort Set_Communication_Protocol(ushort protId)
        {
            retval = Raw_Set_Communication_Protocol(protId);
            Check("Set_Communication_Protocol", retval, new string[] { protId.ToString() });
            
            // Recording the ID only on 0 keeps protocolID at the last protocol the native side
            // accepted; a failed call leaves the previous value.
            if(retval==0)
                protocolID = protId;
            
            return retval;
        }
        /// <summary>
        /// Converts the port to a BSTR and the password to an unmanaged block of size bytes. Both
        /// go to the native connect call together with the remaining numeric arguments, and both
        /// are freed before returning.
        /// </summary>
        public ushort Connect_Device(string comPort, string password, ushort size, ushort count, uint lanaddr, uint iniBaud, byte longSpace)
        {
            IntPtr pcom=System.Runtime.InteropServices.Marshal.StringToBSTR(comPort);
            IntPtr pwd = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
            // Only a 2-byte password is written, parsed as a decimal 16-bit integer: "1234"
            // becomes 1234. Non-numeric text, or a value outside -32768..32767, makes
            // Convert.ToInt16 throw before the native call. For any other size the block is passed
            // as allocated.
            if (size==2)
                System.Runtime.InteropServices.Marshal.WriteInt16(pwd, Convert.ToInt16(password));


            retval = Raw_Connect_Device(pcom, pwd, size, count, lanaddr, iniBaud, longSpace);
            // Check runs while both unmanaged blocks are still allocated. It logs their pointer
            // values, not the port or password text.
            Check("Connect_Device", retval, new string[] { pcom.ToString(), pwd.ToString(),size.ToString(),count.ToString(),lanaddr.ToString(),iniBaud.ToString() });
            // Both blocks are released only after Check, which may itself call the native library
            // to read the service status.
            System.Runtime.InteropServices.Marshal.FreeBSTR(pcom);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(pwd);

            return retval;
        }
        /// <summary>
        /// Forwards the LAN address and the force flag unchanged.
        /// </summary>
        public ushort Disconnect_Device(uint lanaddr, bool force)
        {
            retval = Raw_Disconnect_Device(lanaddr, force);
            Check("Disconnect_Device", retval, new string[] { lanaddr.ToString(), force.ToString() });

            return retval;
        }

        /// <summary>
        /// Binds to the lower-level library, not to DLLNAME.
        /// </summary>
        public ushort Select_Device(uint lanaddr)
        {
            retval = Raw_Select_Device(lanaddr);
            Check("Select_Device", retval, new string[] { lanaddr.ToString() });

            return retval;
        }

        /// <summary>
        /// The delegate is marshalled to a native function pointer. The caller must keep the
        /// delegate referenced for as long as the native side may call it, because the marshalled
        /// pointer does not keep it alive.
        /// </summary>
        public void Msg_Callback(param_delegateMethod param_method)
        {
            Raw_Msg_Callback(param_method);
        }

        /// <summary>
        /// Appends NUL so the array passed to the low-level library ends with a terminator:
        /// "log.txt" becomes eight characters, the last one '\0'. No status is returned or checked.
        /// </summary>
        public void Set_LogFileName(string path)
        {
            char[] filename = (path + "\0").ToCharArray();
            Raw_Set_LogFilename(filename);
        }

        /// <summary>
        /// Applies the last-digit split used by Get_Driver_Version: firmware 205 is reported as
        /// "20.5".
        /// </summary>
        public ushort Get_Firmware_Version(ref string version)
        {
            ushort versionNumber=0;

            retval = Raw_Get_Firmware_Version(ref versionNumber);
            Check("Get_Firmware_Version", retval, new string[] { versionNumber.ToString() });

            string ver=Convert.ToString(versionNumber);
            version = ver.Substring(0, ver.Length-1)+"."+Convert.ToString(versionNumber).Substring(ver.Length-1,1);

            return retval;
        }

        /// <summary>
        /// Formats the manifest number the same way as the versions: 1012 becomes "101.2", and a
        /// single-digit value gets an empty part before the dot.
        /// </summary>
        public ushort Get_Firmware_Manifest(ref string manifest)
        {
            ushort manifestNumber=0;

            retval = Raw_Get_Firmware_Manifest(ref manifestNumber);
            Check("Get_Firmware_Manifest", retval, new string[] { manifestNumber.ToString() });

            string man = Convert.ToString(manifestNumber);
            manifest = man.Substring(0, man.Length - 1) + "." + Convert.ToString(manifestNumber).Substring(man.Length - 1, 1);

            return retval;
        }

        public ushort Get_Hardware_Type(ref string type)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public ushort Get_Database_Version(ref string version)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Check receives an empty argument list, so the Pars field of its message is empty.
        /// </summary>
        public ushort Stop_Application()
        {
            retval = Raw_Stop_Application();
            Check("Stop_application", retval, new string[] { });

            return retval;
        }

        /// <summary>
        /// Same pattern as Stop_Application, with no arguments and an empty Pars field in any
        /// failure message.
        /// </summary>
        public ushort Step_Application()
        {
            retval = Raw_Step_Application();
            Check("Step_application", retval, new string[] { });

            return retval;
        }

        /// <summary>
        /// Same pattern as Stop_Application; only the native entry point and the logged name
        /// differ.
        /// </summary>
        public ushort Restart_Application()
        {
            retval = Raw_Restart_Application();
            Check("Restart_application", retval, new string[] { });

            return retval;
        }

        /// <summary>
        /// vlength is sent both as the length and as the dimension argument. The native out value
        /// is copied into vvalue even when the call fails.
        /// </summary>
        public ushort Get_Variable(int vaddr, byte vlength, byte vbitposition, bool signed, ref uint vvalue)
        {
            uint val;
            retval = Raw_Get_Variable(vaddr, vlength, vbitposition, vlength, out val);
            Check("Get_Variable", retval, new string[] { vaddr.ToString(), vlength.ToString(), vbitposition.ToString(), val.ToString() });

            vvalue =val;

            return retval;
        }

        /// <summary>
        /// For signed values, the low bits kept depend on vlength. With length 8, 0xFFFFFF85
        /// becomes 0x85; with 16, 0xFFFF8001 becomes 0x8001; any other length passes the value
        /// unchanged. Unsigned values always pass unchanged. The dimension argument again receives
        /// vlength.
        /// </summary>
        public ushort Set_Variable(int vaddr, byte vlength, byte vbitposition, bool signed, uint vvalue)
        {
            uint val = 0;
            if (signed)
            {
                switch (vlength)
                {
                    case 8:
								val	=	 (byte)(vvalue);
								break;
						case 16:
								val	=	(ushort)(vvalue);
								break;
						default:
								val	=	(vvalue);
								break;
                 } 
            }
            else
                val = vvalue;

            retval = Raw_Set_Variable(vaddr, vlength, vbitposition, vlength, val);
            // Check is given the name "Raw_Set_Variable" and the caller's original vvalue, not the
            // truncated value sent to the native side.
            Check("Raw_Set_Variable", retval, new string[] { vaddr.ToString(), vlength.ToString(), vbitposition.ToString(), signed.ToString(), vvalue.ToString() });

            return retval;
        }

        public ushort Get_VariableEx(int vaddr, byte vlength, byte vbitposition, byte vdimension, bool signed, out uint vvalue)
        {
            vvalue = 0;
            return 3;
        }

        public ushort Set_VariableEx(int vaddr, byte vlength, byte vbitposition, byte vdimension, bool signed, uint vvalue)
        {
            return 3;
        }

        /// <summary>
        /// Takes no arguments; its status goes through Check like the other wrappers.
        /// </summary>
        public ushort Flush_Variables()
        {
            retval = Raw_Flush_Variables();
            Check("Flush_Variables", retval, new string[] { });

            return retval;
        }

        /// <summary>
        /// Forwards the sample time unchanged as an int.
        /// </summary>
        public ushort Set_SampleTime(int sampleTime)
        {
            retval = Raw_Set_SampleTime(sampleTime);
            Check("Set_SampleTime", retval, new string[] { sampleTime.ToString() });

            return retval;
        }

        /// <summary>
        /// vlength also fills the dimension argument. The enable flag crosses as a 4-byte BOOL, as
        /// declared on the import.
        /// </summary>
        public ushort Set_Sampled_Variable(int vaddr, byte vlength, byte vbitposition,  bool enable)
        {
            retval = Raw_Set_Sampled_Variable(vaddr, vlength, vbitposition, vlength, enable);
            Check("Set_Sampled_Variable", retval, new string[] { vaddr.ToString(), vlength.ToString(), vbitposition.ToString(),enable.ToString() });

            return retval;
        }

        /// <summary>
        /// Returns nothing, so the native status is visible only through Check and the static
        /// retval. The delegate-lifetime rule described for Msg_Callback applies here too.
        /// </summary>
        public void Sampled_Variable_Callback(delegateMethod method)
        {
            retval = Raw_Sampled_Variable_Callback(method);
            Check("Sampled_Variable_Callback", retval, new string[] { });
        }

        /// <summary>
        /// Forwards the status byte unchanged; its meaning is defined by the native library.
        /// </summary>
        public ushort Sampled_Variable_Control(byte status)
        {
            retval = Raw_Sampled_Variable_Control(status);
            Check("Sampled_Variable_Control", retval, new string[] { status.ToString() });

            return retval;
        }

        /// <summary>
        /// vlength is also passed as the dimension. Check runs after the call, so it logs the value
        /// the native side wrote into vvalue.
        /// </summary>
        public ushort Get_Sampled_Variable(int vaddr, byte vlength, byte vbitposition,  out uint vvalue)
        {
            retval = Raw_Get_SampledVariable(vaddr, vlength, vbitposition, vlength, out vvalue);
            Check("Get_SampledVariable", retval, new string[] { vaddr.ToString(), vlength.ToString(), vbitposition.ToString(), vvalue.ToString() });

            return retval;
        }

        public ushort Get_Sampled_VariableEx(int vaddr, byte vlength, byte vbitposition, byte vdimension, bool signed, out uint vvalue)
        {
            vvalue = 0;
            return 3;
        }

      
        public ushort Get_Visibility(int vaddr, byte vlength, byte vbitposition,  out ushort vvisibility)
        {
            vvisibility = 0;
            return 3;
        }

        public ushort Set_Visibility(int vaddr, byte vlength, byte vbitposition,  ushort vvisibility)
        {
            return 3;
        }
     
        public ushort Get_Attribute(int vaddr, byte vlength, byte vbitposition,  out ushort vattribute)
        {
            vattribute = 0;
            return 3;
        }
     
        public ushort Set_Attribute(int vaddr, byte vlength, byte vbitposition,  ushort vattribute)
        {
            return 3;
        }
      
        public ushort Get_Uploadability(int vaddr, byte vlength, byte vbitposition,  out ushort vuploadability)
        {
            vuploadability = 0;
            return 3;
        }
      
        public ushort Set_Uploadability(int vaddr, byte vlength, byte vbitposition,  ushort vuploadability)
        {
            return 3;
        }
      
        public ushort Set_FunctionType(int vaddr, byte vlength, byte vbitposition, byte accessLevel)
        {
            return 3;
        }
     
        public ushort Get_Num_ConfigSet(out byte maxNum)
        {
            maxNum =0;
            return 3;
        }
      
        public ushort Set_Current_ConfigSet(byte index)
        {
            return 3;
        }
     
        public void Set_ParametersSetSize(int len)
        {
        }
      
        public ushort Set_Checksum_Position(int start_params_addr, int params_length, int checksum_addr, byte checksum_length)
        {
            return 3;
        }
       
        public ushort ReadAndVerifyChecksum(int chk_index)
        {
            return 3;
        }
      
        public ushort Reset_Checksum_Position()
        {
            return 3;
        }
     
        public void InitDLL()
        {
        }
       
        public ushort ReadAndVerifyChecksum()
        {
            return 3;
        }
     
        public ushort SetFilename(string filePath)
        {
            return 3;
        }
     
        public ushort OpenFile(string filePath)
        {
            return 3;
        }
     
        public ushort SaveFile(string filePath)
        {
            return 3;
        }
     
        public ushort SetSourceType(ushort source_type)
        {
            return 3;
        }
      
        public ushort Set_ConfigSet_Name(byte index, string configSetName)
        {
            return 3;
        }
     
        public ushort Get_ConfigSet_Name(byte index,  ref string configSetName)
        {
            return 3;
        }
  
        public ushort Set_OperationMode(ushort watchdog_position)
        {
            return 3;
        }
      
        public ushort Add_DeviceInfo(ushort info_type, uint value)
        {
            return 3;
        }
      
        public ushort Get_FW_info(StringBuilder fileName, out Fw_info_struct fwInfo)
        {
            fwInfo = new Fw_info_struct();
            return 3;
        }
      
        public ushort Set_base_timeout(uint timeout)
        {
            return 3;
        }
       
        public ushort Set_num_cycles(ushort num)
        {
            return 3;
        }
     
        public ushort Collect_Version(ushort firstFile, out ushort endOfList, out target_info_struct targetInfo, byte reset)
        {
            targetInfo = new target_info_struct();
            endOfList = 0;
            return 3;
        }
      
        public ushort Set_FW_filename(string filePath)
        {
            return 3;
        }
     
        public ushort Get_paramerror(uint lanaddr, out byte code_err_param)
        {
            code_err_param = 0;
            return 3;
        }
       
        public ushort Add_Device(uint lanaddr)
        {
            return 3;
        }
      
        /// <summary>
        /// vlength doubles as the dimension argument, as in the other variable wrappers.
        /// </summary>
        public ushort Set_Virtualization(int vaddr, byte vlength, byte vbitposition, bool enable)
        {
            retval = Raw_Set_Virtualization(vaddr, vlength, vbitposition, vlength, enable);
            Check("Set_Virtualization", retval, new string[] { vaddr.ToString(), vlength.ToString(), vbitposition.ToString(), enable.ToString() });

            return retval;
        }
     
        /// <summary>
        /// Forwards the status byte unchanged and logs it through Check.
        /// </summary>
        public ushort Virtualized_Variable_Control(byte status)
        {
            retval = Raw_Virtualized_Variable_Control(status);
            Check("Virtualized_Variable_Control", retval, new string[] { status.ToString() });

            return retval;
        }
     
        /// <summary>
        /// The file name crosses as a BSTR that is freed after Check. Check receives the managed
        /// file name string, not the pointer.
        /// </summary>
        public ushort Set_Variable_Stimulus(int vaddr, byte vlength, byte vbitposition, string fileName)
        {
            IntPtr pfile = System.Runtime.InteropServices.Marshal.StringToBSTR(fileName);
            retval = Raw_Set_Variable_Stimulus(vaddr, vlength, vbitposition, vlength, pfile);
            Check("Set_Variable_Stimulus", retval, new string[] {vaddr.ToString(), vlength.ToString(), vbitposition.ToString(),fileName });
            System.Runtime.InteropServices.Marshal.FreeBSTR(pfile);
            return retval;
        }
     
        /// <summary>
        /// The path crosses as a BSTR, and the pointer value is what Check logs. The BSTR is freed
        /// only after Check returns.
        /// </summary>
        public ushort Upload_FW(string filePath)
        {
            IntPtr file = System.Runtime.InteropServices.Marshal.StringToBSTR(filePath);
            retval = Raw_Upload_FW(file);
            Check("Upload_FW", retval, new string[] { file.ToString() });
            System.Runtime.InteropServices.Marshal.FreeBSTR(file);

            return retval;
        }
     
        /// <summary>
        /// Takes no arguments; its status goes through Check.
        /// </summary>
        public ushort StopService()
        {
            retval = Raw_Stop_Service();
            Check("Stop_Service", retval, new string[] { });

            return retval;
        }
     
        /// <summary>
        /// cleanList and fileType go through unchanged; the path is converted to a BSTR for the
        /// native call.
        /// </summary>
        public ushort AddFile(byte cleanList, string filePath, ushort fileType)
        {
            IntPtr file = System.Runtime.InteropServices.Marshal.StringToBSTR(filePath);
            retval = Raw_AddFile(cleanList, file, fileType);
            Check("AddFile", retval, new string[] { cleanList.ToString(), file.ToString(), fileType.ToString() });

            return retval;
        }
      
        /// <summary>
        /// Native upload call with no arguments; its status goes through Check.
        /// </summary>
        public ushort Upload()
        {
            retval = Raw_Upload();
            Check("Upload", retval, new string[] { });

            return retval;
        }
   
        /// <summary>
        /// The path becomes a BSTR that stays allocated across both the native call and Check.
        /// </summary>
        public ushort Download(string FilePath, ushort FileType)
        {
            IntPtr file = System.Runtime.InteropServices.Marshal.StringToBSTR(FilePath);
            retval = Raw_Download(file, FileType);
            Check("Download", retval, new string[] { file.ToString(),FileType.ToString() });
            System.Runtime.InteropServices.Marshal.FreeBSTR(file);

            return retval;
        }
        
        /// <summary>
        /// Pco Management
        /// </summary>
        /// 
        
        public ushort IsAvailable(ushort code, ref ushort available)
        {
            // available is passed by reference, so Check logs the value it holds after the native
            // call.
            retval = PCOS_IsAvailable(code, ref available);
            Check("IsAvailable", retval, new string[] { code.ToString(), available.ToString() });

            return retval;
        }
      
        /// <summary>
        /// Works through a temporary unmanaged block. The block is sized by Marshal.SizeOf, seeded
        /// from a default pCO_info_struct and filled by PCOS_GetInfo. It is then read back with
        /// PtrToStructure and freed. pco_info is replaced with the read-back struct even when the
        /// native call fails.
        /// </summary>
        public ushort GetInfo(ref pCO_info_struct pco_info)
        {
            pco_info = new pCO_info_struct();
            IntPtr pInfo=System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(pco_info));
			System.Runtime.InteropServices.Marshal.StructureToPtr(pco_info,pInfo,true);

            retval = PCOS_GetInfo(pInfo);
            Check("GetInfo", retval, new string[] { pInfo.ToString() });

			pco_info = (pCO_info_struct)System.Runtime.InteropServices.Marshal.PtrToStructure(pInfo, typeof(pCO_info_struct));
			System.Runtime.InteropServices.Marshal.FreeHGlobal(pInfo);

            return retval;
        }
      
        /// <summary>
        /// Forwards the enable byte unchanged; Check logs it under the name "FatAutoZip".
        /// </summary>
        public ushort FatAutopZip(byte enable)
        {
            retval = PCOS_FatAutoZip(enable);
            Check("FatAutoZip", retval, new string[] { enable.ToString() });

            return retval;
        }
      
        /// <summary>
        /// Takes no arguments; its status goes through Check.
        /// </summary>
        public ushort Erase_Logs()
        {
            retval = PCOS_Erase_Logs();
            Check("Erase_Logs", retval, new string[] { });

            return retval;
        }
   
        /// <summary>
        /// force is passed to the native side as a ushort, not a bool.
        /// </summary>
        public ushort PCOSStop(ushort force)
        {
            retval = PCOS_Stop(force);
            Check("PCOSStop", retval, new string[] { force.ToString() });

            return retval;
        }
     
        /// <summary>
        /// Registers an offline callback without returning a status. The delegate must stay
        /// referenced while the native side may call it.
        /// </summary>
        public void Offline_Callback(offline_delegateMethod method)
        {
            Raw_Offline_Callback(method);
        }
     
        /// <summary>
        /// Both byte values are passed by reference, and Check logs them after the native call.
        /// </summary>
        public ushort Memory_Occupied(ref byte percent, ref byte NMbStor)
        {
            retval = PCOS_Memory_Occupied(ref percent, ref NMbStor);
            Check("Memory_Occupied", retval, new string[] { percent.ToString(), NMbStor.ToString() });

            return retval;
        }
      
        /// <summary>
        /// Same BSTR pattern as Download: allocated before the call, logged by pointer value and
        /// freed after Check.
        /// </summary>
        public ushort Verify_File(string FilePath, ushort FileType)
        {
            IntPtr vFilePath = System.Runtime.InteropServices.Marshal.StringToBSTR(FilePath);

            retval = PCOS_Verify_File(vFilePath, FileType);
            Check("Verify_File", retval, new string[] { vFilePath.ToString(), FileType.ToString()});
            System.Runtime.InteropServices.Marshal.FreeBSTR(vFilePath);

            return retval;
        }
     
        /// <summary>
        /// The native side reports the address as one byte. It is widened to int before Check, so
        /// the logged value and the returned value are the same 0..255 number.
        /// </summary>
        public ushort GetAddress(ref int address)
        {
            byte addr=0;
            retval = PCOS_GetAddress(ref addr);
            address = addr;
            Check("GetAddress", retval, new string[] { address.ToString()});

            return retval;
        }
      
        /// <summary>
        /// address is cast to ushort, so only its low 16 bits reach the native side: in an
        /// unchecked context 65537 becomes 1 and -1 becomes 65535. Check logs the original int and
        /// the port string.
        /// </summary>
        public ushort Ping(string comPort, int address)
        {
            IntPtr pCom = System.Runtime.InteropServices.Marshal.StringToBSTR(comPort);

            retval = PCOS_Ping(pCom,(ushort)address);
            Check("Ping", retval, new string[] { comPort,address.ToString()});
            System.Runtime.InteropServices.Marshal.FreeBSTR(pCom);

            return retval; 
        }

        /// <summary>
        /// Takes no arguments; its status goes through Check.
        /// </summary>
        public ushort DontRestore()
        {
            retval = PCO_DontRestore();
            Check("DontRestore", retval, new string[] { });

            return retval;
        }

        /// <summary>
        /// Uses the same ushort cast as Ping, so an address outside 0..65535 sends its low 16 bits
        /// while Check logs the original int.
        /// </summary>
        public ushort ChangeAddress(int address)
        {
            retval = PCO_ChangeAddress((ushort)address);
            Check("ChangeAddress", retval, new string[] { address.ToString() });

            return retval;
        }

        /// <summary>
        /// Debug And Events
        /// </summary>
        /// 

        public ushort DebugEvent_Callback(delegateMethod method)
        {
            // Unlike the other callback registrations, this one returns the native status. For the
            // delegate, Check logs the delegate's ToString text, which is its type name.
            retval = Raw_DebugEvent_Callback(method);
            Check("DebugEvent_Callback", retval, new string[] {method.ToString()});
            return retval;
        }
     
        /// <summary>
        /// All seven arguments are forwarded unchanged, including enable as a 4-byte BOOL, and each
        /// of them is logged.
        /// </summary>
        public ushort Set_Event_Variable(int vaddr, byte vlength, byte vbitposition, byte vtype, byte vdimension, byte vsign, bool enable)
        {
            retval = Raw_Set_Event_Variable(vaddr, vlength, vbitposition, vtype, vdimension, vsign, enable);
            Check("Set_Event_Variable", retval, new string[] { vaddr.ToString(), vlength.ToString(), vbitposition.ToString(),vtype.ToString(),vdimension.ToString(),vsign.ToString(),enable.ToString() });

            return retval;
        }

        public ushort Event_Variable_Control(byte Status)
        {
            retval = Raw_Event_Variable_Control(Status);
            Check("Event_Variable_Control", retval, new string[] { Status.ToString() });

            return retval;
        }

        /// <summary>
        /// All nine arguments go across unchanged, including both constants and the comparison
        /// type, whose codes are defined by the native library.
        /// </summary>
        public ushort Set_DebugEvent_VarConst(int vaddr, byte vlength, byte vbitposition, byte vtype, byte vdimension, byte vsign, uint const1, uint const2, byte comparisontype)
        {
            retval = Raw_Set_DebugEvent_VarConst(vaddr, vlength, vbitposition, vtype, vdimension, vsign, const1, const2, comparisontype);
            Check("Set_DebugEvent_VarConst", retval, new string[] { vaddr.ToString(), vlength.ToString(), vbitposition.ToString(), vtype.ToString(), vdimension.ToString(), vsign.ToString(),const1.ToString(),const2.ToString(),comparisontype.ToString() });

            return retval;
        }

        /// <summary>
        /// The two variables share one length, type, dimension and sign; only the address and bit
        /// position differ per variable.
        /// </summary>
        public ushort Set_DebugEvent_VarVar(int v1addr, byte v1bitposition, int v2addr, byte v2bitposition, byte vlength, byte vtype, byte vdimension, byte vsign, byte comparisontype)
        {
            retval = Raw_Set_DebugEvent_VarVar(v1addr, v1bitposition,v2addr, v2bitposition, vlength, vtype, vdimension, vsign, comparisontype);
            Check("Set_DebugEvent_VarVar", retval, new string[] { v1addr.ToString(), v1bitposition.ToString(),v2addr.ToString(),v2bitposition.ToString(), vlength.ToString(), vtype.ToString(), vdimension.ToString(), vsign.ToString(), comparisontype.ToString() });

            return retval;
        }

        /// <summary>
        /// Forwards the six variable descriptors unchanged and logs each of them.
        /// </summary>
        public ushort Set_DebugEvent_VarChanged(int vaddr, byte vlength, byte vbitposition, byte vtype, byte vdimension, byte vsign)
        {
            retval = Raw_Set_DebugEvent_VarChanged( vaddr,  vlength,  vbitposition,  vtype,  vdimension,  vsign);
            Check("Set_DebugEvent_VarChanged", retval, new string[] { vaddr.ToString(), vlength.ToString(), vbitposition.ToString(),vtype.ToString(),vdimension.ToString(),vsign.ToString() });

            return retval;
        }

        public ushort Set_DebugEvent_Atom(byte count, byte atomptr)
        {
             return 3;
        }
      
        /// <summary>
        /// vlength is also passed as the dimension. Check logs the value written into vvalue.
        /// </summary>
        public ushort Get_EventVariable(int vaddr, byte vlength, byte vbitposition, out uint vvalue)
        {
            retval = Raw_Get_EventVariable(vaddr, vlength, vbitposition,vlength, out vvalue);
            Check("Get_EventVariable", retval, new string[] { vaddr.ToString(), vlength.ToString(), vbitposition.ToString(), vvalue.ToString() });

            return retval;
        }

        /// <summary>
        /// NANDFLASH
        /// </summary>
        /// 

        public ushort Nand_Upload(string filePath, byte[] fileName, ushort fileType)
        {
            // The source path crosses as a BSTR that is freed after Check. The target name is a
            // byte array passed straight to the native call.
            IntPtr vfilePath = System.Runtime.InteropServices.Marshal.StringToBSTR(filePath);
            retval = Raw_Nand_Upload(vfilePath, fileName, fileType);
            Check("Nand_Upload", retval, new string[] { vfilePath.ToString(), fileName.ToString(), fileType.ToString() });
            System.Runtime.InteropServices.Marshal.FreeBSTR(vfilePath);

            return retval;
        }

        /// <summary>
        /// numFiles is passed by reference, and Check logs the value it holds after the native
        /// call.
        /// </summary>
        public ushort Nand_GetFileCount(ref ushort numFiles)
        {
            retval = Raw_Nand_GetFileCount(ref numFiles);
            Check("Nand_GetFileCount", retval, new string[] { numFiles.ToString() });

            return retval;
        }

        /// <summary>
        /// FileName is always replaced by a new 256-byte array. All 256 bytes of the unmanaged
        /// buffer are copied into it after Check, even when the native call fails.
        /// </summary>
        public ushort Nand_GetFileName(ushort firstFile, ref ushort endOfList, ref byte[] FileName)
        {
            int i;
            IntPtr fn;
            FileName = new byte[256];
            for (i = 0; i < 256; i++)
                FileName[i] = 0;

            fn = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            retval = Raw_Nand_GetFileName(firstFile, ref endOfList, fn);
            Check("Nand_GetFileName", retval, new string[] { firstFile.ToString(),endOfList.ToString(),fn.ToString() });

            System.Runtime.InteropServices.Marshal.Copy(fn, FileName, 0, 256);
		    System.Runtime.InteropServices.Marshal.FreeHGlobal(fn);
            
            return retval;
        }

        /// <summary>
        /// The name is passed as a raw byte array, in the same form Nand_GetFileName returns it.
        /// </summary>
        public ushort Nand_EraseFile(byte[] fileName)
        {
            retval = Raw_Nand_EraseFile(fileName);
            Check("Nand_EraseFile", retval, new string[] { fileName.ToString() });

            return retval;
        }

        /// <summary>
        /// The directory path is a BSTR freed after Check; the file name goes across as raw bytes.
        /// </summary>
        public ushort Nand_Download(byte[] fileName, string dirPath)
        {
            IntPtr vdirPath = System.Runtime.InteropServices.Marshal.StringToBSTR(dirPath);

            retval = Raw_Nand_Download(fileName, vdirPath);
            Check("Nand_Download", retval, new string[] { fileName.ToString(), vdirPath.ToString() });
            System.Runtime.InteropServices.Marshal.FreeBSTR(vdirPath);

            return retval;
        }

        /// <summary>
        /// Forwards the block type unchanged; its values are defined by the native library.
        /// </summary>
        public ushort Nand_Erase(ushort blocks_type)
        {
            retval = PCOS_Nand_Erase(blocks_type);
            Check("Nand_Erase", retval, new string[] { blocks_type.ToString() });

            return retval;
        }

        /// <summary>
        /// Alarm Status
        /// </summary>
        /// 

        public ushort Get_Alarm_Status(int vaddr, byte vlength, byte vbitposition, out uint vvalue)
        {
            // Unlike the variable wrappers, this call has no dimension argument, so vlength is
            // passed only once.
            retval=Raw_Get_Alarm_Status( vaddr,  vlength,  vbitposition, out vvalue);
            Check("Get_Alarm_Status", retval, new string[] { vaddr.ToString(),vlength.ToString(),vbitposition.ToString(),vvalue.ToString()  });

            return retval;
        }

        public ushort Set_Alarm_Status(int vaddr, byte vlength, byte vbitposition, uint vvalue)
        {
            // Forwards value, length and bit position unchanged; there is no truncation as in
            // Set_Variable.
            retval= Raw_Set_Alarm_Status(vaddr,vlength,vbitposition,vvalue);
            Check("Set_Alarm_Status", retval, new string[] { vaddr.ToString(), vlength.ToString(), vbitposition.ToString(),vvalue.ToString() });

            return retval;
        }

        /// <summary>
        /// Easy Index
        /// </summary>
        /// 

        public ushort Get_EasyIndex(ushort start, out ushort easy_index)
        {
            easy_index = 0;
            return 3;
        }

        public ushort Set_EasyIndex(ushort start, ushort easy_index)
        {
            return 3;
        }

        public ushort Erase_EasyIndexTable()
        {
            return 3;
        }

        public void Set_EasyParamsSetSize(int nrBytes)
        {
        }

        
        /// <summary>
        /// Modem
        /// </summary>
        /// 
        
        public ushort GetListModem(ushort inizio_lista, ref ushort fine_lista, ref byte[] NameModem)
        {
            int i;
            IntPtr vNameModem;
            // Uses the same 256-byte buffer pattern as Nand_GetFileName. The import declares
            // CharSet.Ansi, and the bytes are returned undecoded, so converting them to text is
            // left to the caller.
            NameModem = new byte[256];

            for (i = 0; i < 256; i++)
                NameModem[i] = 0;


            vNameModem = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            retval=PCOS_Get_ListModem(inizio_lista, ref fine_lista, vNameModem);
            Check("Get_ListModem", retval, new string[] { inizio_lista.ToString(),fine_lista.ToString(),vNameModem.ToString() });

            System.Runtime.InteropServices.Marshal.Copy(vNameModem, NameModem, 0, 256);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(vNameModem);
            return retval;
        }
    
        public ushort RemotoInit(ushort Remoto_passwd, ushort Pco_adr, byte[] NameModem, byte[] DialNumber)
        {
            // Both byte arrays are passed unchanged to the native call. The password and address
            // travel as ushort values.
            retval=PCOS_Remoto_Init(Remoto_passwd,Pco_adr,NameModem,DialNumber);
               Check("Remoto_Init", retval, new string[] { Remoto_passwd.ToString(), Pco_adr.ToString(),NameModem.ToString(),DialNumber.ToString() });
            return retval;
        }

        public ushort USB_LogConvert(string filePath)
        {
            // The BSTR is created inline in the argument list, and Check logs the managed path.
            retval = Raw_USB_LogConvert(System.Runtime.InteropServices.Marshal.StringToBSTR(filePath));
            Check("USB_LogConvert", retval, new string[] { filePath });
            return retval;
        }

        /// <summary>
        /// Acts only on status 3; every other value, including other nonzero codes, passes
        /// silently. The retval parameter hides the static field, so reading the service status
        /// here does not change the status the wrapper returns. If the status query succeeds,
        /// Upload failing with result 7, ID 2 and progress 50 produces "DRIVER: Upload Return 3
        /// (Result:7 ID:2 Progress50 Pars:", with the joined arguments after Pars:. Otherwise the
        /// message reads "(GetServiceStatus Fail)".
        /// </summary>
        void Check(string funcName, ushort retval, params string[] pars)
        {
            //Check Service Status

            if (retval == 3)
            {
                string msg = "";
                ushort result_code = 0;
                ushort progress = 0;
                ushort serv_id = 0;
                // A local is used for this query's status so that the caller's value, logged as
                // Return, stays 3.
                ushort ret = Raw_Get_ServiceStatus(ref result_code, ref progress, ref serv_id);
                if (ret == 0)
                    msg = string.Format("DRIVER: {0} Return {1} (Result:{2} ID:{3} Progress{4} Pars:{5}", funcName, retval, result_code, serv_id, progress,string.Join(",",pars));
                else
                    msg = string.Format("DRIVER: {0} Return {1} (GetServiceStatus Fail)", funcName, retval);

                // With no handler attached the message is dropped, and nothing is thrown either
                // way.
                if (onCheckFail != null)
                    onCheckFail(msg);
            }
        }
    }
}
