using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MouseButtons = System.Windows.Forms.MouseButtons;
using DragDropEffects = System.Windows.Forms.DragDropEffects;

using GUIEngine.WorkBench.ControlContainer;


namespace GUIEngine.WorkBench.ControlEventArgs
{
	#region Converters used to convert Forms enums to GUI enums and vice versa
		
	internal class MouseEventsConverter
	{
		internal static GUIMouseButtons GUI( MouseButtons formsMouseButton )
		{
			switch( formsMouseButton ) 
			{
				case MouseButtons.None:
					return GUIMouseButtons.None;
				case MouseButtons.Left:
					return GUIMouseButtons.Left;
				case MouseButtons.Middle:
					return GUIMouseButtons.Middle;
				case MouseButtons.Right:
					return GUIMouseButtons.Right;
				case MouseButtons.XButton1:
					return GUIMouseButtons.XButton1;
				case MouseButtons.XButton2:
					return GUIMouseButtons.XButton2;
				default:
					return GUIMouseButtons.None;
			}	
		}

		internal static MouseButtons Forms( GUIMouseButtons guiMouseButton )
		{
			switch( guiMouseButton )
			{
				case GUIMouseButtons.None:
					return MouseButtons.None;
				case GUIMouseButtons.Left:
					return MouseButtons.Left;
				case GUIMouseButtons.Middle:
					return MouseButtons.Middle;
				case GUIMouseButtons.Right:
					return MouseButtons.Right;
				case GUIMouseButtons.XButton1:
					return MouseButtons.XButton1;
				case GUIMouseButtons.XButton2:
					return MouseButtons.XButton2;
				default:
					return MouseButtons.None;	
			}
		}
	}
		
	internal class CheckStateConverter
	{
		internal static GUICheckState GUI( CheckState formsCheckState )
		{
			switch( formsCheckState ) 
			{
				case CheckState.Checked		:
					return GUICheckState.Checked;
				case CheckState.Unchecked		:
					return GUICheckState.Unchecked;
				default:
					return GUICheckState.Indeterminate;
			}	
		}

		internal static CheckState Forms( GUICheckState guiCheckState )
		{
			switch( guiCheckState )
			{
				case GUICheckState.Checked		:
					return CheckState.Checked;
				case GUICheckState.Unchecked		:
					return CheckState.Unchecked;
				default:
					return CheckState.Indeterminate;	
			}
		}
	}
		
	internal class DragDropEffectsConverter
	{
		internal static GUIDragDropEffects GUI( DragDropEffects formsDragDropEffects )
		{
			switch( formsDragDropEffects ) 
			{
				case DragDropEffects.Copy:
					return GUIDragDropEffects.Copy;
				case DragDropEffects.Link:
					return GUIDragDropEffects.Link;
				case DragDropEffects.Move:
					return GUIDragDropEffects.Move;
				case DragDropEffects.Scroll:
					return GUIDragDropEffects.Scroll;
				case DragDropEffects.All:
					return GUIDragDropEffects.All;
				case DragDropEffects.None:
					return GUIDragDropEffects.None;
				default:
					// A combination such as copy and move keeps its flags, whose values are the same.
					return (GUIDragDropEffects)formsDragDropEffects;
			}	
		}

		internal static DragDropEffects Forms( GUIDragDropEffects guiDragDropEffects )
		{
			switch( guiDragDropEffects )
			{
				case GUIDragDropEffects.Copy:
					return DragDropEffects.Copy;
				case GUIDragDropEffects.Link:
					return DragDropEffects.Link;
				case GUIDragDropEffects.Move:
					return DragDropEffects.Move;
				case GUIDragDropEffects.Scroll:
					return DragDropEffects.Scroll;
				case GUIDragDropEffects.All:
					return DragDropEffects.All;
				case GUIDragDropEffects.None:
					return DragDropEffects.None;
				default:
					return (DragDropEffects)guiDragDropEffects;
			}
		}
	}
		
	internal class TreeViewActionConverter
	{
		internal static GUITreeViewAction GUI( TreeViewAction formsTreeViewAction )
		{
			switch( formsTreeViewAction ) 
			{
				case TreeViewAction.ByKeyboard:
					return GUITreeViewAction.ByKeyboard;
				case TreeViewAction.ByMouse:
					return GUITreeViewAction.ByMouse;
				case TreeViewAction.Collapse:
					return GUITreeViewAction.Collapse;
				case TreeViewAction.Expand:
					return GUITreeViewAction.Expand;
				default:
					return GUITreeViewAction.Unknown;
			}	
		}

