 namespace GUIEngine.WorkBench.ControlContainer
 {
	// header structure precededing an Aldus Placeable Metafile
	public interface IWmfPlaceableFileHeader
	{
		// gets or sets the logical coordinates of the lower- right corner of the bounding rectangle of the image
		short BboxBottom {get; set;}

		// gets or sets the logical coordinates of the upper-left corner of the bounding rectangle of the image
		short BboxLeft {get; set;}

		// gets or sets the logical coordinates of the lower- right corner of the bounding rectangle of the image
		short BboxRight {get; set;}

		// gets or sets the logical coordinates of the upper-left corner of the bounding rectangle of the image
		short BboxTop {get; set;}

		// gets or sets the checksum value for the previous 10 WORD fields. The checksum is the XOR of all 16-words
		short Checksum {get; set;}

		// gets or sets the metafile handle. This field is unused. Must be set to NULL. not CLSID!
        short Hmf {get; set;}

		// gets or sets the number of metafile units per inch. The convention is 1440 units per inch, meaning that a 3x6-inch metafile on a screen appears as 4320 x 8640
		short Inch {get; set;}

		// gets or sets the magic number( which is unique) for the Aldus Placeable Metafile. The value in this field must be 0x9ac6cdd7, or -1698247209d
		int Key  {get; set;}

		// gets or sets the reserved value. This field must be set to 0
		int Reserved {get; set;}

		// returns true if the input object equals this header
		bool Equals(object obj);
	}
 }
