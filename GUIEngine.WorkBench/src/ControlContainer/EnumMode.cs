/*
 * Converts values in both directions between WinForms enums and the unqualified enums of the same
 * names, with one static helper class per enum. Each class has a W2I method, which takes the
 * unqualified enum and returns the WinForms one, and an I2W method for the opposite direction.
 * Every method follows one pattern: box a fallback member into an object, switch on the input to
 * overwrite it with the member of the same name, then unbox it to the return type. Inputs that
 * match no case keep the fallback, except in the anchor and validation-constraint helpers, whose
 * default branches carry the raw integer across so that flag combinations survive. The classes
 * hold no state, so their methods can be called in any order.
 */
using System;
using System.Windows;
using System.Windows.Forms;

namespace GUIEngine.WorkBench.ControlContainer
{

	/// <summary>
	/// Matches SizeGripStyle members by name, not by number, so the two enums may give Auto, Show
	/// and Hide different underlying values and still convert correctly.
	/// </summary>
	internal class EnumSizeGripStyle
	{
		// Enum Type                = System.Windows.Forms.SizeGripStyle
		// Enum Type in IGUIEngine  = SizeGripStyle

		public static System.Windows.Forms.SizeGripStyle	W2I_SizeGripStyle(SizeGripStyle enumObj)
		{
			// Auto is what comes back for any input outside the three named members, such as an
			// arbitrary integer cast to the enum, because no case then overwrites Ret.
			object	Ret = System.Windows.Forms.SizeGripStyle.Auto;

			switch(enumObj)
			{
			case SizeGripStyle.Auto:
				Ret = System.Windows.Forms.SizeGripStyle.Auto;
				break;
			case SizeGripStyle.Show:
				Ret = System.Windows.Forms.SizeGripStyle.Show;
				break;
			case SizeGripStyle.Hide:
				Ret = System.Windows.Forms.SizeGripStyle.Hide;
				break;
			}
			// Every branch stores a WinForms SizeGripStyle in Ret, so this cast is an unbox of
			// exactly the boxed type.
			return (System.Windows.Forms.SizeGripStyle)Ret;
		}

		/// <summary>
		/// This is the inverse of W2I_SizeGripStyle. Together they send each of Auto, Show and Hide
		/// back to itself on a round trip.
		/// </summary>
		public static SizeGripStyle	I2W_SizeGripStyle(System.Windows.Forms.SizeGripStyle enumObj)
		{
			// An unlisted WinForms value falls through the switch and comes back as Auto.
			object	Ret = SizeGripStyle.Auto;

			switch(enumObj)
			{
			case System.Windows.Forms.SizeGripStyle.Auto:
				Ret = SizeGripStyle.Auto;
				break;
			case System.Windows.Forms.SizeGripStyle.Show:
				Ret = SizeGripStyle.Show;
				break;
			case System.Windows.Forms.SizeGripStyle.Hide:
				Ret = SizeGripStyle.Hide;
				break;
			}
			return (SizeGripStyle)Ret;
		}
	}




	/// <summary>
	/// Converts window state by name for the three states Normal, Minimized and Maximized, in both
	/// directions.
	/// </summary>
	internal class EnumFormWindowState
	{
		// Enum Type                = System.Windows.Forms.FormWindowState
		// Enum Type in IGUIEngine  = FormWindowState

		public static System.Windows.Forms.FormWindowState	W2I_FormWindowState(FormWindowState enumObj)
		{
			// Normal is the result for any input that is not one of the three named states.
			object	Ret = System.Windows.Forms.FormWindowState.Normal;

			switch(enumObj)
			{
			case FormWindowState.Normal:
				Ret = System.Windows.Forms.FormWindowState.Normal;
				break;
			case FormWindowState.Minimized:
				Ret = System.Windows.Forms.FormWindowState.Minimized;
				break;
			case FormWindowState.Maximized:
				Ret = System.Windows.Forms.FormWindowState.Maximized;
				break;
			}
			return (System.Windows.Forms.FormWindowState)Ret;
		}

