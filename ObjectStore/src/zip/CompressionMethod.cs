namespace ObjectStore.Zip
{
	/// <summary>
	/// Defines the constants for the supported compression methods.
	/// </summary>
	public enum CompressionMethod
	{
		/// <summary>
		/// No compression.
		/// </summary>
		Stored = 0,
		//
		// Summary:
		//     The deflate compression method should be used.
		Deflated = 8,
	}
}
