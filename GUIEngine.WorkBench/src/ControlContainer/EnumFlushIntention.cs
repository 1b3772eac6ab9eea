/// <summary>
/// Summary description for EnumFlushIntention.
/// </summary>
namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Translates flush intentions between the unqualified FlushIntention type and
	/// System.Drawing.Drawing2D.FlushIntention, pairing Flush and Sync by name. Each method presets
	/// Flush, so an input matching neither label is reported as Flush.
	/// </summary>
	internal class EnumFlushIntention
	{
		public static System.Drawing.Drawing2D.FlushIntention W2I_FlushIntention(FlushIntention enumObj) 
		{
			System.Drawing.Drawing2D.FlushIntention result = System.Drawing.Drawing2D.FlushIntention.Flush;
			FlushIntention enumParam = enumObj;

			switch (enumParam)
			{
				case FlushIntention.Flush:
					result = System.Drawing.Drawing2D.FlushIntention.Flush;
					break;
				case FlushIntention.Sync:
					result = System.Drawing.Drawing2D.FlushIntention.Sync;
					break;
			}
			return result;

		}

		/// <summary>
		/// Reverse of W2I_FlushIntention, with the same two labels and Flush fallback. Sync is
		/// returned only for an exact Sync input.
		/// </summary>
		public static FlushIntention I2W_FlushIntention(System.Drawing.Drawing2D.FlushIntention enumObj) 
		{
			FlushIntention result = FlushIntention.Flush;
			System.Drawing.Drawing2D.FlushIntention enumParam = enumObj;
			switch (enumParam)
			{
				case System.Drawing.Drawing2D.FlushIntention.Flush:
					result = FlushIntention.Flush;
					break;
				case System.Drawing.Drawing2D.FlushIntention.Sync:
					result = FlushIntention.Sync;
					break;
			}
			return result;
		}
	}
}