		/// <summary>
		/// This is the inverse of W2I_FormWindowState and uses the same Normal fallback for
		/// unmatched input.
		/// </summary>
		public static FormWindowState	I2W_FormWindowState(System.Windows.Forms.FormWindowState enumObj)
		{
			object	Ret = FormWindowState.Normal;

			switch(enumObj)
			{
			case System.Windows.Forms.FormWindowState.Normal:
				Ret = FormWindowState.Normal;
				break;
			case System.Windows.Forms.FormWindowState.Minimized:
				Ret = FormWindowState.Minimized;
				break;
			case System.Windows.Forms.FormWindowState.Maximized:
				Ret = FormWindowState.Maximized;
				break;
			}
			return (FormWindowState)Ret;
		}
	}




	/// <summary>
	/// Converts all five named start positions by name. The fallback in both directions is Manual,
	/// not a centring mode.
	/// </summary>
	internal class EnumFormStartPosition
	{
		// Enum Type                = System.Windows.Forms.FormStartPosition
		// Enum Type in IGUIEngine  = FormStartPosition

		public static System.Windows.Forms.FormStartPosition	W2I_FormStartPosition(FormStartPosition enumObj)
		{
			// An unmatched input yields Manual, which leaves placement to whatever location the
			// caller has set.
			object	Ret = System.Windows.Forms.FormStartPosition.Manual;

			switch(enumObj)
			{
			case FormStartPosition.Manual:
				Ret = System.Windows.Forms.FormStartPosition.Manual;
				break;
			case FormStartPosition.CenterScreen:
				Ret = System.Windows.Forms.FormStartPosition.CenterScreen;
				break;
			case FormStartPosition.WindowsDefaultLocation:
				Ret = System.Windows.Forms.FormStartPosition.WindowsDefaultLocation;
				break;
			case FormStartPosition.WindowsDefaultBounds:
				Ret = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
				break;
			case FormStartPosition.CenterParent:
				Ret = System.Windows.Forms.FormStartPosition.CenterParent;
				break;
			}
			return (System.Windows.Forms.FormStartPosition)Ret;
		}

		/// <summary>
		/// This is the inverse of W2I_FormStartPosition. An unmatched WinForms value also yields
		/// Manual.
		/// </summary>
		public static FormStartPosition	I2W_FormStartPosition(System.Windows.Forms.FormStartPosition enumObj)
		{
			object	Ret = FormStartPosition.Manual;

			switch(enumObj)
			{
			case System.Windows.Forms.FormStartPosition.Manual:
				Ret = FormStartPosition.Manual;
				break;
			case System.Windows.Forms.FormStartPosition.CenterScreen:
				Ret = FormStartPosition.CenterScreen;
				break;
			case System.Windows.Forms.FormStartPosition.WindowsDefaultLocation:
				Ret = FormStartPosition.WindowsDefaultLocation;
				break;
			case System.Windows.Forms.FormStartPosition.WindowsDefaultBounds:
				Ret = FormStartPosition.WindowsDefaultBounds;
				break;
			case System.Windows.Forms.FormStartPosition.CenterParent:
				Ret = FormStartPosition.CenterParent;
				break;
			}
			return (FormStartPosition)Ret;
		}
	}




	/// <summary>
	/// Converts the four auto-scale modes by name in both directions.
	/// </summary>
	internal class EnumAutoScaleMode
	{
		// Enum Type                = System.Windows.Forms.AutoScaleMode
		// Enum Type in IGUIEngine  = AutoScaleMode

		public static System.Windows.Forms.AutoScaleMode	W2I_AutoScaleMode(AutoScaleMode enumObj)
		{
			// None is the result for an unmatched input, so no automatic scaling mode is chosen in
			// that case.
			object	Ret = System.Windows.Forms.AutoScaleMode.None;

			switch(enumObj)
			{
			case AutoScaleMode.None:
				Ret = System.Windows.Forms.AutoScaleMode.None;
				break;
			case AutoScaleMode.Font:
				Ret = System.Windows.Forms.AutoScaleMode.Font;
				break;
			case AutoScaleMode.Dpi:
				Ret = System.Windows.Forms.AutoScaleMode.Dpi;
				break;
			case AutoScaleMode.Inherit:
				Ret = System.Windows.Forms.AutoScaleMode.Inherit;
				break;
			}
			return (System.Windows.Forms.AutoScaleMode)Ret;
		}