		internal static TreeViewAction Forms( GUITreeViewAction guiTreeViewAction )
		{
			switch( guiTreeViewAction )
			{
				case GUITreeViewAction.ByKeyboard:
					return TreeViewAction.ByKeyboard;
				case GUITreeViewAction.ByMouse:
					return TreeViewAction.ByMouse;
				case GUITreeViewAction.Collapse:
					return TreeViewAction.Collapse;
				case GUITreeViewAction.Expand:
					return TreeViewAction.Expand;
				default:
					return TreeViewAction.Unknown;	
			}
		}
	}
		
	internal class ScrollEventTypeConverter
	{
		public static ScrollEventType Form(GUIScrollEventType enumObj)
		{
			object result = ScrollEventType.SmallDecrement;

			switch(enumObj)
			{
				case GUIScrollEventType.SmallDecrement:
					result = ScrollEventType.SmallDecrement;
					break;
				case GUIScrollEventType.SmallIncrement:
					result = ScrollEventType.SmallIncrement;
					break;
				case GUIScrollEventType.LargeDecrement:
					result = ScrollEventType.LargeDecrement;
					break;
				case GUIScrollEventType.LargeIncrement:
					result = ScrollEventType.LargeIncrement;
					break;
				case GUIScrollEventType.ThumbPosition:
					result = ScrollEventType.ThumbPosition;
					break;
				case GUIScrollEventType.ThumbTrack:
					result = ScrollEventType.ThumbTrack;
					break;
				case GUIScrollEventType.First:
					result = ScrollEventType.First;
					break;
				case GUIScrollEventType.Last:
					result = ScrollEventType.Last;
					break;
				case GUIScrollEventType.EndScroll:
					result = ScrollEventType.EndScroll;
					break;
			}

			return (ScrollEventType)result;
		}

		public static GUIScrollEventType GUI(ScrollEventType enumObj)
		{
			object result = GUIScrollEventType.SmallDecrement;

			switch(enumObj)
			{
				case ScrollEventType.SmallDecrement:
					result = GUIScrollEventType.SmallDecrement;
					break;
				case ScrollEventType.SmallIncrement:
					result = GUIScrollEventType.SmallIncrement;
					break;
				case ScrollEventType.LargeDecrement:
					result = GUIScrollEventType.LargeDecrement;
					break;
				case ScrollEventType.LargeIncrement:
					result = GUIScrollEventType.LargeIncrement;
					break;
				case ScrollEventType.ThumbPosition:
					result = GUIScrollEventType.ThumbPosition;
					break;
				case ScrollEventType.ThumbTrack:
					result = GUIScrollEventType.ThumbTrack;
					break;
				case ScrollEventType.First:
					result = GUIScrollEventType.First;
					break;
				case ScrollEventType.Last:
					result = GUIScrollEventType.Last;
					break;
				case ScrollEventType.EndScroll:
					result = GUIScrollEventType.EndScroll;
					break;
			}

			return (GUIScrollEventType)result;
		}
	}
		
	internal class ScrollOrientationConverter
	{
		
		public static ScrollOrientation Form(GUIScrollOrientation enumObj)
		{
			object result = GUIScrollOrientation.Horizontal;

			switch(enumObj)
			{
				case GUIScrollOrientation.Horizontal:
					result = ScrollOrientation.HorizontalScroll;
					break;
				case GUIScrollOrientation.Vertical:
					result = ScrollOrientation.VerticalScroll;
					break;
			}

			return (ScrollOrientation)result;
		}

		public static GUIScrollOrientation GUI(ScrollOrientation enumObj)
		{
			object result = GUIScrollOrientation.Horizontal;

			switch(enumObj)
			{
				case ScrollOrientation.HorizontalScroll:
					result = GUIScrollOrientation.Horizontal;
					break;
				case ScrollOrientation.VerticalScroll:
					result = GUIScrollOrientation.Vertical;
					break;
			}

			return (GUIScrollOrientation)result;
		}
	}

	internal class DragActionConverter
	{
		public static DragAction Form(GUIDragAction enumObj)
		{
			object result = DragAction.Continue;

			switch(enumObj)
			{
				case GUIDragAction.Continue:
					result = DragAction.Continue;
					break;
				case GUIDragAction.Drop:
					result = DragAction.Drop;
					break;
				case GUIDragAction.Cancel:
					result = DragAction.Cancel;
					break;
			}

			return (DragAction)result;
		}

