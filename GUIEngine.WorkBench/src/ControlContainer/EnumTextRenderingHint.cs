/// <summary>
/// Summary description for EnumTextRenderingHint.
/// </summary>
namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Translates text rendering hints between the unqualified TextRenderingHint type and
	/// System.Drawing.Text.TextRenderingHint, one static method per direction. Six members are
	/// paired by name: SystemDefault, SingleBitPerPixelGridFit, SingleBitPerPixel,
	/// AntiAliasGridFit, AntiAlias and ClearTypeGridFit. Both methods preset SystemDefault, so an
	/// input that matches no label comes out as SystemDefault.
	/// </summary>
	internal class EnumTextRenderingHint
	{
		/// <summary>
		/// Example: ClearTypeGridFit matches the last label and yields the System ClearTypeGridFit.
		/// A value outside the six labels keeps the preset SystemDefault, the same result a real
		/// SystemDefault input gives.
		/// </summary>
		public static System.Drawing.Text.TextRenderingHint W2I_TextRenderingHint(TextRenderingHint enumObj) 
		{
			System.Drawing.Text.TextRenderingHint result = System.Drawing.Text.TextRenderingHint.SystemDefault;
			TextRenderingHint enumParam = enumObj;

			switch (enumParam)
			{
				case TextRenderingHint.SystemDefault:
					result = System.Drawing.Text.TextRenderingHint.SystemDefault;
					break;
				case TextRenderingHint.SingleBitPerPixelGridFit:
					result = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
					break;
				case TextRenderingHint.SingleBitPerPixel:
					result = System.Drawing.Text.TextRenderingHint.SingleBitPerPixel;
					break;
				case TextRenderingHint.AntiAliasGridFit:
					result = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
					break;
				case TextRenderingHint.AntiAlias:
					result = System.Drawing.Text.TextRenderingHint.AntiAlias;
					break;
				case TextRenderingHint.ClearTypeGridFit:
					result = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
					break;
			}
			return result;

		}

		/// <summary>
		/// Mirror of W2I_TextRenderingHint with the same six labels in the same order. Each listed
		/// hint maps back to itself, and unlisted System values become SystemDefault.
		/// </summary>
		public static TextRenderingHint I2W_TextRenderingHint(System.Drawing.Text.TextRenderingHint enumObj) 
		{
			TextRenderingHint result = TextRenderingHint.SystemDefault;
			System.Drawing.Text.TextRenderingHint enumParam = enumObj;
			switch (enumParam)
			{
				case System.Drawing.Text.TextRenderingHint.SystemDefault:
					result = TextRenderingHint.SystemDefault;
					break;
				case System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit:
					result = TextRenderingHint.SingleBitPerPixelGridFit;
					break;
				case System.Drawing.Text.TextRenderingHint.SingleBitPerPixel:
					result = TextRenderingHint.SingleBitPerPixel;
					break;
				case System.Drawing.Text.TextRenderingHint.AntiAliasGridFit:
					result = TextRenderingHint.AntiAliasGridFit;
					break;
				case System.Drawing.Text.TextRenderingHint.AntiAlias:
					result = TextRenderingHint.AntiAlias;
					break;
				case System.Drawing.Text.TextRenderingHint.ClearTypeGridFit:
					result = TextRenderingHint.ClearTypeGridFit;
					break;
			}
			return result;
		}
	}
}