		/// <summary>
		/// This is the inverse of W2I_AutoScaleMode, with the same None fallback.
		/// </summary>
		public static AutoScaleMode	I2W_AutoScaleMode(System.Windows.Forms.AutoScaleMode enumObj)
		{
			object	Ret = AutoScaleMode.None;

			switch(enumObj)
			{
			case System.Windows.Forms.AutoScaleMode.None:
				Ret = AutoScaleMode.None;
				break;
			case System.Windows.Forms.AutoScaleMode.Font:
				Ret = AutoScaleMode.Font;
				break;
			case System.Windows.Forms.AutoScaleMode.Dpi:
				Ret = AutoScaleMode.Dpi;
				break;
			case System.Windows.Forms.AutoScaleMode.Inherit:
				Ret = AutoScaleMode.Inherit;
				break;
			}
			return (AutoScaleMode)Ret;
		}
	}




	/// <summary>
	/// Anchors are bit flags, so this class must handle combinations as well as single members.
	/// Single flags and None are matched by name, and everything else crosses by its integer value.
	/// </summary>
	internal class EnumAnchorStyles
	{
		// Enum Type                = System.Windows.Forms.AnchorStyles
		// Enum Type in IGUIEngine  = AnchorStyles

		public static System.Windows.Forms.AnchorStyles	W2I_AnchorStyles(AnchorStyles enumObj)
		{
			// This Top is never returned. Each input either matches a single-flag case, which
			// overwrites Ret, or takes the default branch, which returns without reading Ret.
			object	Ret = System.Windows.Forms.AnchorStyles.Top;

			switch(enumObj)
			{
			case AnchorStyles.Top:
				Ret = System.Windows.Forms.AnchorStyles.Top;
				break;
			case AnchorStyles.Bottom:
				Ret = System.Windows.Forms.AnchorStyles.Bottom;
				break;
			case AnchorStyles.Left:
				Ret = System.Windows.Forms.AnchorStyles.Left;
				break;
			case AnchorStyles.Right:
				Ret = System.Windows.Forms.AnchorStyles.Right;
				break;
			case AnchorStyles.None:
				Ret = System.Windows.Forms.AnchorStyles.None;
				break;
			default:
				// Combinations such as Top | Left match no single case and are carried across as
				// their integer value. This is correct only if both enums give each anchor the
				// same bit. With the WinForms values, Top | Left is 1 | 4 = 5, and it leaves as 5.
				int		n = (int)enumObj;

				return (System.Windows.Forms.AnchorStyles)n;
			}
			return (System.Windows.Forms.AnchorStyles)Ret;
		}

		/// <summary>
		/// This is the inverse of W2I_AnchorStyles. Single flags are matched by name and
		/// combinations pass through by number.
		/// </summary>
		public static AnchorStyles	I2W_AnchorStyles(System.Windows.Forms.AnchorStyles enumObj)
		{
			object	Ret = AnchorStyles.Top;

			switch(enumObj)
			{
			case System.Windows.Forms.AnchorStyles.Top:
				Ret = AnchorStyles.Top;
				break;
			case System.Windows.Forms.AnchorStyles.Bottom:
				Ret = AnchorStyles.Bottom;
				break;
			case System.Windows.Forms.AnchorStyles.Left:
				Ret = AnchorStyles.Left;
				break;
			case System.Windows.Forms.AnchorStyles.Right:
				Ret = AnchorStyles.Right;
				break;
			case System.Windows.Forms.AnchorStyles.None:
				Ret = AnchorStyles.None;
				break;
			default:
				// With the WinForms bits, anchoring all four sides gives 1 | 2 | 4 | 8 = 15, which
				// arrives here and becomes the unqualified AnchorStyles value 15.
				int		n = (int)enumObj;

				return (AnchorStyles)n;
			}
			return (AnchorStyles)Ret;
		}
	}




