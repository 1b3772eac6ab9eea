/*
 * Wraps two native libraries for reading and editing log definitions. ReadPVTDllWrapper opens a
 * PVT file through Read_PVT.dll and pages through its log names. LogEditorDllWrapper drives
 * LogEdit through a file-level step (LCTNew or LCTOpen, then LCTSave and LCTClose) and a per-log
 * step (LogEditNew or LogEditOpen, then the edit calls, then LogEditSave). Strings go to native
 * code either as BSTR paths, freed right after each call, or as zero-padded 41-byte buffers
 * holding the low byte of each character. Each wrapper stores the native status code in a static
 * field shared by all its methods and returns it at once.
 */
using System;
using System.Runtime.InteropServices;


namespace logEditor_middlelevel
{

    /// <summary>
    /// Summary description for ReadPVTDllWrapper.
    /// </summary>
    public class ReadPVTDllWrapper
    {
        /// <summary>
        /// Maximum name length in bytes; buffers get one extra byte, so a name that fills all 40
        /// bytes still ends with a zero.
        /// </summary>
        public const int DIM_OF_LOG_NAME = 40;

        //----------------------------
        //    Read_PVT_dll calls       
        //----------------------------
        /* variables */
        private static UInt16 retval;    
        /* Read_PVT.dll function calls */
        [DllImport("Read_PVT.dll") ] 
        private static extern UInt16 Open_file_PVT(IntPtr file_path, ref UInt32 VarPub_quante, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeConst=DIM_OF_LOG_NAME+1)] byte[] Appl_nome  ); 

        /// <summary>
        /// The first list argument is passed by value and the second comes back by ref. The name is
        /// written into caller-owned unmanaged memory of at least DIM_OF_LOG_NAME+1 bytes.
        /// </summary>
        [DllImport("Read_PVT.dll") ] 
        private static extern UInt16 Get_ListLog( UInt16 inizio_lista_VarPub,  ref UInt16 fine_lista_VarPub, IntPtr  Var_nome, ref UInt16 Codice      ); 

        /// <summary>
        /// Takes no arguments, so any list state it releases is held inside the native library.
        /// </summary>
        [DllImport("Read_PVT.dll")]
        private static extern void FreeList(  ); 

        //---------------------------------
        // Wrapper Functions
        //---------------------------------
        public ReadPVTDllWrapper()
        {
        }


        /// <summary>
        /// The path goes out as a BSTR and the application name comes back through a fixed byte
        /// buffer that is then turned into a string.
        /// </summary>
        static public UInt16 OpenFilePVT( string file_path, ref UInt32 num_VarPub, ref string app_name )
        {
            // The BSTR is unmanaged memory and must be freed after the call whether or not the
            // call succeeds.
            IntPtr path = Marshal.StringToBSTR(file_path);
            // 41 bytes, matching the SizeConst that the import declares for this buffer.
            byte[] appname = new Byte[DIM_OF_LOG_NAME+1];

            retval = Open_file_PVT( path, ref num_VarPub, appname );
            Marshal.FreeBSTR(path);

            /* get app name into string */
            string strAppName = "";
            for (int i=0 ; i < DIM_OF_LOG_NAME ; i++ )
            {
                // Stops at the first zero byte; if none appears, at most 40 bytes are read and
                // byte 40 is ignored.
                if( appname[i] == '\0' ) break;
                // Each byte becomes the char with the same code, so 0x41 gives 'A' and 0xE9 gives
                // 'é'.
                strAppName = strAppName + (char)appname[i];
            }
            app_name = strAppName;
            // The name is set even when the native call reports an error, so check the return
            // value before using it.
            return( retval );
    
        }

        /// <summary>
        /// var_nome is always replaced by a new 40-byte array; any array the caller passed in is
        /// not reused.
        /// </summary>
        static public UInt16 GetListLog( UInt16 inizio_lista_VarPub, ref UInt16 fine_lista_VarPub, ref byte[] var_nome, ref UInt16  Codice)
        {
            var_nome = new byte[DIM_OF_LOG_NAME];

            // One byte more than is copied back, leaving room for the native side to write a
            // terminator.
            IntPtr my_name = Marshal.AllocHGlobal(DIM_OF_LOG_NAME+1);

            retval = Get_ListLog( inizio_lista_VarPub, ref fine_lista_VarPub , my_name,  ref Codice   );

            // Copies exactly 40 raw bytes, zero terminator and any bytes after it included, so
            // callers must find the end of the name themselves.
            Marshal.Copy( my_name, var_nome, 0, DIM_OF_LOG_NAME);
            Marshal.FreeHGlobal(my_name);
            return( retval );
           
        }



        /// <summary>
        /// Thin pass-through to the native FreeList; it returns no status.
        /// </summary>
        static public void Free_List( )
        {
            FreeList(  );
        }

        
    }

    //-----------------------------------------------
    //     LogEdit Managed C# Wrapper
    //-----------------------------------------------
    public class LogEditorDllWrapper
    {

        /// <summary>
        /// Same limit as in ReadPVTDllWrapper; the two are declared separately and must stay equal
        /// for the buffers to agree.
        /// </summary>
        public const int DIM_OF_LOG_NAME = 40;
     

        /// <summary>
        /// Pack = 1 removes padding, so the unmanaged size is 62 bytes (2 + 40 + 4×2 + 2×4 + 2×2).
        /// Field order and sizes must match what Log_GetLog writes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct log_info_struct
        {
            public UInt16 LOG_TIPO;
            /// <summary>
            /// Marshalled inline as exactly 40 bytes; no extra terminator byte is reserved in the
            /// struct.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = DIM_OF_LOG_NAME)]
            public byte[] LOG_NOME;
            public UInt16 FLASH_OCCUPATA;
            public UInt16 EVENTLOG_NUM_RECORD;
            public UInt16 EVENTLOG_NUM_EVENTI;
            public UInt16 EVENTLOG_NUM_VARIABILI;
            public UInt32 FREQLOG_SAMPLE_TIME;
            public UInt32 FREQLOG_TOTAL_TIME;
            public UInt16 FREQLOG_NUM_VARIABILI;
            public UInt16 FREQLOG_STOP_EVENT;
        }


        //----------------------------
        //    LogEdit_dll calls       
        //----------------------------

        /* flash size */
        public const ushort FLASH_SIZE_1MB                	=0x0001;
        public const ushort FLASH_SIZE_2MB                	=0x0002;

        /* log type */
        public const ushort LOG_TYPE_EVENT                		=0x0001;
        public const ushort LOG_TYPE_FREQ                 		=0x0002;

        /* variable list function (for setting new list of log) */
        public const ushort ADD_FUNCTION                  		=0x0001;
        public const ushort REMOVE_FUNCTION               		=0x0002;

        /* saving file mode */
        public const ushort SAVE_MODE                     			=0x0001;
        public const ushort SAVEAS_MODE                   		=0x0002;

        /* return values */
        public const ushort RETVAL_OK                     			=0;
        /// <summary>
        /// Alias of RETVAL_OK, so both names compare equal to 0.
        /// </summary>
        public const ushort ERROR_FREE                    			=RETVAL_OK;
        public const ushort RETVAL_ERROR                  			=1;        
        public const ushort FLASH_SIZE_REQUIRED               		=21;
        



        [DllImport("LogEdit")] 
        private static extern UInt16 Get_DLL_Version();

        [DllImport("LogEdit")] 
        private static extern UInt16 Get_Result( ref UInt16 resultCode );
       
        [DllImport("LogEdit")] 
        private static extern UInt16 Set_Endian_Type( UInt16 EndianType);

        /// <summary>
        /// Both the application name and the path go out through buffers the wrapper fills; the
        /// [In, Out] byte array also lets native code write back into it.
        /// </summary>
        [DllImport("LogEdit")] 
        private static extern UInt16 LCT_Open(IntPtr file_path,  [In, Out, MarshalAs(UnmanagedType.LPArray, SizeConst=DIM_OF_LOG_NAME+1)] byte[] Appl_nome);

        [DllImport("LogEdit")] 
        private static extern UInt16 LCT_New(IntPtr  file_path, UInt16 FlashSize,  [In, Out, MarshalAs(UnmanagedType.LPArray, SizeConst=DIM_OF_LOG_NAME+1)] byte[] Appl_nome );

        /// <summary>
        /// Appl_nome is raw unmanaged memory; LCTGetInfo allocates 41 bytes for it.
        /// </summary>
        [DllImport("LogEdit")] 
        private static extern UInt16 LCT_GetInfo( ref UInt16 Flash_Size, ref UInt16 EventLog_quanti,  ref UInt16 FreqLog_quanti, ref UInt16 Flash_Occupata, IntPtr Appl_nome);

        [DllImport("LogEdit")] 
        private static extern UInt16 LCT_SetProp( UInt16 Flash_Size);

        [DllImport("LogEdit")] 
        private static extern UInt16 LCT_Save( UInt16 Mode, IntPtr  new_file_path);

        [DllImport("LogEdit")] 
        private static extern UInt16 LCT_Close();

        /// <summary>
        /// Log_info points to one log_info_struct laid out as above; LogGetLog supplies and frees
        /// that block.
        /// </summary>
        [DllImport("LogEdit")] 
        private static extern UInt16 Log_GetLog( UInt16 inizio_lista_Log, ref UInt16 fine_lista_Log, IntPtr Log_info );


        [DllImport("LogEdit")] 
        private static extern UInt16 Log_GetEvent( [In, Out, MarshalAs(UnmanagedType.LPArray, SizeConst=DIM_OF_LOG_NAME+1)] byte[] Log_nome,  UInt16 inizio_lista_Log,  ref UInt16 fine_lista_Log, ref UInt16 Cod_Evento);

        [DllImport("LogEdit")] 
        private static extern UInt16 Log_GetVariable( [In, Out, MarshalAs(UnmanagedType.LPArray, SizeConst=DIM_OF_LOG_NAME+1)] byte[] Log_nome,  UInt16 inizio_lista_Var,  ref UInt16 fine_lista_Var,  ref UInt16 Cod_Evento);

        [DllImport("LogEdit")] 
        private static extern UInt16 Log_Edit_Open( [In, Out, MarshalAs(UnmanagedType.LPArray, SizeConst=DIM_OF_LOG_NAME+1)] byte[] Log_nome  );

        [DllImport("LogEdit")] 
        private static extern UInt16 Log_Edit_New( [In, Out, MarshalAs(UnmanagedType.LPArray, SizeConst=DIM_OF_LOG_NAME+1)] byte[] Log_nome, UInt16 Log_tipo);

        [DllImport("LogEdit")] 
        private static extern UInt16 Log_Edit_NumRecord( UInt16 NumRecord);

        [DllImport("LogEdit")] 
        private static extern UInt16 Log_Edit_Freq( UInt32 SampleTime, UInt32 TotalTime);

        [DllImport("LogEdit")] 
        private static extern UInt16 Log_Edit_Event( UInt16 Add_or_Remove, UInt16 Cod_Event);

        [DllImport("LogEdit")] 
        private static extern UInt16 Log_Edit_Variable( UInt16 Add_or_Remove, UInt16 Cod_Variable);

        [DllImport("LogEdit")] 
        private static extern UInt16 Log_Edit_StopEvent( UInt16 Add_or_Remove, UInt16 Cod_Event);

        [DllImport("LogEdit")] 
        private static extern UInt16 Log_Edit_Save();

        [DllImport("LogEdit")] 
        private static extern UInt16 Log_Erase( [In, Out, MarshalAs(UnmanagedType.LPArray, SizeConst=DIM_OF_LOG_NAME+1)] byte[] Log_nome);






        //---------------------------------
        // Wrapper Functions
        //---------------------------------
        public LogEditorDllWrapper()
        {
        }


        /* variables */
        private static UInt16 retval;        
	   
        static public UInt16 GetDLLVersion()
        {
            retval = Get_DLL_Version();
            return( retval );
        }


        static public UInt16 GetResult( ref UInt16 result_Code )
        {
            retval = Get_Result(ref result_Code);
            return( retval );
        }


        static public UInt16 SetEndianType( UInt16 endian_type )
        {
            retval = Set_Endian_Type( endian_type);
            return( retval );
        }



        /// <summary>
        /// The four counters come back through ref. The application name comes back through
        /// unmanaged memory and is converted exactly as in OpenFilePVT.
        /// </summary>
        static public UInt16 LCTGetInfo( ref UInt16 Flash_Size, ref UInt16 EventLog_quanti, ref UInt16 FreqLog_quanti, ref UInt16 Flash_Occupata, ref string ApplName )
        {
            byte[] Appl_nome = new Byte[41];
            IntPtr my_name = Marshal.AllocHGlobal(41);

            retval = LCT_GetInfo( ref Flash_Size, ref EventLog_quanti,  ref FreqLog_quanti, ref Flash_Occupata, my_name);

            // Copies all 41 bytes, but the loop below reads only up to DIM_OF_LOG_NAME bytes or to
            // the first zero.
            Marshal.Copy( my_name, Appl_nome, 0, 41);
            Marshal.FreeHGlobal(my_name);
             /* get app name into string */
            ApplName = "";
            for (int i=0 ; i < DIM_OF_LOG_NAME ; i++ )
            {
                if( Appl_nome[i] == '\0' ) break;
                ApplName = ApplName + (char)Appl_nome[i];
            }
            return( retval );
        }


        /// <summary>
        /// Builds the zero-padded name buffer and passes the path as a BSTR. LCTNew and the
        /// log-name wrappers below build their name buffers the same way.
        /// </summary>
        static public UInt16 LCTOpen( string file_Name, string applic_name )
        {

	        char [] Appl_Name = applic_name.ToCharArray();
            byte[] Appl_nome = new Byte[DIM_OF_LOG_NAME+1];

            // The new array already holds zeros, so this loop only restates that the buffer starts
            // empty.
            for (int i=0 ; i < DIM_OF_LOG_NAME ; i++){ Appl_nome[i] = 0; }
            
            // GetUpperBound is length minus one, so only names of up to 128 characters are copied.
            // Longer names are sent with every byte still zero.
            if (Appl_Name.GetUpperBound(0) < 128 )
            {
		        // Copies at most 40 characters, keeping only the low byte of each: "ABC" gives 41
		        // 42 43 followed by zeros, and a 45-character name keeps its first 40. A character
		        // such as U+0100 becomes 0, which ends the name early.
		        for ( int ik = 0 ; ik < Appl_Name.GetLength(0) && ik < DIM_OF_LOG_NAME; ik++ )
			        Appl_nome[ik] = (byte)(Appl_Name[ik] & 0x00FF );
            }
            
            IntPtr name = Marshal.StringToBSTR(file_Name);
            
            retval = LCT_Open( name, Appl_nome );
            // Frees the BSTR right after the call; the native side must not keep the pointer.
            Marshal.FreeBSTR(name);

            return( retval );
        }


        /// <summary>
        /// Same buffer rules as LCTOpen; flash_size is meant to take FLASH_SIZE_1MB or
        /// FLASH_SIZE_2MB.
        /// </summary>
        static public UInt16 LCTNew( string file_Name, UInt16 flash_size, string applic_name )
        {

	        char [] Appl_Name = applic_name.ToCharArray();
            byte[] Appl_nome = new Byte[41];

            for (int i=0 ; i < 41 ; i++){ Appl_nome[i] = 0; }
            
            if( Appl_Name.GetUpperBound(0) < 128 )
            {
		        for ( int ik = 0 ; ik < Appl_Name.GetLength(0) && ik < DIM_OF_LOG_NAME; ik++ )
			        Appl_nome[ik] = (byte)(Appl_Name[ik] & 0x00FF );
            }
            
            IntPtr name = Marshal.StringToBSTR(file_Name);

            retval = LCT_New( name, flash_size, Appl_nome );
            Marshal.FreeBSTR(name);

            return( retval );
        }

        static public UInt16 LCTSetProp( UInt16 flash_size )
        {
            retval = LCT_SetProp( flash_size );
            return( retval );
        }

        /// <summary>
        /// mode is meant to be SAVE_MODE or SAVEAS_MODE; the file name is converted to a BSTR
        /// whatever the mode.
        /// </summary>
        static public UInt16 LCTSave( UInt16 mode, string new_file_name )
        {
            IntPtr name = Marshal.StringToBSTR(new_file_name);
            retval = LCT_Save( mode, name );
            Marshal.FreeBSTR(name);
            return( retval );
        }
        
        static public UInt16 LCTClose()
        {
            retval = LCT_Close();
            return( retval );
        }



        /// <summary>
        /// logInfo travels both ways: its current contents are copied to unmanaged memory, the
        /// native call may overwrite them, and the result is read back into the caller's variable.
        /// </summary>
        static public UInt16 LogGetLog( UInt16 inizioLista, ref UInt16 fineLista, ref log_info_struct logInfo )
        {
            // 62 bytes, from Marshal.SizeOf of the packed struct.
            IntPtr log_info = Marshal.AllocHGlobal(Marshal.SizeOf(logInfo));
            Marshal.StructureToPtr( logInfo, log_info, true );
            retval = Log_GetLog(inizioLista, ref fineLista, log_info);

		    // Replaces the caller's struct even when the call reports an error, so check retval
		    // before trusting the fields.
		    logInfo = (log_info_struct)Marshal.PtrToStructure(log_info, typeof(log_info_struct));
            // Freed only after PtrToStructure has copied the data out.
            Marshal.FreeHGlobal(log_info);
            return( retval );
        }

        /// <summary>
        /// The log is named by string and converted to the 41-byte buffer; the list arguments pass
        /// straight through.
        /// </summary>
        static public UInt16 LogGetEvent( string log_name, UInt16 inzioLista, ref UInt16 fineLista, ref UInt16 codEvento )
        {
	        char [] Log_Name = log_name.ToCharArray();
            byte[] Log_nome = new Byte[41];

            for (int i=0 ; i < 41 ; i++){ Log_nome[i] = 0; }
            
            if( Log_Name.GetUpperBound(0) < 128 )
            {
		        for ( int ik = 0 ; ik < Log_Name.GetLength(0) && ik < DIM_OF_LOG_NAME; ik++ )
			        Log_nome[ik] = (byte)(Log_Name[ik] & 0x00FF );
            }

            retval = Log_GetEvent( Log_nome, inzioLista, ref fineLista, ref codEvento );
            return( retval );
        }


        /// <summary>
        /// Same conversion and list arguments as LogGetEvent; the code found comes back through
        /// codEvento.
        /// </summary>
        static public UInt16 LogGetVariable( string log_name, UInt16 inizioLista, ref UInt16 fineLista, ref UInt16 codEvento )
        {
	        char [] Log_Name = log_name.ToCharArray();
            byte[] Log_nome = new Byte[41];

            for (int i=0 ; i < 41 ; i++){ Log_nome[i] = 0; }
            
            if( Log_Name.GetUpperBound(0) < 128 )
            {
		        for ( int ik = 0 ; ik < Log_Name.GetLength(0) && ik < DIM_OF_LOG_NAME; ik++ )
			        Log_nome[ik] = (byte)(Log_Name[ik] & 0x00FF );
            }

            retval = Log_GetVariable( Log_nome, inizioLista, ref fineLista, ref codEvento );
            return( retval );
        }




        /// <summary>
        /// Same name conversion as the other log calls.
        /// </summary>
        static public UInt16 LogEditOpen( string log_name )
        {
	        char [] Log_Name = log_name.ToCharArray();
            byte[] Log_nome = new Byte[41];

            for (int i=0 ; i < 41 ; i++){ Log_nome[i] = 0; }
            
            if( Log_Name.GetUpperBound(0) < 128 )
            {
		        for ( int ik = 0 ; ik < Log_Name.GetLength(0) && ik < DIM_OF_LOG_NAME; ik++ )
			        Log_nome[ik] = (byte)(Log_Name[ik] & 0x00FF );
            }

            retval = Log_Edit_Open( Log_nome );

            return( retval );
        }



        /// <summary>
        /// log_type is meant to be LOG_TYPE_EVENT or LOG_TYPE_FREQ.
        /// </summary>
        static public UInt16 LogEditNew( string log_name, UInt16 log_type )
        {
	        char [] Log_Name = log_name.ToCharArray();
            byte[] Log_nome = new Byte[41];

            for (int i=0 ; i < 41 ; i++){ Log_nome[i] = 0; }
            
            if( Log_Name.GetUpperBound(0) < 128 )
            {
		        for ( int ik = 0 ; ik < Log_Name.GetLength(0) && ik < DIM_OF_LOG_NAME; ik++ )
			        Log_nome[ik] = (byte)(Log_Name[ik] & 0x00FF );
            }

            retval = Log_Edit_New( Log_nome, log_type );

            return( retval );
        }


        static public UInt16 LogEditNumRecord( UInt16 num_record )
        {
            retval = Log_Edit_NumRecord( num_record );
            return( retval );
        }


        static public UInt16 LogEditFreq( UInt32 SampleTime, UInt32 TotalTime )
        {
            retval = Log_Edit_Freq( SampleTime, TotalTime );
            return( retval );
        }


        /// <summary>
        /// Add_or_Remove is meant to be ADD_FUNCTION or REMOVE_FUNCTION; LogEditVariable and
        /// LogEditStopEvent take the same flag.
        /// </summary>
        static public UInt16 LogEditEvent( UInt16 Add_or_Remove, UInt16 Cod_Event )
        {
            retval = Log_Edit_Event( Add_or_Remove, Cod_Event );
            return( retval );
        }


        static public UInt16 LogEditVariable( UInt16 Add_or_Remove, UInt16 Cod_Variable )
        {
            retval = Log_Edit_Variable( Add_or_Remove, Cod_Variable );
            return( retval );
        }


        static public UInt16 LogEditStopEvent( UInt16 Add_or_Remove, UInt16 Cod_Event )
        {
            retval = Log_Edit_StopEvent( Add_or_Remove, Cod_Event );
            return( retval );
        }


        /// <summary>
        /// Pass-through for the native Log_Edit_Save, which takes no arguments.
        /// </summary>
        static public UInt16 LogEditSave( )
        {
            retval = Log_Edit_Save( );
            return( retval );
        }



        /// <summary>
        /// Same name conversion as LogEditOpen; only the buffer and the native status cross the
        /// boundary.
        /// </summary>
        static public UInt16 LogErase( string log_name )
        {
	        char [] Log_Name = log_name.ToCharArray();
            byte[] Log_nome = new Byte[41];

            for (int i=0 ; i < 41 ; i++){ Log_nome[i] = 0; }
            
            if( Log_Name.GetUpperBound(0) < 128 )
            {
		        for ( int ik = 0 ; ik < Log_Name.GetLength(0) && ik < DIM_OF_LOG_NAME; ik++ )
			        Log_nome[ik] = (byte)(Log_Name[ik] & 0x00FF );
            }

            retval = Log_Erase( Log_nome );

            return( retval );
        }



    }

}
