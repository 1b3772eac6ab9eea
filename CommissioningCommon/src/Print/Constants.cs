/*
 * Fixed sizes for print page layout: limits on header height, the heights of column headings,
 * footer and body lines, and a spacing gap.
 */
namespace CommissioningCommon.Print
{
		public static class Constants
		{
			public const int HEADER_MIN_HEIGHT = 10;
			public const int HEADER_MAX_HEIGHT = 200;
			public const int COLS_HEIGHT = 25;
			public const int COLS_DEFAULT_COLUMN_WIDTH = 100;
			public const int FOOTER_HEIGHT = 25;
			public const int BODY_MIN_HEIGHT = 25;
			public const int BODY_LINE_HEIGHT = 15;
			public const int GAP = 3;
		}
}
