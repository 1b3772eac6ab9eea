namespace ObjectStore.Zip
{
	/// <summary>
	/// Indicates the append status of a written zip item.
	/// </summary>
	public enum AppendStatus
	{
		/// <summary>
		///  Item was created before the call of WriteItem (or WriteZipItem).
		/// </summary>
		Create = 0,
		/// <summary>
		/// Item was created after the call of WriteItem (or WriteZipItem).
		/// </summary>
		CreateAfter = 1,
		/// <summary>
		/// Item was append within a already existing zip item.
		/// </summary>
		AddInZip = 2
	}

}