		public static GUIDragAction GUI(DragAction enumObj)
		{
			object result = GUIDragAction.Continue;

			switch(enumObj)
			{
				case DragAction.Continue:
					result = GUIDragAction.Continue;
					break;
				case DragAction.Drop:
					result = GUIDragAction.Drop;
					break;
				case DragAction.Cancel:
					result = GUIDragAction.Cancel;
					break;
			}

			return (GUIDragAction)result;
		}
	}

	internal class CloseReasonConverter
	{
		public static CloseReason Form(GUICloseReason enumObj)
		{
			object result = CloseReason.None;

			switch(enumObj)
			{
				case GUICloseReason.None:
					result = CloseReason.None;
					break;
				case GUICloseReason.WindowsShutDown:
					result = CloseReason.WindowsShutDown;
					break;
				case GUICloseReason.MdiFormClosing:
					result = CloseReason.MdiFormClosing;
					break;
				case GUICloseReason.UserClosing:
					result = CloseReason.UserClosing;
					break;
				case GUICloseReason.TaskManagerClosing:
					result = CloseReason.TaskManagerClosing;
					break;
				case GUICloseReason.FormOwnerClosing:
					result = CloseReason.FormOwnerClosing;
					break;
				case GUICloseReason.ApplicationExitCall:
					result = CloseReason.ApplicationExitCall;
					break;
			}

			return (CloseReason)result;
		}

		public static GUICloseReason GUI(CloseReason enumObj)
		{
			object result = GUICloseReason.None;

			switch(enumObj)
			{
				case CloseReason.None:
					result = GUICloseReason.None;
					break;
				case CloseReason.WindowsShutDown:
					result = GUICloseReason.WindowsShutDown;
					break;
				case CloseReason.MdiFormClosing:
					result = GUICloseReason.MdiFormClosing;
					break;
				case CloseReason.UserClosing:
					result = GUICloseReason.UserClosing;
					break;
				case CloseReason.TaskManagerClosing:
					result = GUICloseReason.TaskManagerClosing;
					break;
				case CloseReason.FormOwnerClosing:
					result = GUICloseReason.FormOwnerClosing;
					break;
				case CloseReason.ApplicationExitCall:
					result = GUICloseReason.ApplicationExitCall;
					break;
			}

			return (GUICloseReason)result;
		}
	}

	#endregion

	public class ClEventArgs : IEventArgs
	{
		protected object gx;

		protected ClEventArgs()
		{
		}

		public ClEventArgs(object baseevent)
		{
			gx = baseevent;
		}

		public object BaseEvent
		{
			get
			{
				return gx;
			}
		}
	}
		
#if WRAPPER_CONTROLS // ClControl, the IControl wrapper, is not in the sources; nothing creates these args
	public class ClControlEventArgs: IEventArgs, IControlEventArgs
	{
		private System.Windows.Forms.ControlEventArgs baseEvent;

		internal System.Windows.Forms.ControlEventArgs NativeObject
		{
			get
			{
				return baseEvent;
			}
		}

		public ClControlEventArgs() {}

		public ClControlEventArgs(object obj)
		{
			baseEvent = (System.Windows.Forms.ControlEventArgs)obj;
		}

		public IControl Control
		{
			get
			{
				return new ClControl(baseEvent.Control);
			}
		}

		public object BaseEvent
		{
			get
			{
				return baseEvent;
			}
		}
	}
#endif

	public class ClCancelEventArgs: ClEventArgs, ICancelEventArgs
	{
		private CancelEventArgs baseEvent;

		internal CancelEventArgs NativeObject
		{
			get
			{
				return baseEvent;
			}
		}

		public ClCancelEventArgs() {}

		public ClCancelEventArgs(object obj)
		{
			baseEvent = (CancelEventArgs)obj;
		}

		public bool Cancel
		{
			get
			{
				return baseEvent.Cancel;
			}
			set
			{
				baseEvent.Cancel = value;
			}
		}
	}

	public class ClMouseEventArgs: ClEventArgs, IMouseEventArgs
	{
		private GUIMouseButtons mouseButton;
		private int clicks;
		private int delta;
		private int x;
		private int y;

