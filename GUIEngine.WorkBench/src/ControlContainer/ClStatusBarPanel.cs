/*
 * Wraps a Windows Forms StatusBarPanel behind the IStatusBarPanel interface and forwards reads,
 * writes and calls to the one native panel it holds. Enum-typed properties go through translation
 * helpers both ways: I2W on read and W2I on write, so callers only see the interface-side enum
 * types. Icon and Parent build a new ClIcon or ClStatusBar wrapper on every read, so two reads
 * give distinct wrappers around the same native object.
 */
using System;
using System.Windows.Forms;

namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Summary description for ClStatusBarPanel.
	/// </summary>
	public class ClStatusBarPanel : IStatusBarPanel
	{
		/// <summary>
		/// The native panel that every member reads and writes; a constructor sets it and nothing
		/// else replaces it.
		/// </summary>
		private StatusBarPanel internalObject;
		/// <summary>
		/// Lets other wrappers in this assembly reach the native panel, in the same way the Icon
		/// setter unwraps a ClIcon through its NativeObject.
		/// </summary>
		internal StatusBarPanel NativeObject{get{return internalObject;}}
		public ClStatusBarPanel()
		{
			internalObject = new StatusBarPanel();
		}
		/// <summary>
		/// Wraps an existing panel without copying it, so changes made here show on the panel the
		/// caller passed in.
		/// </summary>
		public ClStatusBarPanel(StatusBarPanel obj)
		{
			internalObject = obj;
		}

		#region program Members
		
		public HorizontalAlignment Alignment
		{
			get{return EnumTranslation.I2W_HorizontalAlignment(internalObject.Alignment);}
			set{internalObject.Alignment = EnumTranslation.W2I_HorizontalAlignment(value);}
		}
		public StatusBarPanelAutoSize AutoSize
		{
			get{return EnumStatusBarPanelAutoSize.I2W_StatusBarPanelAutoSize(internalObject.AutoSize);}
			set{internalObject.AutoSize = EnumStatusBarPanelAutoSize.W2I_StatusBarPanelAutoSize(value);}
		}
		public StatusBarPanelBorderStyle BorderStyle
		{
			get{return EnumStatusBarPanelBorderStyle.I2W_StatusBarPanelBorderStyle(internalObject.BorderStyle);}
			set{internalObject.BorderStyle = EnumStatusBarPanelBorderStyle.W2I_StatusBarPanelBorderStyle(value);}
		}
		public IIcon Icon
		{
			get{return new ClIcon(internalObject.Icon);}
			// Only a ClIcon wrapper can be unwrapped here; its native icon is stored on the panel.
			set{ClIcon foo=(value as ClIcon);internalObject.Icon=foo.NativeObject;}
		}
		public int MinWidth
		{
			get{return internalObject.MinWidth;}
			set{internalObject.MinWidth = value;}
		}
		public string Name
		{
			get{return internalObject.Name;}
			set{internalObject.Name = value;}
		}
		public IStatusBar Parent
		{
			// Read-only, because the native parent is set when the panel is added to a status bar,
			// not through this wrapper.
			get{return new ClStatusBar(internalObject.Parent);}
		}
		public StatusBarPanelStyle Style
		{
			get{return EnumStatusBarPanelStyle.I2W_StatusBarPanelStyle(internalObject.Style);}
			set{internalObject.Style = EnumStatusBarPanelStyle.W2I_StatusBarPanelStyle(value);}
		}
		public object Tag
		{
			get{return internalObject.Tag;}
			set{internalObject.Tag = value;}
		}
		public string Text
		{
			get{return internalObject.Text;}
			set{internalObject.Text = value;}
		}
		public string ToolTipText
		{
			get{return internalObject.ToolTipText;}
			set{internalObject.ToolTipText = value;}
		}
		public int Width
		{
			get{return internalObject.Width;}
			set{internalObject.Width = value;}
		}
		/// <summary>
		/// Forwards to the native panel; call EndInit after the matching BeginInit so the panel
		/// applies its batched settings.
		/// </summary>
		public void BeginInit()
		{
			internalObject.BeginInit();
		}
		public void EndInit()
		{
			internalObject.EndInit();
		}
		public string ToString ()
		{
			return internalObject.ToString();
		}
		public void Dispose()
		{
			internalObject.Dispose();
		}
		public object GetLifetimeService()
		{
			return internalObject.GetLifetimeService();
		}

		#endregion program Members

		/// <summary>
		/// Unwraps a ClStatusBarPanel argument, so two wrappers around the same native panel
		/// compare equal; any other argument goes to the native Equals unchanged.
		/// </summary>
		public bool Equals(object obj)
		{
			ClStatusBarPanel other = obj as ClStatusBarPanel;
			return internalObject.Equals(other != null ? other.NativeObject : obj);
		}
	}
}
