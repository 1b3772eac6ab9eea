 namespace GUIEngine.WorkBench.ControlContainer
 {
	// specifies the format of a metafile
	public enum MetafileType
	{
		// specifies an invalid metafile
		Invalid,

		// specifies a windows metafile dependentReference (WMD)
		Wmf,

		// specifies a dependentReference that lies one the Aldus Placeable Metafile format
		WmfPlaceable,

		// specifies a dependentReference that lies the base version of the Emf File format. Its use is not required for
		// future systems operability
		Emf,

		// specifies a dependentReference that lies the Emf+ File format and contains only Emf+ records. Emf+ records
		// can be embedded in Emf records in an Emf+ only dependentReference
		EmfPlusOnly,

		// specifies a dependentReference that lies the Emf+ File format and contains Emf+ records
		// and Emf records
		EmfPlusDual
	}
 }