	/// <summary>
	/// Converts the three right-to-left settings No, Yes and Inherit by name.
	/// </summary>
	internal class EnumRightToLeft
	{
		// Enum Type                = System.Windows.Forms.RightToLeft
		// Enum Type in IGUIEngine  = RightToLeft

		public static System.Windows.Forms.RightToLeft	W2I_RightToLeft(RightToLeft enumObj)
		{
			// No is the result for an unmatched input, so text direction then defaults to
			// left-to-right rather than Inherit.
			object	Ret = System.Windows.Forms.RightToLeft.No;

			switch(enumObj)
			{
			case RightToLeft.No:
				Ret = System.Windows.Forms.RightToLeft.No;
				break;
			case RightToLeft.Yes:
				Ret = System.Windows.Forms.RightToLeft.Yes;
				break;
			case RightToLeft.Inherit:
				Ret = System.Windows.Forms.RightToLeft.Inherit;
				break;
			}
			return (System.Windows.Forms.RightToLeft)Ret;
		}

		/// <summary>
		/// This is the inverse of W2I_RightToLeft, with the same No fallback.
		/// </summary>
		public static RightToLeft	I2W_RightToLeft(System.Windows.Forms.RightToLeft enumObj)
		{
			object	Ret = RightToLeft.No;

			switch(enumObj)
			{
			case System.Windows.Forms.RightToLeft.No:
				Ret = RightToLeft.No;
				break;
			case System.Windows.Forms.RightToLeft.Yes:
				Ret = RightToLeft.Yes;
				break;
			case System.Windows.Forms.RightToLeft.Inherit:
				Ret = RightToLeft.Inherit;
				break;
			}
			return (RightToLeft)Ret;
		}
	}




	/// <summary>
	/// Validation constraints are bit flags. Single flags are matched by name, and any other value,
	/// including combinations, is cast across by its integer value.
	/// </summary>
	internal class EnumValidationConstraints
	{
		// Enum Type                = System.Windows.Forms.ValidationConstraints
		// Enum Type in IGUIEngine  = ValidationConstraints

		public static System.Windows.Forms.ValidationConstraints	W2I_ValidationConstraints(ValidationConstraints enumObj)
		{
			// This None is always overwritten, because the default branch assigns Ret for every
			// value that no single-flag case matches.
			object	Ret = System.Windows.Forms.ValidationConstraints.None;

			switch(enumObj)
			{
			case ValidationConstraints.None:
				Ret = System.Windows.Forms.ValidationConstraints.None;
				break;
			case ValidationConstraints.Selectable:
				Ret = System.Windows.Forms.ValidationConstraints.Selectable;
				break;
			case ValidationConstraints.Enabled:
				Ret = System.Windows.Forms.ValidationConstraints.Enabled;
				break;
			case ValidationConstraints.Visible:
				Ret = System.Windows.Forms.ValidationConstraints.Visible;
				break;
			case ValidationConstraints.TabStop:
				Ret = System.Windows.Forms.ValidationConstraints.TabStop;
				break;
			case ValidationConstraints.ImmediateChildren:
				Ret = System.Windows.Forms.ValidationConstraints.ImmediateChildren;
				break;
			// These listed combinations share the default branch's body, so they give the same
			// result as any other unlisted value: the bits are copied across unchanged.
			case ValidationConstraints.Enabled | ValidationConstraints.Selectable:
			case ValidationConstraints.Selectable | ValidationConstraints.Visible:
			case ValidationConstraints.Enabled | ValidationConstraints.Visible:
			case ValidationConstraints.Enabled | ValidationConstraints.Selectable | ValidationConstraints.Visible:
			default:
				// The cast through int copies the bits, and the value is boxed as the WinForms
				// type so the final unbox succeeds. With the WinForms values, Enabled | Visible is
				// 2 | 4 = 6, and it leaves as 6.
				Ret = (System.Windows.Forms.ValidationConstraints)(int)enumObj;
				break;
			}
			return (System.Windows.Forms.ValidationConstraints)Ret;
		}

