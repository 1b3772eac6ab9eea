/*
 * Holds the names of editor option settings: grid options, default colors, fonts and attributes
 * for text and variable items, and text image, animation, chaining and key press options. Each
 * value spells its member name exactly, so the member and the stored text can be used
 * interchangeably.
 */
namespace OTConst.UserInterface 
{
	/// <summary>
	/// Summary description for OptionName.
	/// </summary>
	public class OptionName
	{
		public const string SnapToGrid = "SnapToGrid";
		public const string ShowGrid = "ShowGrid";
		public const string GridSize = "GridSize";
		
		public const string PGD23_BackColor = "PGD23_BackColor";
		
		/// <summary>
		/// The five Text settings mirror the five Var settings below, differing only in the Text or
		/// Var part of the name.
		/// </summary>
		public const string PGD23Text_FontName = "PGD23Text_FontName";
		public const string PGD23Text_FontHeight = "PGD23Text_FontHeight";
		public const string PGD23Text_ColorFontFore = "PGD23Text_ColorFontFore";
		public const string PGD23Text_ColorFontBack = "PGD23Text_ColorFontBack";
		public const string PGD23Text_Attribute = "PGD23Text_Attribute";
	
		public const string PGD23Var_FontName = "PGD23Var_FontName";
		public const string PGD23Var_FontHeight = "PGD23Var_FontHeight";
		public const string PGD23Var_ColorFontFore = "PGD23Var_ColorFontFore";
		public const string PGD23Var_ColorFontBack = "PGD23Var_ColorFontBack";
		public const string PGD23Var_Attribute = "PGD23Var_Attribute";

		public const string AllowToConnectMasksOfVariousType = "AllowToConnectMasksOfVariousType";

		public const string TextImage_FontType = "TextImage_FontType";
		public const string TextImage_FontHeight = "TextImage_FontHeight";

		/// <summary>
		/// These two values equal the same-named keys in KEYPropBag.
		/// </summary>
		public const string TextImage_TextFactor = "TextImage_TextFactor";
		public const string TextImage_ProportionalCharWidth = "TextImage_ProportionalCharWidth"; 
		
		public const string PGD23_ActivateAnc = "PGD23_ActivateAnc";
		
		public const string Mode_Chain = "Mode_Chain";

 		public const string KFE_CombinedKeyPress = "KFE_CombinedKeyPress";   

		public const string KFE_Text_FontHeight = "KFE_Text_FontHeight";


	}
}
