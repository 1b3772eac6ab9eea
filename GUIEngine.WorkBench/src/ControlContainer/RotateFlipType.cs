 using System.Drawing;

 namespace GUIEngine.WorkBench.ControlContainer
 {
	/*
	// specifies the amount to rotate and wether to flip the image
	*/
	public enum RotateFlipType
	{
		Rotate180FlipXY,
		Rotate270FlipXY,
		Rotate180FlipNone,
		Rotate90FlipXY,
		Rotate180FlipY,
		Rotate90FlipX,
		Rotate180FlipX,
		Rotate90FlipY,
		RotateNoneFlipNone = Rotate180FlipXY, Rotate90FlipNone = Rotate270FlipXY, Rotate270FlipNone = Rotate90FlipXY, RotateNoneFlipX = Rotate180FlipY, Rotate270FlipX = Rotate90FlipY
	}
 }