		/// <summary>
		/// This is the inverse of W2I_ValidationConstraints. The result matches the input by name
		/// only when both enums use the same bit for each flag.
		/// </summary>
		public static ValidationConstraints	I2W_ValidationConstraints(System.Windows.Forms.ValidationConstraints enumObj)
		{
			object	Ret = ValidationConstraints.None;

			switch(enumObj)
			{
			case System.Windows.Forms.ValidationConstraints.None:
				Ret = ValidationConstraints.None;
				break;
			case System.Windows.Forms.ValidationConstraints.Selectable:
				Ret = ValidationConstraints.Selectable;
				break;
			case System.Windows.Forms.ValidationConstraints.Enabled:
				Ret = ValidationConstraints.Enabled;
				break;
			case System.Windows.Forms.ValidationConstraints.Visible:
				Ret = ValidationConstraints.Visible;
				break;
			case System.Windows.Forms.ValidationConstraints.TabStop:
				Ret = ValidationConstraints.TabStop;
				break;
			case System.Windows.Forms.ValidationConstraints.ImmediateChildren:
				Ret = ValidationConstraints.ImmediateChildren;
				break;
			case System.Windows.Forms.ValidationConstraints.Enabled | System.Windows.Forms.ValidationConstraints.Selectable:
			case System.Windows.Forms.ValidationConstraints.Selectable | System.Windows.Forms.ValidationConstraints.Visible:
			case System.Windows.Forms.ValidationConstraints.Enabled | System.Windows.Forms.ValidationConstraints.Visible:
			case System.Windows.Forms.ValidationConstraints.Enabled | System.Windows.Forms.ValidationConstraints.Selectable | System.Windows.Forms.ValidationConstraints.Visible:
			// A combination with no case label, such as TabStop | ImmediateChildren (8 | 16 = 24
			// in WinForms), lands here and crosses as 24.
			default:
				Ret = (ValidationConstraints)(int)enumObj;
				break;
			}
			return (ValidationConstraints)Ret;
		}
	}




	/// <summary>
	/// Converts the four named skip options by name. Unlike the anchor and validation helpers, this
	/// class has no default branch that passes integers through.
	/// </summary>
	internal class EnumGetChildAtPointSkip
	{
		// Enum Type                = System.Windows.Forms.GetChildAtPointSkip
		// Enum Type in IGUIEngine  = GetChildAtPointSkip

		public static System.Windows.Forms.GetChildAtPointSkip	W2I_GetChildAtPointSkip(GetChildAtPointSkip enumObj)
		{
			// None is the result for any value other than the four single members. A combination
			// such as Invisible | Disabled matches no case and comes back as None.
			object	Ret = System.Windows.Forms.GetChildAtPointSkip.None;

			switch(enumObj)
			{
			case GetChildAtPointSkip.None:
				Ret = System.Windows.Forms.GetChildAtPointSkip.None;
				break;
			case GetChildAtPointSkip.Invisible:
				Ret = System.Windows.Forms.GetChildAtPointSkip.Invisible;
				break;
			case GetChildAtPointSkip.Disabled:
				Ret = System.Windows.Forms.GetChildAtPointSkip.Disabled;
				break;
			case GetChildAtPointSkip.Transparent:
				Ret = System.Windows.Forms.GetChildAtPointSkip.Transparent;
				break;
			}
			return (System.Windows.Forms.GetChildAtPointSkip)Ret;
		}

		/// <summary>
		/// This is the inverse of W2I_GetChildAtPointSkip. With the WinForms values, Invisible |
		/// Disabled is 1 | 2 = 3, which matches no case here either.
		/// </summary>
		public static GetChildAtPointSkip	I2W_GetChildAtPointSkip(System.Windows.Forms.GetChildAtPointSkip enumObj)
		{
			// An unmatched WinForms value, including any combination of flags, leaves this None in
			// place.
			object	Ret = GetChildAtPointSkip.None;

			switch(enumObj)
			{
			case System.Windows.Forms.GetChildAtPointSkip.None:
				Ret = GetChildAtPointSkip.None;
				break;
			case System.Windows.Forms.GetChildAtPointSkip.Invisible:
				Ret = GetChildAtPointSkip.Invisible;
				break;
			case System.Windows.Forms.GetChildAtPointSkip.Disabled:
				Ret = GetChildAtPointSkip.Disabled;
				break;
			case System.Windows.Forms.GetChildAtPointSkip.Transparent:
				Ret = GetChildAtPointSkip.Transparent;
				break;
			}
			return (GetChildAtPointSkip)Ret;
		}
	}




