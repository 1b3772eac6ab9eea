using System;

namespace ObjectStore.Zip
{
	/// <summary>
	/// Stores within the information within a zipped data item
	/// </summary>
	/// <remarks>
	/// ZipFileEntryInfo and ZipEntryInfo stores information about the packed item
	/// within the zipped data file.
	/// </remarks>
	internal struct ZipFileEntryInfo
	{
		public ZipDateTimeInfo DateTime;
		public UInt32 DosDate;
		public UInt32 InternalFileAttributes;
		public UInt32 ExternalFileAttributes;		
	}
}
