 using System.Drawing.Imaging;

 namespace GUIEngine.WorkBench.ControlContainer
 {
	/*
	// specifies what access you want to a locked BitmapData
	*/
	public enum ImageLockMode
	{
		ReadOnly = 1,

		WriteOnly,

		ReadWrite,

		UserInputBuffer
	}
 }
