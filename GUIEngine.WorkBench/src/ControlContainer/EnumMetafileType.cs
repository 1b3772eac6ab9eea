/// <summary>
/// Summary description for EnumMetafileType.
/// </summary>
namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Converts metafile types between the unqualified MetafileType type and
	/// System.Drawing.Imaging.MetafileType in both directions. Six members are paired by name:
	/// Invalid, Wmf, WmfPlaceable, Emf, EmfPlusOnly and EmfPlusDual. Both methods preset Invalid,
	/// so an unmatched input is reported as Invalid.
	/// </summary>
	internal class EnumMetafileType
	{
		/// <summary>
		/// Example: EmfPlusDual meets the last label and yields the System EmfPlusDual. An unlisted
		/// value skips every label and keeps the preset Invalid.
		/// </summary>
		public static System.Drawing.Imaging.MetafileType W2I_MetafileType(MetafileType enumObj) 
		{
			System.Drawing.Imaging.MetafileType result = System.Drawing.Imaging.MetafileType.Invalid;
			MetafileType enumParam = enumObj;

			switch (enumParam)
			{
				case MetafileType.Invalid:
					result = System.Drawing.Imaging.MetafileType.Invalid;
					break;
				case MetafileType.Wmf:
					result = System.Drawing.Imaging.MetafileType.Wmf;
					break;
				case MetafileType.WmfPlaceable:
					result = System.Drawing.Imaging.MetafileType.WmfPlaceable;
					break;
				case MetafileType.Emf:
					result = System.Drawing.Imaging.MetafileType.Emf;
					break;
				case MetafileType.EmfPlusOnly:
					result = System.Drawing.Imaging.MetafileType.EmfPlusOnly;
					break;
				case MetafileType.EmfPlusDual:
					result = System.Drawing.Imaging.MetafileType.EmfPlusDual;
					break;
			}
			return result;

		}

		/// <summary>
		/// Reverse of W2I_MetafileType with the same six labels. Each listed member maps back to
		/// itself, and unlisted System values become Invalid.
		/// </summary>
		public static MetafileType I2W_MetafileType(System.Drawing.Imaging.MetafileType enumObj) 
		{
			MetafileType result = MetafileType.Invalid;
			System.Drawing.Imaging.MetafileType enumParam = enumObj;
			switch (enumParam)
			{
				case System.Drawing.Imaging.MetafileType.Invalid:
					result = MetafileType.Invalid;
					break;
				case System.Drawing.Imaging.MetafileType.Wmf:
					result = MetafileType.Wmf;
					break;
				case System.Drawing.Imaging.MetafileType.WmfPlaceable:
					result = MetafileType.WmfPlaceable;
					break;
				case System.Drawing.Imaging.MetafileType.Emf:
					result = MetafileType.Emf;
					break;
				case System.Drawing.Imaging.MetafileType.EmfPlusOnly:
					result = MetafileType.EmfPlusOnly;
					break;
				case System.Drawing.Imaging.MetafileType.EmfPlusDual:
					result = MetafileType.EmfPlusDual;
					break;
			}
			return result;
		}
	}
}
