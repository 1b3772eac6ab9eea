/// <summary>
/// Summary description for EnumCopyPixelOperation.
/// </summary>
namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Translates pixel copy operations between the unqualified CopyPixelOperation type and
	/// System.Drawing.CopyPixelOperation, using one static method per direction. Each method is a
	/// switch of seventeen name-for-name labels, from Blackness through Whiteness. Both methods
	/// preset Blackness, so anything that equals no label is returned as Blackness. Pairing is by
	/// name, so the two types need not agree on underlying numbers.
	/// </summary>
	internal class EnumCopyPixelOperation
	{
		/// <summary>
		/// The switch compares the whole input against each label, and only an exact match is
		/// translated. An input carrying any extra bits beyond a label's value, or an integer cast
		/// to the type that names no member, falls through to the preset Blackness.
		/// </summary>
		public static System.Drawing.CopyPixelOperation W2I_CopyPixelOperation(CopyPixelOperation enumObj) 
		{
			// Blackness serves both as its own mapping and as the fallback. A Blackness result
			// does not prove the input was Blackness.
			System.Drawing.CopyPixelOperation result = System.Drawing.CopyPixelOperation.Blackness;
			CopyPixelOperation enumParam = enumObj;

			switch (enumParam)
			{
				case CopyPixelOperation.Blackness:
					result = System.Drawing.CopyPixelOperation.Blackness;
					break;
				// CaptureBlt is matched here only when it is the entire value, like every other
				// label.
				case CopyPixelOperation.CaptureBlt:
					result = System.Drawing.CopyPixelOperation.CaptureBlt;
					break;
				case CopyPixelOperation.DestinationInvert:
					result = System.Drawing.CopyPixelOperation.DestinationInvert;
					break;
				case CopyPixelOperation.MergeCopy:
					result = System.Drawing.CopyPixelOperation.MergeCopy;
					break;
				case CopyPixelOperation.MergePaint:
					result = System.Drawing.CopyPixelOperation.MergePaint;
					break;
				// NoMirrorBitmap also needs an exact match. No label tests for it as one part of a
				// larger value.
				case CopyPixelOperation.NoMirrorBitmap:
					result = System.Drawing.CopyPixelOperation.NoMirrorBitmap;
					break;
				case CopyPixelOperation.NotSourceCopy:
					result = System.Drawing.CopyPixelOperation.NotSourceCopy;
					break;
				case CopyPixelOperation.NotSourceErase:
					result = System.Drawing.CopyPixelOperation.NotSourceErase;
					break;
				case CopyPixelOperation.PatCopy:
					result = System.Drawing.CopyPixelOperation.PatCopy;
					break;
				case CopyPixelOperation.PatInvert:
					result = System.Drawing.CopyPixelOperation.PatInvert;
					break;
				case CopyPixelOperation.PatPaint:
					result = System.Drawing.CopyPixelOperation.PatPaint;
					break;
				case CopyPixelOperation.SourceAnd:
					result = System.Drawing.CopyPixelOperation.SourceAnd;
					break;
				case CopyPixelOperation.SourceCopy:
					result = System.Drawing.CopyPixelOperation.SourceCopy;
					break;
				case CopyPixelOperation.SourceErase:
					result = System.Drawing.CopyPixelOperation.SourceErase;
					break;
				case CopyPixelOperation.SourceInvert:
					result = System.Drawing.CopyPixelOperation.SourceInvert;
					break;
				case CopyPixelOperation.SourcePaint:
					result = System.Drawing.CopyPixelOperation.SourcePaint;
					break;
				case CopyPixelOperation.Whiteness:
					result = System.Drawing.CopyPixelOperation.Whiteness;
					break;
			}
			return result;

		}

		/// <summary>
		/// Mirror of W2I_CopyPixelOperation with the same seventeen labels in the same order. Each
		/// listed member survives a round trip through both methods.
		/// </summary>
		public static CopyPixelOperation I2W_CopyPixelOperation(System.Drawing.CopyPixelOperation enumObj) 
		{
			// Any System value outside the seventeen labels lands here and returns Blackness.
			CopyPixelOperation result = CopyPixelOperation.Blackness;
			System.Drawing.CopyPixelOperation enumParam = enumObj;
			switch (enumParam)
			{
				case System.Drawing.CopyPixelOperation.Blackness:
					result = CopyPixelOperation.Blackness;
					break;
				case System.Drawing.CopyPixelOperation.CaptureBlt:
					result = CopyPixelOperation.CaptureBlt;
					break;
				case System.Drawing.CopyPixelOperation.DestinationInvert:
					result = CopyPixelOperation.DestinationInvert;
					break;
				case System.Drawing.CopyPixelOperation.MergeCopy:
					result = CopyPixelOperation.MergeCopy;
					break;
				case System.Drawing.CopyPixelOperation.MergePaint:
					result = CopyPixelOperation.MergePaint;
					break;
				case System.Drawing.CopyPixelOperation.NoMirrorBitmap:
					result = CopyPixelOperation.NoMirrorBitmap;
					break;
				case System.Drawing.CopyPixelOperation.NotSourceCopy:
					result = CopyPixelOperation.NotSourceCopy;
					break;
				case System.Drawing.CopyPixelOperation.NotSourceErase:
					result = CopyPixelOperation.NotSourceErase;
					break;
				case System.Drawing.CopyPixelOperation.PatCopy:
					result = CopyPixelOperation.PatCopy;
					break;
				case System.Drawing.CopyPixelOperation.PatInvert:
					result = CopyPixelOperation.PatInvert;
					break;
				case System.Drawing.CopyPixelOperation.PatPaint:
					result = CopyPixelOperation.PatPaint;
					break;
				case System.Drawing.CopyPixelOperation.SourceAnd:
					result = CopyPixelOperation.SourceAnd;
					break;
				case System.Drawing.CopyPixelOperation.SourceCopy:
					result = CopyPixelOperation.SourceCopy;
					break;
				case System.Drawing.CopyPixelOperation.SourceErase:
					result = CopyPixelOperation.SourceErase;
					break;
				case System.Drawing.CopyPixelOperation.SourceInvert:
					result = CopyPixelOperation.SourceInvert;
					break;
				case System.Drawing.CopyPixelOperation.SourcePaint:
					result = CopyPixelOperation.SourcePaint;
					break;
				case System.Drawing.CopyPixelOperation.Whiteness:
					result = CopyPixelOperation.Whiteness;
					break;
			}
			return result;
		}
	}
}
