/*
 * Substream type codes that a BIFF workbook record stream can declare.
 */
namespace CommissioningCommon.Excel.LowLevel
{
	internal enum BIFFTYPE : ushort
	{
		WorkbookGlobals = 0x0005,
		VBModule = 0x0006,
		Worksheet = 0x0010,
		Chart = 0x0020,
		v4MacroSheet = 0x0040,
		v4WorkbookGlobals = 0x0100
	}
}
