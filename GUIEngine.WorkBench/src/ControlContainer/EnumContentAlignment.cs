/*
 * Converts between this namespace's ContentAlignment and System.Drawing.ContentAlignment in both
 * directions, one case per named alignment. Members are matched by name rather than by numeric
 * value, so the two enums can number their members differently. Each method starts from TopLeft
 * and overwrites it only when a case matches.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
	internal class EnumContentAlignment 
	{
		public static System.Drawing.ContentAlignment W2I_ContentAlignment(ContentAlignment enumObj)
		{
			// TopLeft is the fallback: any value outside the nine named members, such as a cast
			// integer or two alignments combined, comes back as TopLeft.
			object val = System.Drawing.ContentAlignment.TopLeft;
			switch (enumObj)
			{
				case ContentAlignment.BottomCenter:
				val = System.Drawing.ContentAlignment.BottomCenter;
				break;
				case ContentAlignment.BottomLeft:
				val = System.Drawing.ContentAlignment.BottomLeft;
				break;
				case ContentAlignment.BottomRight:
				val = System.Drawing.ContentAlignment.BottomRight;
				break;
				case ContentAlignment.MiddleCenter:
				val = System.Drawing.ContentAlignment.MiddleCenter;
				break;
				case ContentAlignment.MiddleLeft:
				val = System.Drawing.ContentAlignment.MiddleLeft;
				break;
				case ContentAlignment.MiddleRight:
				val = System.Drawing.ContentAlignment.MiddleRight;
				break;
				case ContentAlignment.TopCenter:
				val = System.Drawing.ContentAlignment.TopCenter;
				break;
				case ContentAlignment.TopLeft:
				val = System.Drawing.ContentAlignment.TopLeft;
				break;
				case ContentAlignment.TopRight:
				val = System.Drawing.ContentAlignment.TopRight;
				break;
			}
			 
			// val holds a boxed enum, so this cast unboxes it to System.Drawing.ContentAlignment.
			return (System.Drawing.ContentAlignment)val;
		}
		
		public static ContentAlignment I2W_ContentAlignment(System.Drawing.ContentAlignment enumObj)
		{
			// Same fallback in this direction: a System.Drawing value that is not one of the nine
			// named alignments returns TopLeft.
			object val = ContentAlignment.TopLeft;
			switch (enumObj)
			{
				// The nine cases cover the three rows Top, Middle and Bottom crossed with the
				// three columns Left, Center and Right.
				case System.Drawing.ContentAlignment.BottomCenter:
				val = ContentAlignment.BottomCenter;
				break;
				case System.Drawing.ContentAlignment.BottomLeft:
				val = ContentAlignment.BottomLeft;
				break;
				case System.Drawing.ContentAlignment.BottomRight:
				val = ContentAlignment.BottomRight;
				break;
				case System.Drawing.ContentAlignment.MiddleCenter:
				val = ContentAlignment.MiddleCenter;
				break;
				case System.Drawing.ContentAlignment.MiddleLeft:
				val = ContentAlignment.MiddleLeft;
				break;
				case System.Drawing.ContentAlignment.MiddleRight:
				val = ContentAlignment.MiddleRight;
				break;
				case System.Drawing.ContentAlignment.TopCenter:
				val = ContentAlignment.TopCenter;
				break;
				case System.Drawing.ContentAlignment.TopLeft:
				val = ContentAlignment.TopLeft;
				break;
				case System.Drawing.ContentAlignment.TopRight:
				val = ContentAlignment.TopRight;
				break;
			}
			 
			// Unboxes val back to this namespace's ContentAlignment.
			return (ContentAlignment)val;
		}
	}
}
