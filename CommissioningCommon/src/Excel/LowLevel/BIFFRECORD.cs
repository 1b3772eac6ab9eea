/*
 * Byte-sized codes for spreadsheet formula errors and a red or black color flag.
 */
namespace CommissioningCommon.Excel.LowLevel
{
	internal enum FORMULAERROR : byte
	{
		NULL = 0x00,
		DIV0 = 0x07,
		VALUE = 0x0F,
		REF = 0x17,
		NAME = 0x1D,
		NUM = 0x24,
		NA = 0x2A
	}


	internal enum DECOLOR : byte
	{
		DE_RED = 0x00,
		DE_BLACK = 0x01
	}
}
