namespace CommissioningPCO
{
	/// <summary>
	/// The interface used to read and write a GUI. Every change by the operator should obligtory call Vars.WriteVariableValue(...) (?)
	/// Every GUI has a reference to Vars for read and write variables to and from the pco.
	/// </summary>
	public interface IReadWriteVariable
	{
		/// <summary>
		/// Read variable from RTDB to GUI form
		/// </summary>
		void ReadVars();
		/// <summary>
		/// Write variables from CommissioningCommon.Vars to RTDB
		/// </summary>
		void WriteVars();

		/// <summary>
		/// Read variables from CommissioningCommon.Vars into the form
		/// </summary>
		void UpdateVars();
	}
}