		public ClMouseEventArgs(object mousebuttonevent)
		{
			gx = mousebuttonevent;
			mouseButton = MouseEventsConverter.GUI((mousebuttonevent as MouseEventArgs).Button );
			clicks = (mousebuttonevent as MouseEventArgs).Clicks;
			delta = (mousebuttonevent as MouseEventArgs).Delta; 
			x = (mousebuttonevent as MouseEventArgs).X;
			y = (mousebuttonevent as MouseEventArgs).Y;
		}

		public GUIMouseButtons Button
		{
			get
			{
				return mouseButton;
			}
		}

		public int Clicks
		{
			get
			{
				return clicks;
			}
		}

		public int Delta
		{
			get
			{
				return delta;
			}
		}

		public int X
		{
			get
			{
				return x;
			}
		}

		public int Y
		{
			get
			{
				return y;
			}
		}
	}

	public class ClHelpEventArgs : ClEventArgs, IHelpEventArgs
	{
		private bool handled;
		private System.Drawing.Point mousePos = System.Drawing.Point.Empty;

		public ClHelpEventArgs(object helpevent)
		{
			gx = helpevent;
			handled = (helpevent as HelpEventArgs).Handled;
			mousePos = (helpevent as HelpEventArgs).MousePos;
		}

		public bool Handled
		{
			get
			{
				return handled;
			}				
		}
			
		public System.Drawing.Point MousePos
		{
			get
			{
				return mousePos;
			}
		}
	}

	public class ClKeyPressEventArgs: ClEventArgs, IKeyPressEventArgs
	{
		private char keychar;

		public ClKeyPressEventArgs(object keypresseventargs)
		{
			gx = keypresseventargs;
			keychar = (keypresseventargs as KeyPressEventArgs).KeyChar;
		}

		public char KeyChar
		{
			get
			{
				return keychar;
			}
		}
	}
		
	public class ClKeyEventArgs: ClEventArgs, IKeyEventArgs
	{
		private bool alt;
		private bool control;
		private bool shift;
		private bool handled;
		private ControlContainer.Keys keycode;
		private int keyvalue;
		private object modifiers;

		public ClKeyEventArgs(object keyeventargs)
		{
			gx = keyeventargs;
			alt = ((KeyEventArgs)keyeventargs).Alt;
			control = ((KeyEventArgs)keyeventargs).Control;
			shift = ((KeyEventArgs)keyeventargs).Shift;
			handled = ((KeyEventArgs)keyeventargs).Handled;
			keycode = EnumKeys.I2W_Keys(((KeyEventArgs)keyeventargs).KeyCode);
			keyvalue = ((KeyEventArgs)keyeventargs).KeyValue;
			modifiers = ((KeyEventArgs)keyeventargs).Modifiers;
		}

		public bool Alt
		{
			get
			{
				return alt;
			}
		}

		public bool Control
		{
			get
			{
				return control;
			}
		}

		public bool Shift
		{
			get
			{
				return shift;
			}
		}

		public bool Handled
		{
			get
			{
				return handled;
			}
			set
			{
				handled=value;
				// Update. (If possible)
				if( gx!=null ) 
				{
					((KeyEventArgs)gx).Handled=value;
				}
			}
		}
	
		public ControlContainer.Keys KeyCode
		{
			get
			{
				return keycode;
			}
		}

		public int KeyValue
		{
			get
			{
				return keyvalue;
			}
		}

		public object Modifiers
		{
			get
			{
				return modifiers;
			}
		}
	}

	public class ClPaintEventArgs: ClEventArgs, IPaintEventArgs
	{
		private Graphics graphics;
		private Rectangle clipRectangle = Rectangle.Empty;

		public ClPaintEventArgs(object painteventargs)
		{
			gx = painteventargs;
			clipRectangle = ((PaintEventArgs)painteventargs).ClipRectangle;
			graphics = ((PaintEventArgs)painteventargs).Graphics; 
		}

		public Rectangle ClipRectangle
		{
			get
			{
				return clipRectangle;
			}
		}

		public Graphics Graphics
		{
			get
			{
				return graphics;
			}
		}
	}
		
	public class ClDragEventArgs: ClEventArgs, IDragEventArgs
	{
		private GUIDragDropEffects allowedEffect;
		private ControlContainer.IDataObject data;
		private GUIDragDropEffects effect;
		private int x;
		private int y;