	/// <summary>
	/// Converts all seven border styles by name in both directions.
	/// </summary>
	internal class EnumFormBorderStyle
	{
		// Enum Type                = System.Windows.Forms.FormBorderStyle
		// Enum Type in IGUIEngine  = FormBorderStyle

		public static System.Windows.Forms.FormBorderStyle	W2I_FormBorderStyle(FormBorderStyle enumObj)
		{
			// An unmatched input yields None, which is the borderless style, not the default
			// sizable border.
			object	Ret = System.Windows.Forms.FormBorderStyle.None;

			switch(enumObj)
			{
			case FormBorderStyle.None:
				Ret = System.Windows.Forms.FormBorderStyle.None;
				break;
			case FormBorderStyle.FixedSingle:
				Ret = System.Windows.Forms.FormBorderStyle.FixedSingle;
				break;
			case FormBorderStyle.Fixed3D:
				Ret = System.Windows.Forms.FormBorderStyle.Fixed3D;
				break;
			case FormBorderStyle.FixedDialog:
				Ret = System.Windows.Forms.FormBorderStyle.FixedDialog;
				break;
			case FormBorderStyle.Sizable:
				Ret = System.Windows.Forms.FormBorderStyle.Sizable;
				break;
			case FormBorderStyle.FixedToolWindow:
				Ret = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
				break;
			case FormBorderStyle.SizableToolWindow:
				Ret = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
				break;
			}
			return (System.Windows.Forms.FormBorderStyle)Ret;
		}

		/// <summary>
		/// This is the inverse of W2I_FormBorderStyle. An unlisted WinForms value also comes back
		/// as None.
		/// </summary>
		public static FormBorderStyle	I2W_FormBorderStyle(System.Windows.Forms.FormBorderStyle enumObj)
		{
			object	Ret = FormBorderStyle.None;

			switch(enumObj)
			{
			case System.Windows.Forms.FormBorderStyle.None:
				Ret = FormBorderStyle.None;
				break;
			case System.Windows.Forms.FormBorderStyle.FixedSingle:
				Ret = FormBorderStyle.FixedSingle;
				break;
			case System.Windows.Forms.FormBorderStyle.Fixed3D:
				Ret = FormBorderStyle.Fixed3D;
				break;
			case System.Windows.Forms.FormBorderStyle.FixedDialog:
				Ret = FormBorderStyle.FixedDialog;
				break;
			case System.Windows.Forms.FormBorderStyle.Sizable:
				Ret = FormBorderStyle.Sizable;
				break;
			case System.Windows.Forms.FormBorderStyle.FixedToolWindow:
				Ret = FormBorderStyle.FixedToolWindow;
				break;
			case System.Windows.Forms.FormBorderStyle.SizableToolWindow:
				Ret = FormBorderStyle.SizableToolWindow;
				break;
			}
			return (FormBorderStyle)Ret;
		}
	}




	/// <summary>
	/// Converts the eight listed dialog results by name, from None through No, in both directions.
	/// </summary>
	internal class EnumDialogResult
	{
		// Enum Type                = System.Windows.Forms.DialogResult
		// Enum Type in IGUIEngine  = DialogResult

