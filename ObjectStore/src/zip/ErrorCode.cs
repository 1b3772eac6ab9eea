namespace ObjectStore.Zip
{
	/// <summary>
	/// Maps the defined error codes within the differen internal calls
	/// of external zip-libarary functions.
	/// All error codes in ObjectStore.Zip are negative and based on ErrorCode.Ok.
	/// </summary>
	/// <remarks>
	/// ErrorCode.Ok indicates that the call was succesful otherwise
	/// any operation may stop and an exception can fire.
	/// </remarks>
	internal enum ErrorCode
	{
		/// <summary>
		/// Ok, let's rock, no errors found in the external function call.
		/// </summary>
		Ok = 0,
		Error = -1,
		EndOfListOfFile = -100,
		ParameterError = -102,
		BadZipFile = -103,
		InternalError = -104,
		CrcError = -105
	}
}