		public ClDragEventArgs(object drageventargs)
		{
			gx = drageventargs;
			allowedEffect = DragDropEffectsConverter.GUI(((DragEventArgs)drageventargs).AllowedEffect);
			data = new ClDataObject((DataObject)((DragEventArgs)drageventargs).Data);
			effect = DragDropEffectsConverter.GUI(((DragEventArgs)drageventargs).Effect);
			x = ((DragEventArgs)drageventargs).X;
			y = ((DragEventArgs)drageventargs).Y;
		}

		public GUIDragDropEffects AllowedEffect
		{
			get
			{
				return allowedEffect;
			}
		}
		
		public ControlContainer.IDataObject Data
		{
			get
			{
				return data;
			}
		}
		public GUIDragDropEffects Effect
		{
			get
			{
				return effect;
			}
			set
			{
				effect = value;
				if( gx!=null )
				{
					((DragEventArgs)gx).Effect = DragDropEffectsConverter.Forms( value );
				}
			}
		}
		
		public int X
		{
			get
			{
				return x;
			}
		}
		
		public int Y
		{
			get
			{
				return y;
			}
		}
	}
		
	public class ClFormClosingEventArgs:ClEventArgs, IDocumentClosingEventArgs
	{
		private FormClosingEventArgs internalObject;

		internal FormClosingEventArgs NativeObject
		{
			get
			{
				return internalObject;
			}
		}

		public ClFormClosingEventArgs(){}
		
		public ClFormClosingEventArgs(FormClosingEventArgs obj)
		{
			internalObject = obj;
		}

		public GUICloseReason CloseReason
		{
			get
			{
				return CloseReasonConverter.GUI(internalObject.CloseReason);
			}
		}

		public bool Cancel
		{
			get
			{
				return internalObject.Cancel;
			}
			set
			{
				internalObject.Cancel = value;
			}
		}
	}

	public class ClQueryContinueDragEventArgs:ClEventArgs, IQueryContinueDragEventArgs
	{
		private QueryContinueDragEventArgs internalObject;

		internal QueryContinueDragEventArgs NativeObject
		{
			get
			{
				return internalObject;
			}
		}

		public ClQueryContinueDragEventArgs(){}

		public ClQueryContinueDragEventArgs(QueryContinueDragEventArgs obj)
		{
			internalObject = obj;
			gx = obj;
		}

		public int KeyState
		{
			get
			{
				return internalObject.KeyState;
			}
		}

		public bool EscapePressed
		{
			get
			{
				return internalObject.EscapePressed;
			}
		}

		public GUIDragAction Action
		{
			get
			{
				return DragActionConverter.GUI( internalObject.Action );
			}
			set
			{
				internalObject.Action = DragActionConverter.Form( value );
			}
		}
	}

	public class ClScrollEventArgs:ClEventArgs, IScrollEventArgs
	{
		private ScrollEventArgs internalObject;

		internal ScrollEventArgs NativeObject
		{
			get
			{
				return internalObject;
			}
		}

		public ClScrollEventArgs(ScrollEventArgs obj)
		{
			internalObject = obj;
		}

		public GUIScrollOrientation ScrollOrientation
		{
			get
			{
				return ScrollOrientationConverter.GUI( internalObject.ScrollOrientation );
			}
		}

		public GUIScrollEventType Type
		{
			get
			{
				return ScrollEventTypeConverter.GUI( internalObject.Type );
			}
		}

		public int NewValue
		{
			get
			{
				return internalObject.NewValue;
			}
			set
			{
				internalObject.NewValue = value;
			}
		}

		public int OldValue
		{
			get
			{
				return internalObject.OldValue;
			}
		}
	}

	public class ClTreeViewEventArgs: ClEventArgs, ITreeViewEventArgs
	{
		protected GUITreeViewAction action;
		protected object treeNode;
		protected int nodeIndex;
		protected string fullPath = string.Empty;

		public ClTreeViewEventArgs()
		{
			gx = null;
		}

		public ClTreeViewEventArgs(object treevieweventargs)
		{
			gx = treevieweventargs;
			action = TreeViewActionConverter.GUI(((TreeViewEventArgs)treevieweventargs).Action);
			treeNode = ((TreeViewEventArgs)treevieweventargs).Node;
			nodeIndex = ((TreeNode)treeNode).Index;
			fullPath = ((TreeNode)treeNode).FullPath;
		}

		public GUITreeViewAction Action
		{
			get
			{
				return action;
			}
		}
		public object Node
		{
			get
			{
				return treeNode;
			}
		}
		public int Index
		{
			get
			{
				return nodeIndex;
			}
		}
		public string FullPath
		{
			get
			{
				return fullPath;
			}
		}
	}