		public static System.Windows.Forms.DialogResult	W2I_DialogResult(DialogResult enumObj)
		{
			// An input outside the eight listed members yields None, which reads as no result
			// having been chosen.
			object	Ret = System.Windows.Forms.DialogResult.None;

			switch(enumObj)
			{
			case DialogResult.None:
				Ret = System.Windows.Forms.DialogResult.None;
				break;
			case DialogResult.OK:
				Ret = System.Windows.Forms.DialogResult.OK;
				break;
			case DialogResult.Cancel:
				Ret = System.Windows.Forms.DialogResult.Cancel;
				break;
			case DialogResult.Abort:
				Ret = System.Windows.Forms.DialogResult.Abort;
				break;
			case DialogResult.Retry:
				Ret = System.Windows.Forms.DialogResult.Retry;
				break;
			case DialogResult.Ignore:
				Ret = System.Windows.Forms.DialogResult.Ignore;
				break;
			case DialogResult.Yes:
				Ret = System.Windows.Forms.DialogResult.Yes;
				break;
			case DialogResult.No:
				Ret = System.Windows.Forms.DialogResult.No;
				break;
			}
			return (System.Windows.Forms.DialogResult)Ret;
		}

		/// <summary>
		/// This is the inverse of W2I_DialogResult.
		/// </summary>
		public static DialogResult	I2W_DialogResult(System.Windows.Forms.DialogResult enumObj)
		{
			// Any WinForms DialogResult value not named in the cases below falls through and comes
			// back as None.
			object	Ret = DialogResult.None;

			switch(enumObj)
			{
			case System.Windows.Forms.DialogResult.None:
				Ret = DialogResult.None;
				break;
			case System.Windows.Forms.DialogResult.OK:
				Ret = DialogResult.OK;
				break;
			case System.Windows.Forms.DialogResult.Cancel:
				Ret = DialogResult.Cancel;
				break;
			case System.Windows.Forms.DialogResult.Abort:
				Ret = DialogResult.Abort;
				break;
			case System.Windows.Forms.DialogResult.Retry:
				Ret = DialogResult.Retry;
				break;
			case System.Windows.Forms.DialogResult.Ignore:
				Ret = DialogResult.Ignore;
				break;
			case System.Windows.Forms.DialogResult.Yes:
				Ret = DialogResult.Yes;
				break;
			case System.Windows.Forms.DialogResult.No:
				Ret = DialogResult.No;
				break;
			}
			return (DialogResult)Ret;
		}
	}




	/// <summary>
	/// Converts the four MDI child arrangement modes by name in both directions.
	/// </summary>
	internal class EnumMdiLayout
	{
		// Enum Type                = System.Windows.Forms.MdiLayout
		// Enum Type in IGUIEngine  = MdiLayout

		public static System.Windows.Forms.MdiLayout	W2I_MdiLayout(MdiLayout enumObj)
		{
			// Cascade is the result for an unmatched input.
			object	Ret = System.Windows.Forms.MdiLayout.Cascade;

			switch(enumObj)
			{
			case MdiLayout.Cascade:
				Ret = System.Windows.Forms.MdiLayout.Cascade;
				break;
			case MdiLayout.TileHorizontal:
				Ret = System.Windows.Forms.MdiLayout.TileHorizontal;
				break;
			case MdiLayout.TileVertical:
				Ret = System.Windows.Forms.MdiLayout.TileVertical;
				break;
			case MdiLayout.ArrangeIcons:
				Ret = System.Windows.Forms.MdiLayout.ArrangeIcons;
				break;
			}
			return (System.Windows.Forms.MdiLayout)Ret;
		}

		/// <summary>
		/// This is the inverse of W2I_MdiLayout, with the same Cascade fallback.
		/// </summary>
		public static MdiLayout	I2W_MdiLayout(System.Windows.Forms.MdiLayout enumObj)
		{
			object	Ret = MdiLayout.Cascade;

			switch(enumObj)
			{
			case System.Windows.Forms.MdiLayout.Cascade:
				Ret = MdiLayout.Cascade;
				break;
			case System.Windows.Forms.MdiLayout.TileHorizontal:
				Ret = MdiLayout.TileHorizontal;
				break;
			case System.Windows.Forms.MdiLayout.TileVertical:
				Ret = MdiLayout.TileVertical;
				break;
			case System.Windows.Forms.MdiLayout.ArrangeIcons:
				Ret = MdiLayout.ArrangeIcons;
				break;
			}
			return (MdiLayout)Ret;
		}
	}




