 namespace GUIEngine.WorkBench.ControlContainer
 {
	// controls how an image is handled in the IGUIPictureBox
	public enum PictureBoxSizeMode
	{
		// the image is placed in the upper left corner of the IGUIPictureBox. The image is clipped if it is larger than the dependentReference used to display the image
		Normal,

		// the image within the dependentReference used to display the image is strecthed or shrunk to fit the size of the IGUIPictureBox
		StretchImage,

		// the dependentReference is sized equal to the size of the image that it displays
		AutoSize,

		// the image is displayed in the center is clipped if it is larger than the dependentReference in which it is displayed
		CenterImage,

		// the size of the image is increased or decreased maintaining the size ratio
		Zoom
	}
 }
