namespace ObjectStore.Zip
{
	/// <summary>
	/// Defines the constants for the various supported compression levels.
	/// </summary>
	public enum CompressionLevel
	{
		// Summary:
		//     Default value for a CompressionLevel.
		Default = 0,
		//
		// Summary:
		//     No compression.
		None = 0,
		//
		// Summary:
		//     Compresses faster at the expense of file size.
		Fastest = 1,
		Average = 5,
		//
		// Summary:
		//     Compresses slower to produce a smaller file.
		Smallest = 9,
	}
}