	/// <summary>
	/// Converts the five background image layouts by name in both directions.
	/// </summary>
	internal class EnumImageLayout
	{
		// Enum Type                = System.Windows.Forms.ImageLayout
		// Enum Type in IGUIEngine  = ImageLayout

		public static System.Windows.Forms.ImageLayout	W2I_ImageLayout(ImageLayout enumObj)
		{
			// An unmatched input yields None, not Tile.
			object	Ret = System.Windows.Forms.ImageLayout.None;

			switch(enumObj)
			{
			case ImageLayout.None:
				Ret = System.Windows.Forms.ImageLayout.None;
				break;
			case ImageLayout.Tile:
				Ret = System.Windows.Forms.ImageLayout.Tile;
				break;
			case ImageLayout.Center:
				Ret = System.Windows.Forms.ImageLayout.Center;
				break;
			case ImageLayout.Stretch:
				Ret = System.Windows.Forms.ImageLayout.Stretch;
				break;
			case ImageLayout.Zoom:
				Ret = System.Windows.Forms.ImageLayout.Zoom;
				break;
			}
			return (System.Windows.Forms.ImageLayout)Ret;
		}

		/// <summary>
		/// This is the inverse of W2I_ImageLayout, with the same None fallback.
		/// </summary>
		public static ImageLayout I2W_ImageLayout(System.Windows.Forms.ImageLayout enumObj)
		{
			object	Ret = ImageLayout.None;

			switch(enumObj)
			{
			case System.Windows.Forms.ImageLayout.None:
				Ret = ImageLayout.None;
				break;
			case System.Windows.Forms.ImageLayout.Tile:
				Ret = ImageLayout.Tile;
				break;
			case System.Windows.Forms.ImageLayout.Center:
				Ret = ImageLayout.Center;
				break;
			case System.Windows.Forms.ImageLayout.Stretch:
				Ret = ImageLayout.Stretch;
				break;
			case System.Windows.Forms.ImageLayout.Zoom:
				Ret = ImageLayout.Zoom;
				break;
			}
			return (ImageLayout)Ret;
		}
	}




	/// <summary>
	/// Converts the three binding update modes by name in both directions.
	/// </summary>
	internal class EnumDataSourceUpdateMode
	{
		// Enum Type                = System.Windows.Forms.DataSourceUpdateMode
		// Enum Type in IGUIEngine  = DataSourceUpdateMode

		public static System.Windows.Forms.DataSourceUpdateMode	W2I_DataSourceUpdateMode(DataSourceUpdateMode enumObj)
		{
			// OnValidation is the result for an unmatched input, so the data source is then
			// updated only when the control validates.
			object	Ret = System.Windows.Forms.DataSourceUpdateMode.OnValidation;

			switch(enumObj)
			{
			case DataSourceUpdateMode.OnValidation:
				Ret = System.Windows.Forms.DataSourceUpdateMode.OnValidation;
				break;
			case DataSourceUpdateMode.OnPropertyChanged:
				Ret = System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged;
				break;
			case DataSourceUpdateMode.Never:
				Ret = System.Windows.Forms.DataSourceUpdateMode.Never;
				break;
			}
			return (System.Windows.Forms.DataSourceUpdateMode)Ret;
		}

		/// <summary>
		/// This is the inverse of W2I_DataSourceUpdateMode. An unlisted WinForms value also yields
		/// OnValidation.
		/// </summary>
		public static DataSourceUpdateMode I2W_DataSourceUpdateMode(System.Windows.Forms.DataSourceUpdateMode enumObj)
		{
			object	Ret = DataSourceUpdateMode.OnValidation;

			switch(enumObj)
			{
			case System.Windows.Forms.DataSourceUpdateMode.OnValidation:
				Ret = DataSourceUpdateMode.OnValidation;
				break;
			case System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged:
				Ret = DataSourceUpdateMode.OnPropertyChanged;
				break;
			case System.Windows.Forms.DataSourceUpdateMode.Never:
				Ret = DataSourceUpdateMode.Never;
				break;
			}
			return (DataSourceUpdateMode)Ret;
		}
	}
}
