/*
 * Wraps the SMARTKEY_DLL native library behind one shared instance. Static DllImport declarations
 * carry the raw calls, and instance methods marshal managed data into the byte-packed, fixed-size
 * records the library expects, then copy results into private fields exposed as properties.
 * GetCfgData, GetComInfo, GetMemInfo, GetFatInfo and GetFiles fill those fields, while SetCfgData,
 * KitSetProperties, KEYInit and FirmwareInit read fields set earlier by the caller or by a
 * previous read. Each wrapper stores the native status in the shared retval field and returns it
 * for comparison with the CSKDLL_ constants. File and kit names travel as zero-padded 256-byte
 * buffers, and paths travel as BSTRs.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections;

namespace SmartKey_UI
{
    /// <summary>
    /// Summary description for ManageSmartKey class.
    /// </summary>
    public class ManageSmartKey
    {

        /// <summary>
        /// The port name is passed as a raw pointer to the pinned UTF-16 characters of a managed
        /// string, so the library receives two bytes per character.
        /// </summary>
        [DllImport("SMARTKEY_DLL")]
        public static extern unsafe ushort KEY_Init(char* serial_port);

        /// <summary>
        /// Because the struct is passed by ref, the marshaler copies the 8-byte packed record in
        /// and back out. The setter below takes a pointer to an unmanaged copy instead.
        /// </summary>
        [DllImport("SMARTKEY_DLL")]
        public static extern UInt16 KEY_GetCfgData(ref cfgdata_struct cfgData);
        [DllImport("SMARTKEY_DLL")]
        public static extern UInt16 KEY_SetCfgData(System.IntPtr cfgData);

        /// <summary>
        /// The kit entries take pointers to unmanaged copies built by the wrappers further down,
        /// never managed arrays or strings.
        /// </summary>
        [DllImport("SMARTKEY_DLL")]
        public static extern UInt16 KIT_Build_SetProperties(System.IntPtr kit_info);
        [DllImport("SMARTKEY_DLL")]
        public static extern UInt16 KIT_Build_AddFile(System.IntPtr file_path);
        [DllImport("SMARTKEY_DLL")]
        public static extern UInt16 KIT_Build_Upload();
        [DllImport("SMARTKEY_DLL")]
        public static extern UInt16 KIT_Download(System.IntPtr file_info, System.IntPtr directory_path);
        [DllImport("SMARTKEY_DLL")]
        public static extern UInt16 KIT_Erase(System.IntPtr file_info);


        // *************************************************************************************************
        //Common Dll functions:
        // *************************************************************************************************
        //Code returned
        public const ushort CSKDLL_OK = 0x0000;
        /// <summary>
        /// These return codes share numbers with the error codes below: 0x0001 is CSKDLL_STARTED
        /// here but CSKDLL_NOT_INITIALIZED there. A raw value must be read against the set that
        /// matches the place it came from.
        /// </summary>
        public const ushort CSKDLL_STARTED = 0x0001;
        public const ushort CSKDLL_BUSY = 0x0002;
        public const ushort CSKDLL_ERROR = 0x0003;


    	//Error Codes
        public const ushort CSKDLL_NOERROR = 0x0000;
        public const ushort CSKDLL_NOT_INITIALIZED = 0x0001;
        public const ushort CSKDLL_CMD_EXECUTED_SUCCESSFULLY = 0x0003;
        public const ushort CSKDLL_BAD_KEY_PASSWORD = 0x0004;
        public const ushort CSKDLL_OFF_LINE = 0x0005;
        public const ushort CSKDLL_INVALID_PARAM = 0x0007;
        public const ushort CSKDLL_INTERNAL_ERROR = 0x0008;
        public const ushort CSKDLL_SERIAL_PORT_NOT_AVAILABLE = 0x000C;
        public const ushort CSKDLL_FILE_NOT_OPEN = 0x0010;
        public const ushort CSKDLL_BAD_FILE_TYPE = 0x0011;
        public const ushort CSKDLL_KEY_NOT_CONNECTED = 0x0013;
        public const ushort CSKDLL_KEY_MEMORY_FULL = 0x0015;
        public const ushort CSKDLL_BAD_PCO_TYPE = 0x0016;
        public const ushort CSKDLL_INVALID_PLAN_ADDRESS = 0x0017;
        public const ushort CSKDLL_UNABLE_TO_RECOGNIZE_FILETYPE = 0x0018;
        public const ushort CSKDLL_NO_APPLICATION = 0x0019;
        public const ushort CSKDLL_APPLICATION_PARTIALLY_DEFINED = 0x001A;
        public const ushort CSKDLL_MEMORY_FULL_FOR_APPLICATION = 0x001B;
        public const ushort CSKDLL_MISSING_BIOS = 0x001C;
        public const ushort CSKDLL_FILE_CREATION_ERROR = 0x001E;
        public const ushort CSKDLL_GRTDLL_ERROR = 0x001F;
        public const ushort CSKDLL_FILE_ALREADY_INLIST = 0x0020;
        public const ushort CSKDLL_KEY_LOCKED = 0x0021;
        public const ushort CSKDLL_CFG_DATA_ERROR = 0x0022;
        public const ushort CSKDLL_TOO_MANY_FILES = 0x0023;
        public const ushort CSKDLL_DISABLED_FUNCTION = 0x0025;
        public const ushort CSKDLL_NO_FILE_ADDED =  0x0026;
		public const ushort CSKDLL_NO_MEMORY_FOR_LOGS =  0x002A;
		public const ushort  BAD_PCO_MODEL =  0x002B;
		public const ushort  KEY_VERS_NOT_COMPATIBLE =  0x002C;

        /// <summary>
        /// Pack = 1 puts the three ushorts at offsets 0, 2 and 4, giving a 6-byte record.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct INFO_u
        {
            public ushort BOOT_VERS;
            public ushort BOOT_DIM;
            public ushort MICRO_TYPE;
        };

        //Progress cursor actions
        public const ushort ACTION_CONNECTING = 0x0000;
        public const ushort ACTION_READING_KEY_INFO = 0x0001;
        public const ushort ACTION_CHECKING_FILES = 0x0002;
        public const ushort ACTION_PREPEARING_FILES = 0x0003;
        public const ushort ACTION_WRITING_FILE_IN_SMARTKEY = 0x0004;
        public const ushort ACTION_ERASING_FILE_IN_SMARTKEY = 0x0005;
        public const ushort ACTION_READING_FILE_FROM_SMARTKEY = 0x0006;
        public const ushort ACTION_WRITING_PARAMS = 0x0007;
        public const ushort ACTION_READING_PARAMS = 0x0008;
        public const ushort  ACTION_FLASH_ERASING =  0x0009;
        public const ushort  ACTION_FLASH_WRITING =  0x000a;

        //File organization
        public const int DIM_OF_FILE_NAME_IN_SMARTKEY = 256;

        //PCO organization
        public const int DIM_OF_PLAN_ADDR_LIST = 33;

        //general organization
        private ushort retval;

        //configuration data structure fields
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct cfgdata_struct
        {
            /// <summary>
            /// Eight bytes with no padding. GetCfgData copies each member into the private fields
            /// below, and SetCfgData rebuilds the record from them, so those fields carry the state
            /// between the two calls.
            /// </summary>
            public UInt16 SMARTKEY_TYPE;
            public UInt16 PCO_PASSWORD;
            public UInt16 SMARTKEY_PWD;
            public UInt16 SMARTKEY_PWD_ENABLE;
        }
        private ushort type;
        private ushort pCoPwd;
        private ushort smkeyPwd;
        private ushort smkPwdEnable;

        //communication information data structure fields
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct com_info_struct
        {
            /// <summary>
            /// Packed to 24 bytes (2 + 2 + 14 + 4 + 2). BUILD_DATE is a fixed 14-byte inline array,
            /// so the marshaler always returns exactly 14 bytes, whatever length the text has.
            /// </summary>
            public UInt16 KEY_RELEASE;
            public UInt16 SK_PWD_ENABLE;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
            public byte[] BUILD_DATE;
            public UInt32 SERIAL_NUM;
            public UInt16 BAUD_CODE;
        } 
        /// <summary>
        /// serialPort is set only through SerialPort and is read by KEYInit and FirmwareInit. The
        /// four fields after it are written by GetComInfo.
        /// </summary>
        private string serialPort;
        private ushort keyRelease;
        private uint serialNum;
        /// <summary>
        /// Holds the raw BAUD_CODE value, with no conversion to a rate.
        /// </summary>
        private ushort baudRate;
        private string buildDate;

        //file structure fields
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct file_info_struct
        {
            /// <summary>
            /// With Pack = 1 the name buffer starts at offset 6, after the 2-byte type and 4-byte
            /// length, making a 262-byte record. The name wrappers below leave type and length at 0
            /// and fill only the name.
            /// </summary>
            public Int16 FILE_TYPE;
            public Int32 FILE_LENGTH;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = DIM_OF_FILE_NAME_IN_SMARTKEY)]
            public byte[] FILE_NAME_IN_SMARTKEY;
        };
        private string fileName;
        /// <summary>
        /// GetFiles refills this list with one boxed Int16 per name it appends, so index i matches
        /// the i-th name added by that call.
        /// </summary>
        private ArrayList fileTypes = new ArrayList();

        //kit structure fields
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct kit_info_struct
        {
            /// <summary>
            /// Packed layout: the 256-byte name, PCO_TYPE at offset 256, the two one-byte flags at
            /// 258 and 259, the list length at 260, 33 ushort addresses from 262 and PCO_MODEL at
            /// 328, for 330 bytes in all.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = DIM_OF_FILE_NAME_IN_SMARTKEY)]
            public byte[] KIT_NAME_IN_SMARTKEY;
            public UInt16 PCO_TYPE;
            public Byte AUTO_KIT;
            public Byte PLAN_ADDR_RESTRICT;
            /// <summary>
            /// Sent exactly as the caller of KitSetProperties gives it. Nothing ties it to how many
            /// PLAN_ADDR_LIST slots are non-zero.
            /// </summary>
            public UInt16 PLAN_ADDR_LISTLENGTH;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = DIM_OF_PLAN_ADDR_LIST)]
            public UInt16[] PLAN_ADDR_LIST;
            public UInt16 PCO_MODEL;
        }; 
        private byte[] KitName;
        /// <summary>
        /// pCoType, pCoModel, autoKit and pLanAddressRestrict change only through their properties
        /// and are copied into the kit record by KitSetProperties. They must hold the intended
        /// values before that call, and any that were never set are sent as 0.
        /// </summary>
        private ushort pCoType;
        private ushort pCoModel;
        private byte autoKit;
        private byte pLanAddressRestrict;
        private ushort pLanAddressListLength;
        private ushort[] pLanAddressList = null;

        //memory configuration structure fields
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct mem_info_struct
        {
            /// <summary>
            /// Ten packed bytes. GetMemInfo turns NAND_MAKER and NAND_TYPE into text through
            /// ReadXml and stores the three block counters unchanged.
            /// </summary>
            public UInt16 NAND_MAKER;
            public UInt16 NAND_TYPE;
            public UInt16 FACTORY_BAD_BLOCKS;
            public UInt16 TOTAL_BAD_BLOCKS;
            public UInt16 NUM_EMPTY_BLOCKS;
        }; 
        /// <summary>
        /// These two hold whatever ReadXml returns for the numeric codes, not the codes themselves.
        /// </summary>
        private string nandMaker;
        private string nandType;
        private ushort factoryBadBlocks;
        private ushort totalBadBlocks;
        private ushort numEmptyBlocks;

        //fat info structure fields
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct fat_info_struct
        {
            /// <summary>
            /// FAT_RELEASE is two raw bytes that GetFatInfo decodes as ASCII into a two-character
            /// string. A zero byte becomes a NUL character, not a shorter string.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] FAT_RELEASE;
            public UInt16 NUM_VALID_FILES;
            public UInt16 NUM_INVALID_FILES; 
            public UInt16 NUM_ERASED_FILES;
        };
        private string fatRelease;
        private ushort numValidFiles;
        private ushort numInvalidFiles;
        private ushort numErasedFiles;


        // *************************************************************************************
        // information functions.
        // *************************************************************************************
        [DllImport("SMARTKEY_DLL")]
        public static extern UInt16 DLL_GetResult(ref UInt16 result_code, ref UInt16 progress_global, ref UInt16 action);
        /// <summary>
        /// Passes the three refs straight to the native call, which writes them in place. The
        /// wrapper only adds storing the status in retval.
        /// </summary>
        public ushort DLLGetResult(ref ushort result_Code, ref ushort progress_global, ref ushort action)
        {
            // retval is overwritten by every wrapper, so reading it later shows the most recent
            // call's status, not necessarily this one.
            retval = DLL_GetResult(ref result_Code, ref progress_global, ref action);
            return retval;
        }

        [DllImport("SMARTKEY_DLL")]
        public static extern UInt16 DLL_GetVersion();
        /// <summary>
        /// The native call returns the version word itself, with no separate status, so retval
        /// holds the version after this call.
        /// </summary>
        public ushort DLLGetVersion()
        {
            retval = DLL_GetVersion();
            return retval;
        }

        /// <summary>
        /// file_info must point to an unmanaged file_info_struct. GetFiles reuses one such buffer
        /// for all calls and reads it back after each one.
        /// </summary>
        [DllImport("SMARTKEY_DLL")]
        public static extern UInt16 KEY_File_GetInfo(UInt16 first_file, ref UInt16 end_of_list, System.IntPtr file_info);

        [DllImport("SMARTKEY_DLL")]
        public static extern UInt16 KEY_GetComInfo(ref com_info_struct com_info);
        /// <summary>
        /// The password goes by value, and CheckPwd passes it through unchanged without storing it.
        /// </summary>
        [DllImport("SMARTKEY_DLL")]
        public static extern UInt16 KEY_CheckPwd(UInt16 SK_pwd);
        [DllImport("SMARTKEY_DLL")]
        public static extern UInt16 KEY_GetMemInfo(ref mem_info_struct mem_info);
        [DllImport("SMARTKEY_DLL")]
        public static extern UInt16 KEY_GetFatInfo(ref fat_info_struct fat_info);

        /// <summary>
        /// Creates the instance on the first call and returns that same object afterwards. Since
        /// the constructor is private, all callers share one set of fields and one retval.
        /// </summary>
        public static ManageSmartKey getInstance()
        {
            if (instance == null)
            {
                instance = new ManageSmartKey();
            }

            return instance;
        }


        public ushort GetCfgData()
        {
            cfgdata_struct cfg_Data = new cfgdata_struct();

            // The struct starts zeroed and travels by ref, so all four members are copied into the
            // fields even when the status is not CSKDLL_OK. Any member the library leaves
            // untouched comes back as 0.
            retval = KEY_GetCfgData(ref cfg_Data);
            this.type = cfg_Data.SMARTKEY_TYPE;
            // smkPwdEnable is also written from SK_PWD_ENABLE by GetComInfo. Whichever of the two
            // methods ran last decides what SmkeyPwdEnable returns and what SetCfgData sends.
            this.smkPwdEnable = cfg_Data.SMARTKEY_PWD_ENABLE;
            this.smkeyPwd = cfg_Data.SMARTKEY_PWD;
            this.pCoPwd = cfg_Data.PCO_PASSWORD;

            return retval;
        }

        /// <summary>
        /// Sends the current field values rather than a fresh read from the key. A value never
        /// loaded by GetCfgData or set through a property goes out as 0.
        /// </summary>
        public ushort SetCfgData()
        {
            cfgdata_struct cfg_Data = new cfgdata_struct();

            cfg_Data.SMARTKEY_TYPE = this.type;
            cfg_Data.SMARTKEY_PWD_ENABLE = this.smkPwdEnable;
            cfg_Data.SMARTKEY_PWD = this.smkeyPwd;
            cfg_Data.PCO_PASSWORD = this.pCoPwd;

            // The record reaches the library as a pointer to an unmanaged 8-byte copy.
            // StructureToPtr fills every byte because each member is a plain UInt16.
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(cfg_Data));
            Marshal.StructureToPtr(cfg_Data, ptr, true);
            retval = KEY_SetCfgData(ptr);
            cfg_Data = (cfgdata_struct)Marshal.PtrToStructure(ptr, typeof(cfgdata_struct));

            return retval;
        }

        public unsafe ushort KEYInit()
        {
            // fixed pins the string so its address cannot move during the native call. If
            // SerialPort was never set, the pinned pointer is null and KEY_Init receives null.
            fixed (char* serialPort = this.serialPort)
            {
                retval = KEY_Init(serialPort);
            }
            return retval;
        }

        public ushort GetComInfo()
        {
            // ASCIIEncoding maps each of the 14 build-date bytes to one char: bytes above 0x7F
            // become '?' and zero bytes stay as NUL characters, so a shorter date leaves trailing
            // NULs in BuildDate.
            ASCIIEncoding ascii = new ASCIIEncoding();
            com_info_struct com_info = new com_info_struct();

            // The status is not checked, so the copy below runs whatever retval holds.
            retval = KEY_GetComInfo(ref com_info);
            // Any exception in the copy is swallowed and retval is still returned. BuildDate is
            // decoded last, so a failure there leaves the four numeric fields already updated.
            try
            {
                this.keyRelease = com_info.KEY_RELEASE;
                this.smkPwdEnable = com_info.SK_PWD_ENABLE;
                this.serialNum = com_info.SERIAL_NUM;
                this.baudRate = com_info.BAUD_CODE;
                buildDate = ascii.GetString(com_info.BUILD_DATE);
            }
            catch (Exception)
            {
            }
            return retval;
        }

        /// <summary>
        /// errorMessages is used only as the first argument of the two ReadXml lookups.
        /// </summary>
        public ushort GetMemInfo(String errorMessages)                
        {
            mem_info_struct mem_Info = new mem_info_struct();

            retval = KEY_GetMemInfo(ref mem_Info);
            try
            {
                // Each code goes to ReadXml as a decimal string; for example, a NAND_MAKER of 12
                // is passed as "12".
                this.nandMaker = ReadXml.readNandMaker(errorMessages, mem_Info.NAND_MAKER.ToString());
                // If either lookup throws, the catch skips the rest of the block, so the three
                // block counters keep their previous values.
                this.nandType = ReadXml.readNandType(errorMessages, mem_Info.NAND_TYPE.ToString());
                this.factoryBadBlocks = mem_Info.FACTORY_BAD_BLOCKS;
                this.totalBadBlocks = mem_Info.TOTAL_BAD_BLOCKS;
                this.numEmptyBlocks = mem_Info.NUM_EMPTY_BLOCKS;

            }
            catch (Exception)
            {
            }
            return retval;
        }

        public ushort GetFatInfo()
        {
            ASCIIEncoding ascii = new ASCIIEncoding();
            fat_info_struct fat_Info = new fat_info_struct();

            retval = KEY_GetFatInfo(ref fat_Info);
            try
            {
                // Two bytes give a two-character string; for example, bytes 0x31 0x30 read as
                // "10".
                this.fatRelease = ascii.GetString(fat_Info.FAT_RELEASE);
                this.numValidFiles = fat_Info.NUM_VALID_FILES;
                this.numInvalidFiles = fat_Info.NUM_INVALID_FILES;
                this.numErasedFiles = fat_Info.NUM_ERASED_FILES;

            }
            catch (Exception)
            {
            }
            return retval;
        }

        public ushort CheckPwd(ushort pwd)
        {
            retval = KEY_CheckPwd(pwd);
            return retval;
        }

        /// <summary>
        /// fileTypes is cleared first, but fileList is appended to without being cleared. The two
        /// lists stay index-aligned only when the caller passes an empty list.
        /// </summary>
        public ushort GetFiles(ref System.Collections.ArrayList fileList)
        {

            // first_file is 1 on the first native call and 0 on every later one.
            ushort ifFirst = 1;
            ushort list_end = 0;
            string fileName;
            file_info_struct file_Info = new file_info_struct();

            // One unmanaged 262-byte buffer serves every iteration. The library writes each entry
            // into it, and PtrToStructure copies that entry back into file_Info.
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(file_Info));
            Marshal.StructureToPtr(file_Info, ptr, true);
            fileTypes.Clear();
            // The loop ends only when the library sets list_end to 1. A status other than
            // CSKDLL_OK does not stop it; it only keeps that entry out of the lists.
            while (list_end != 1)
            {
                retval = KEY_File_GetInfo(ifFirst, ref list_end, ptr);
                file_Info = (file_info_struct)Marshal.PtrToStructure(ptr, typeof(file_info_struct));
                ifFirst = 0;
                fileName = "";
                //decoding the filename:
                for (int cont = 0; cont < DIM_OF_FILE_NAME_IN_SMARTKEY; cont++)
                {
                    // The name is read up to the first zero byte or all 256 bytes, each byte
                    // becoming the char with the same code; for example, bytes 0x61 0x2E 0x74 0x00
                    // give "a.t".
                    if (file_Info.FILE_NAME_IN_SMARTKEY[cont] == 0)
                        break;
                    fileName += (char)file_Info.FILE_NAME_IN_SMARTKEY[cont];
                }
                
                // An entry is kept only when the status is CSKDLL_OK and this call did not set
                // list_end to 1. Data returned together with the end flag is never added.
                if (retval == CSKDLL_OK && list_end != 1)
                {
                    fileList.Add(fileName);//fill the list
                    fileTypes.Add(file_Info.FILE_TYPE);
                }
            }
     
            // Returns the status of the final call, the one that set list_end to 1.
            return retval;
        }


        [DllImport("SMARTKEY_DLL")]
        public static extern UInt16 KEY_File_Download(System.IntPtr file_info, System.IntPtr directory_path);
        public ushort FileDownload(string fileName, string path)
        {
            file_info_struct file_Info = new file_info_struct();

            int i;

            // The buffer starts all zero, so the copied name is always followed by zero bytes up
            // to byte 256.
            file_Info.FILE_NAME_IN_SMARTKEY = new byte[DIM_OF_FILE_NAME_IN_SMARTKEY];
            for (i = 0; i < DIM_OF_FILE_NAME_IN_SMARTKEY; i++) file_Info.FILE_NAME_IN_SMARTKEY[i] = 0;
            char[] c = fileName.ToCharArray();
            // GetUpperBound(0) is length minus one, so names of up to 128 characters are copied. A
            // 200-character name has upper bound 199, is not copied at all, and the record goes
            // out with an all-zero name; an empty name copies nothing.
            if (c.GetUpperBound(0) < 128)
            {
                for (i = 0; i < c.GetLength(0); i++)
                {
                    // Only the low byte of each UTF-16 char is kept: 'A' (0x0041) becomes 0x41,
                    // while U+20AC becomes 0xAC.
                    file_Info.FILE_NAME_IN_SMARTKEY[i] = (byte)(c[i] & 0xFF);
                }
            }

            // The record, with FILE_TYPE and FILE_LENGTH left at 0, is passed as a pointer to an
            // unmanaged 262-byte copy.
            IntPtr cfg_ptr = Marshal.AllocHGlobal(Marshal.SizeOf(file_Info));
            Marshal.StructureToPtr(file_Info, cfg_ptr, true);
            // The directory path is sent as a BSTR, a length-prefixed UTF-16 string, unlike the
            // single-byte name in the record.
            IntPtr pathString = Marshal.StringToBSTR(path);
            retval = KEY_File_Download(cfg_ptr, pathString);

            return retval;
        }

        [DllImport("SMARTKEY_DLL")]
        public static extern UInt16 KEY_File_Erase(ushort erase_type, System.IntPtr file_info);
        public ushort FileErase(ushort eraseType, string fileName)
        {
            file_info_struct file_Info = new file_info_struct();

            int i;

            // Builds the same zero-padded, low-byte name record as FileDownload, under the same
            // 128-character rule. eraseType goes to the library unchanged.
            file_Info.FILE_NAME_IN_SMARTKEY = new byte[DIM_OF_FILE_NAME_IN_SMARTKEY];
            for (i = 0; i < DIM_OF_FILE_NAME_IN_SMARTKEY; i++) file_Info.FILE_NAME_IN_SMARTKEY[i] = 0;
            char[] c = fileName.ToCharArray();
            if (c.GetUpperBound(0) < 128)
            {
                for (i = 0; i < c.GetLength(0); i++)
                {
                    file_Info.FILE_NAME_IN_SMARTKEY[i] = (byte)(c[i] & 0xFF);
                }
            }


            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(file_Info));
            Marshal.StructureToPtr(file_Info, ptr, true);
            retval = KEY_File_Erase(eraseType, ptr);
            return retval;
        }

        [DllImport("SMARTKEY_DLL")]
        public static extern UInt16 LGS_Download(System.IntPtr file_info, System.IntPtr directory_path);
        public ushort LgsDownload(string logFileName, string path)
        {
            file_info_struct file_Info = new file_info_struct();

            int i;

            // Uses the same name encoding and BSTR path as FileDownload, but sends them to
            // LGS_Download.
            file_Info.FILE_NAME_IN_SMARTKEY = new byte[DIM_OF_FILE_NAME_IN_SMARTKEY];
            for (i = 0; i < DIM_OF_FILE_NAME_IN_SMARTKEY; i++) file_Info.FILE_NAME_IN_SMARTKEY[i] = 0;
            char[] c = logFileName.ToCharArray();
            if (c.GetUpperBound(0) < 128)
            {
                for (i = 0; i < c.GetLength(0); i++)
                {
                    file_Info.FILE_NAME_IN_SMARTKEY[i] = (byte)(c[i] & 0xFF);
                }
            }

 
            IntPtr cfg_ptr = Marshal.AllocHGlobal(Marshal.SizeOf(file_Info));
            Marshal.StructureToPtr(file_Info, cfg_ptr, true);
            IntPtr pathString = Marshal.StringToBSTR(path);
            retval = LGS_Download(cfg_ptr, pathString);

            return retval;
        }

        [DllImport("SMARTKEY_DLL")]
        public static extern UInt16 KEY_Erase(Byte blocks_type);
        public ushort KeyErase(byte blocksType)
        {
            // blocksType is passed through with no check on the managed side.
            retval = KEY_Erase(blocksType);
            return retval;
        }

        [DllImport("SMARTKEY_DLL")]
        public static extern UInt16 KEY_Stop(UInt16 force);
        public ushort KeyStop(ushort force)
        {
            // force is passed through with no check on the managed side.
            retval = KEY_Stop(force);
            return retval;
        }

        [DllImport("SMARTKEY_DLL")]
        public static extern unsafe UInt16 FIRMWARE_Init(char* serial_port, ref INFO_u info_micro);

        public unsafe ushort FirmwareInit()
        {
            // info_micro starts zeroed and goes by ref for FIRMWARE_Init to fill. The port is
            // pinned from SerialPort exactly as in KEYInit.
            INFO_u info_micro = new INFO_u();
            
            fixed (char* serialPort = this.serialPort)
            {
                retval = FIRMWARE_Init(serialPort, ref info_micro);
            }
            return retval;
        }

        [DllImport("SMARTKEY_DLL")]
        public static extern UInt16 FIRMWARE_Upgrade(System.IntPtr path_file_hex);

	    public ushort FirmwareUpgrade(string fwFileName)
        {

             // The hex file path is sent as a BSTR pointer.
             IntPtr fw_file_name = Marshal.StringToBSTR(fwFileName);

             retval = FIRMWARE_Upgrade(fw_file_name);

             return retval;
         }

        public ushort KitSetProperties(String kitFileName, ushort pLanAddressListLength, ushort[] pLanAddressList)
        {
            kit_info_struct kit_info = new kit_info_struct();

            int i;

            // The kit name follows the same 128-character, low-byte rule as the file wrappers.
            kit_info.KIT_NAME_IN_SMARTKEY = new byte[DIM_OF_FILE_NAME_IN_SMARTKEY];
            for (i = 0; i < DIM_OF_FILE_NAME_IN_SMARTKEY; i++) kit_info.KIT_NAME_IN_SMARTKEY[i] = 0;
            char[] c = kitFileName.ToCharArray();
            if (c.GetUpperBound(0) < 128)
            {
                for (i = 0; i < c.GetLength(0); i++)
                {
                    kit_info.KIT_NAME_IN_SMARTKEY[i] = (byte)(c[i] & 0xFF);
                }
            }

            // The caller's length is sent as given, independent of pLanAddressList.Length.
            kit_info.PLAN_ADDR_LISTLENGTH = pLanAddressListLength;
            kit_info.PLAN_ADDR_LIST = new ushort[DIM_OF_PLAN_ADDR_LIST];
            // All 33 slots start at 0, so unused addresses go out as zero. In the copy below, a
            // list with more than 33 entries throws IndexOutOfRangeException, and a null list
            // throws NullReferenceException.
            for (i = 0; i < DIM_OF_PLAN_ADDR_LIST; i++) kit_info.PLAN_ADDR_LIST[i] = 0;
            for (i = 0; i < pLanAddressList.Length; i++)
            {
                kit_info.PLAN_ADDR_LIST[i] = pLanAddressList[i];
            }

            // These four come from the PcoType, PcoModel, AutoKit and PLanAddressRestrict
            // properties rather than from the arguments.
            kit_info.PCO_TYPE = this.pCoType;
            kit_info.PCO_MODEL = this.pCoModel;
            kit_info.AUTO_KIT = this.autoKit ;
            kit_info.PLAN_ADDR_RESTRICT = this. pLanAddressRestrict;


            // The packed 330-byte record is passed through an unmanaged copy.
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(kit_info));
            Marshal.StructureToPtr(kit_info, ptr, true);
            retval = KIT_Build_SetProperties(ptr);
            kit_info = (kit_info_struct)Marshal.PtrToStructure(ptr, typeof(kit_info_struct));

            return retval;
        }

        public ushort KitAddFile(string filePath)
        {
            // Each call sends one path as a BSTR. This class keeps no list of the files added.
            IntPtr file_path = Marshal.StringToBSTR(filePath);
            retval = KIT_Build_AddFile(file_path);
            return retval;
        }

        public ushort KitUpload()
        {
            // Takes no arguments, so this class passes no kit state to the upload; any earlier
            // properties and files live only on the library side.
            retval = KIT_Build_Upload();
            return retval;
        }

        public ushort KitDownload(string kitFileName, string path)
        {
            file_info_struct file_Info = new file_info_struct();

            int i;

            // A kit is addressed with the same file_info_struct as a single file: the kit name
            // goes in the 256-byte buffer, and type and length stay 0.
            file_Info.FILE_NAME_IN_SMARTKEY = new byte[DIM_OF_FILE_NAME_IN_SMARTKEY];
            for (i = 0; i < DIM_OF_FILE_NAME_IN_SMARTKEY; i++) file_Info.FILE_NAME_IN_SMARTKEY[i] = 0;
            char[] c = kitFileName.ToCharArray();
            if (c.GetUpperBound(0) < 128)
            {
                for (i = 0; i < c.GetLength(0); i++)
                {
                    file_Info.FILE_NAME_IN_SMARTKEY[i] = (byte)(c[i] & 0xFF);
                }
            }

            IntPtr cfg_ptr = Marshal.AllocHGlobal(Marshal.SizeOf(file_Info));
            Marshal.StructureToPtr(file_Info, cfg_ptr, true);
            IntPtr pathString = Marshal.StringToBSTR(path);
            retval = KIT_Download(cfg_ptr, pathString);

            return retval;
        }

        public ushort KitErase(string kitFileName)
        {
            file_info_struct file_Info = new file_info_struct();

            int i;

            // Builds the same name-only record as KitDownload, with no path argument.
            file_Info.FILE_NAME_IN_SMARTKEY = new byte[DIM_OF_FILE_NAME_IN_SMARTKEY];
            for (i = 0; i < DIM_OF_FILE_NAME_IN_SMARTKEY; i++) file_Info.FILE_NAME_IN_SMARTKEY[i] = 0;
            char[] c = kitFileName.ToCharArray();
            if (c.GetUpperBound(0) < 128)
            {
                for (i = 0; i < c.GetLength(0); i++)
                {
                    file_Info.FILE_NAME_IN_SMARTKEY[i] = (byte)(c[i] & 0xFF);
                }
            }


            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(file_Info));
            Marshal.StructureToPtr(file_Info, ptr, true);
            retval = KIT_Erase(ptr);          
            return retval;
        }

        /// <summary>
        /// Must be set before KEYInit or FirmwareInit, which pin this string and pass its address
        /// to the library.
        /// </summary>
        public string SerialPort
        {
            get { return serialPort; }
            set { serialPort = value; }
        }

        /// <summary>
        /// FILE_TYPE of each file of the last GetFiles list.
        /// </summary>
        public ArrayList FileTypes
        {
            get { return fileTypes; }
        }

        /// <summary>
        /// SmKeyType, SmkeyPwdEnable, SmkeyPassword and PcoPassword are the values GetCfgData loads
        /// and SetCfgData sends.
        /// </summary>
        public ushort SmKeyType
        {
            get { return type; }
            set { type = value; }
        }
        
        public ushort SmkeyPwdEnable
        {
            get { return smkPwdEnable; }
            set { smkPwdEnable = value; }
        }

        public ushort SmkeyPassword
        {
            get { return smkeyPwd; }
            set { smkeyPwd = value; }
        }

        public ushort PcoPassword
        {
            get { return pCoPwd; }
            set { pCoPwd = value; }
        }

        /// <summary>
        /// KeyRelease, SerialNum, BaudRate and BuildDate are loaded by GetComInfo. Setting them
        /// changes only the cached copies, since no method sends them to the key.
        /// </summary>
        public ushort KeyRelease
        {
            get { return keyRelease; }
            set { keyRelease = value; }
        }
        public uint SerialNum
        {
            get { return serialNum; }
            set { serialNum = value; }
        }

        public ushort BaudRate
        {
            get { return baudRate; }
            set { baudRate = value; }
        }

        public string BuildDate
        {
            get { return buildDate; }
            set { buildDate = value; }
        }

        /// <summary>
        /// NandMaker through NumEmptyBlocks are filled by GetMemInfo; their setters change only the
        /// cached copies.
        /// </summary>
        public string NandMaker
        {
            get { return nandMaker; }
            set { nandMaker = value; }
        }

        public string NandType
        {
            get { return nandType; }
            set { nandType = value; }
        }

        public ushort FactoryBadBlocks
        {
            get { return factoryBadBlocks; }
            set { factoryBadBlocks = value; }
        }

        public ushort TotalBadBlocks
        {
            get { return totalBadBlocks; }
            set { totalBadBlocks = value; }
        }

        public ushort NumEmptyBlocks
        {
            get { return numEmptyBlocks; }
            set { numEmptyBlocks = value; }
        }

        /// <summary>
        /// FatRelease and the three file counters are filled by GetFatInfo; their setters change
        /// only the cached copies.
        /// </summary>
        public string FatRelease
        {
            get { return fatRelease; }
            set { fatRelease = value; }
        }

        public ushort NumValidFiles
        {
            get { return numValidFiles; }
            set { numValidFiles = value; }
        }

        public ushort NumInvalidFiles
        {
            get { return numInvalidFiles; }
            set { numInvalidFiles = value; }
        }

        public ushort NumErasedFiles
        {
            get { return numErasedFiles; }
            set { numErasedFiles = value; }
        }

        /// <summary>
        /// PcoType, PcoModel, AutoKit and PLanAddressRestrict are read only by KitSetProperties
        /// when it builds the kit record.
        /// </summary>
        public ushort PcoType
        {
            get { return pCoType; }
            set { pCoType = value; }
        }

        public ushort PcoModel
        {
            get { return pCoModel; }
            set { pCoModel = value; }
        }


        public byte AutoKit
        {
            get { return autoKit; }
            set { autoKit = value; }
        }

        public byte PLanAddressRestrict
        {
            get { return pLanAddressRestrict; }
            set { pLanAddressRestrict = value; }
        }

        /// <summary>
        /// Private, so getInstance is the only way to obtain an object.
        /// </summary>
        private ManageSmartKey()
        {

        }

        /// <summary>
        /// Null until the first getInstance call, which creates it.
        /// </summary>
        private static ManageSmartKey instance;

    }//class
}//namespace
