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
	internal struct ZipEntryInfo
	{
		public UInt32 Version;
		public UInt32 VersionNeeded;
		public UInt32 Flag;
		public UInt32 CompressionMethod;
		public UInt32 DosDate;
		public UInt32 Crc ;
		public UInt32 CompressedSize;
		public UInt32 UncompressedSize;
		public UInt32 FileNameLength;
		public UInt32 ExtraFieldLength;
		public UInt32 CommentLength;
		public UInt32 DiskStartNumber;
		public UInt32 InternalFileAttributes;
		public UInt32 ExternalFileAttributes;
		public ZipDateTimeInfo DateTime;
	}
}
