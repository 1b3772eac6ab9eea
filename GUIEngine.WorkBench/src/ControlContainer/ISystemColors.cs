/*
 * Exposes the operating system's user-interface colors as IColor values. Each property wraps the
 * matching System.Drawing.SystemColors property in a new ClColor. Every getter builds a fresh
 * wrapper on each read, so two reads of the same property give distinct objects. Compare them with
 * the == operator defined on IColor rather than by reference. The class is static and read-only:
 * no property has a setter and none caches its result.
 */
using GUIEngine.WorkBench.ControlContainer;

namespace GUIEngine.WorkBench.ControlContainer
{
	public static class ISystemColors
	{
		/// <summary>
		/// Because each read allocates a new wrapper, a loop that paints with one color should read
		/// it once into a local.
		/// </summary>
		public static IColor ActiveBorder
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.ActiveBorder);
			}
		}

		public static IColor ActiveCaption
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.ActiveCaption);
			}
		}

		public static IColor ActiveCaptionText
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.ActiveCaptionText);
			}
		}

		public static IColor AppWorkspace
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.AppWorkspace);
			}
		}

		public static IColor ButtonFace
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.ButtonFace);
			}
		}

		public static IColor ButtonHighlight
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.ButtonHighlight);
			}
		}

		public static IColor ButtonShadow
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.ButtonShadow);
			}
		}

		/// <summary>
		/// Control, ControlDark, ControlDarkDark, ControlLight and ControlLightLight each come from
		/// their own SystemColors entry, so each follows the system setting on its own rather than
		/// being derived from Control here.
		/// </summary>
		public static IColor Control
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.Control);
			}
		}

		public static IColor ControlDark
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.ControlDark);
			}
		}

		public static IColor ControlDarkDark
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.ControlDarkDark);
			}
		}

		public static IColor ControlLight
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.ControlLight);
			}
		}

		public static IColor ControlLightLight
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.ControlLightLight);
			}
		}

		public static IColor ControlText
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.ControlText);
			}
		}

		public static IColor Desktop
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.Desktop);
			}
		}

		/// <summary>
		/// The gradient caption colors are read separately from ActiveCaption and InactiveCaption;
		/// this class does not derive one from the other.
		/// </summary>
		public static IColor GradientActiveCaption
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.GradientActiveCaption);
			}
		}

		public static IColor GradientInactiveCaption
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.GradientInactiveCaption);
			}
		}

		public static IColor GrayText
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.GrayText);
			}
		}

		/// <summary>
		/// Highlight and HighlightText are independent reads, so code that needs both as a pair
		/// must fetch each one.
		/// </summary>
		public static IColor Highlight
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.Highlight);
			}
		}

		public static IColor HighlightText
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.HighlightText);
			}
		}

		public static IColor HotTrack
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.HotTrack);
			}
		}

		public static IColor InactiveBorder
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.InactiveBorder);
			}
		}

		public static IColor InactiveCaption
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.InactiveCaption);
			}
		}

		public static IColor InactiveCaptionText
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.InactiveCaptionText);
			}
		}

		public static IColor Info
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.Info);
			}
		}

		public static IColor InfoText
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.InfoText);
			}
		}

		public static IColor Menu
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.Menu);
			}
		}

		public static IColor MenuBar
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.MenuBar);
			}
		}

		public static IColor MenuHighlight
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.MenuHighlight);
			}
		}

		public static IColor MenuText
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.MenuText);
			}
		}

		public static IColor ScrollBar
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.ScrollBar);
			}
		}

		public static IColor Window
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.Window);
			}
		}

		public static IColor WindowFrame
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.WindowFrame);
			}
		}

		/// <summary>
		/// The explicit conversion to System.Drawing.Color rebuilds from ARGB. Passing this result
		/// through it keeps the channels but drops the system-color identity, so IsSystemColor is
		/// false afterwards.
		/// </summary>
		public static IColor WindowText
		{
			get
			{
				return new ClColor(System.Drawing.SystemColors.WindowText);
			}
		}
	}
}
