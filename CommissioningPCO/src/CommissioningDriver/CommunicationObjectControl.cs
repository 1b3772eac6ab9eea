/*
 * The driver's command and result codes as TestManager names them (written from that caller and
 * from the driver contract of IDriver, ConnectionPco and NANDControl). A command answers 0 when
 * the driver took it (and, when it runs at once, already processed it), 2 while its service is
 * still communicating and 3 when it failed; Get_ServiceStatus then gives the service's result code.
 */
using Ret = IDriver.IDriver.DLL_RET_VALUES;

namespace CommissioningDriver
{
    public static class CommunicationObjectControl
    {
        public const ushort COMMAND_PROCESSED = 0, COMMAND_ACCEPTED = 0, COMMAND_BUSY = (ushort)Ret.COMMUNICATING, COMMAND_ERROR = 3;

        /// <summary>Connect_Device's protocol (PPP, as ConnectionPco uses it) and its serial speed index (19200 baud).</summary>
        public const ushort COMMAND_LISTEN = 2, MODE_SERIAL = 1;

        public const ushort SERVICE_RESPONSE_OK = (ushort)Ret.EXECUTED_SUCCESSFULLY;
        public const ushort NAND_NOT_FOUND = (ushort)Ret.PCONOMEMORYAVAILABLE, NAND_READ_ERROR = (ushort)Ret.READERROREEPROM,
            NAND_WRITE_ERROR_FILE_TOO_LARGE = (ushort)Ret.FILETOOLARGE;

        /// <summary>File types of Nand_Upload and Verify_File, the numbers NANDControl passes.</summary>
        public const ushort TYPE_NONE = 0, TYPE_DEV = 3, TYPE_IUP = 5, TYPE_EXE = 6, TYPE_GRT = 7, TYPE_OED = 8, TYPE_SGN = 9,
            TYPE_BLX = 10, TYPE_PVT = 11, TYPE_LCT = 12, TYPE_LOG = 13;
    }
}
