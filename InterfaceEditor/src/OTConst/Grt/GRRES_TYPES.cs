/*
 * Holds upper-case file extension strings, without leading dots, for seven resource kinds; fonts
 * have two extensions.
 */
namespace OTConst.Grt
{
	/// <summary>
	/// Summary description for GRRESTYPE.
	/// </summary>
	public class GRRES_TYPES
	{

		public const string IMAGE_EXT = "BMP";
		public const string ANIMATION_EXT = "ANC";
		public const string AREA_EXT = "TKS";
		public const string GRAPH_EXT = "GRS";
		public const string FONT_EXT = "CFM";
		public const string FONT1_EXT = "FONT";
		public const string FW_EXT = "FWC";
	}
}