	public abstract class ClaTreeViewCancelEventArgs: ClTreeViewEventArgs
	{
		protected bool cancel;
			
		public ClaTreeViewCancelEventArgs(object canceleventargs)
		{
			gx = canceleventargs;
			action = TreeViewActionConverter.GUI(((TreeViewCancelEventArgs)canceleventargs).Action);
			treeNode = ((TreeViewCancelEventArgs)canceleventargs).Node;
			nodeIndex = ((TreeNode)treeNode).Index;
			fullPath = ((TreeNode)treeNode).FullPath;
			cancel = ((TreeViewCancelEventArgs)canceleventargs).Cancel;
		}
	}

	public class ClNodeLabelEditEventArgs: ClEventArgs, INodeLabelEditEventArgs
	{
		private bool cancelEdit;
		private TreeNode node;
		private string label = string.Empty;

		public ClNodeLabelEditEventArgs( object nodelabelediteventargs)
		{
			gx = nodelabelediteventargs;
			cancelEdit = ((NodeLabelEditEventArgs)nodelabelediteventargs).CancelEdit;
			node = ((NodeLabelEditEventArgs)nodelabelediteventargs).Node;
			label = ((NodeLabelEditEventArgs)nodelabelediteventargs).Label;
		}

		public GUITreeViewAction Action
		{
			get
			{
				return GUITreeViewAction.Unknown;
			}
		}
		public string Label
		{
			get
			{
				return label;
			}
		}
		public object Node
		{
			get
			{
				return node;
			}
		}
		public int Index
		{
			get
			{
				return node.Index;
			}
		}
		public string FullPath
		{
			get
			{
				return node.FullPath;
			}
		}
		public bool CancelEdit
		{
			get
			{
				return cancelEdit;
			}
			set
			{
				cancelEdit = value;
				if( gx!=null )
				{
					((NodeLabelEditEventArgs)gx).CancelEdit = value;
				}
			}
		}
	}

	public class ClTreeViewCancelEventArgs:ClaTreeViewCancelEventArgs, ITreeViewCancelEventArgs
	{
		public ClTreeViewCancelEventArgs(object treeviewcanceleventargs):base(treeviewcanceleventargs)
		{}

		public bool Cancel
		{
			get
			{
				return cancel;
			}
			set
			{
				cancel = value;
				((TreeViewCancelEventArgs)gx).Cancel = value;
			}
		}
	}

	public class ClItemDragEventArgs: ClEventArgs, IItemDragEventArgs
	{
		private GUIMouseButtons button;
		private object item;

		public ClItemDragEventArgs( object itemdrageventargs )
		{
			gx = itemdrageventargs;
			button = MouseEventsConverter.GUI(((ItemDragEventArgs)itemdrageventargs).Button);
			item = ((ItemDragEventArgs)itemdrageventargs).Item;
		}

		public GUIMouseButtons Button
		{
			get
			{
				return button;
			}
		}
		public object Item
		{
			get
			{
				return item;
			}
		}
	}
	
	public class ClLabelEditEventArgs: ClEventArgs, ILabelEditEventArgs
	{
		private bool cancelEdit;
		private int item;
		private string label = string.Empty;

		public ClLabelEditEventArgs( object labelediteventargs)
		{
			gx = labelediteventargs;
			cancelEdit = ((LabelEditEventArgs)labelediteventargs).CancelEdit;
			item = ((LabelEditEventArgs)labelediteventargs).Item;
			label = ((LabelEditEventArgs)labelediteventargs).Label;
		}

		public bool CancelEdit
		{
			get
			{
				return cancelEdit;
			}
			set
			{
				cancelEdit = value;
				if( gx!=null )
				{
					((LabelEditEventArgs)gx).CancelEdit = value;
				}
			}
		}
		
		public int Item
		{
			get
			{
				return item;
			}
		}
		
		public string Label
		{
			get
			{
				return label;
			}
		}
	}

	public class ClColumnClickEventArgs: ClEventArgs, IColumnClickEventArgs
	{

		private int column;

		public ClColumnClickEventArgs( object columnclickeventargs)
		{
			gx = columnclickeventargs;
			column = ((ColumnClickEventArgs)columnclickeventargs).Column;
		}

		public int Column
		{
			get
			{
				return column;
			}
		}
	}
}
