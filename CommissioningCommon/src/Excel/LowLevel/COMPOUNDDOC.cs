/*
 * Sentinel values that mark special sectors in a compound file's allocation table, and byte codes
 * for directory entry types.
 */
using System;

namespace CommissioningCommon.Excel.LowLevel
{
	internal enum FATMARKERS : UInt32
	{
		FAT_EndOfChain = 0xFFFFFFFE,
		FAT_FreeSpace = 0xFFFFFFFF,
		FAT_FatSector = 0xFFFFFFFD,
		FAT_DifSector = 0xFFFFFFFC
	}

	internal enum STGTY : byte
	{
		STGTY_INVALID = 0x00,
		STGTY_STORAGE = 0x01,
		STGTY_STREAM = 0x02,
		STGTY_LOCKBYTES = 0x03,
		STGTY_PROPERTY = 0x04,
		STGTY_ROOT = 0x05
	}
}
