 namespace GUIEngine.WorkBench.ControlContainer
 {
	/*
	// specifies the order for matrix  transform operations
	*/
	public enum  MatrixOrder
	{
		Prepend,

		Append
	}
 }
