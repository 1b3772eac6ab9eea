using System;

namespace ObjectStore.Zip
{
	/// <summary>
	/// Stores some global information about the zipped data file.
	/// </summary>
	internal struct ZipFileInfo
	{
		/// <summary>
		/// Number of packed data items within this zip file.
		/// </summary>
		public UInt32 EntryCount;
		/// <summary>
		/// Number of byted used for an optional comment at the end of this zip file.
		/// </summary>
		public UInt32 CommentLength;
	}
}
