/*
 * Wraps a Windows Forms tree control (CustomTreeView) so the rest of the engine can use it through
 * IControlItem_TreeView. The constructor creates the tree, stores it both as the inherited Control
 * and as the typed InternalTree, and attaches private handlers to the tree's click, check,
 * collapse, expand, select, label-edit, key, mouse and focus events. Most handlers build a
 * parameter bag holding this item's ID and NAME, wrap the Windows Forms arguments in the engine's
 * own argument types, and raise the matching public event only when it has subscribers. Label
 * editing shares state between two handlers: the before-edit handler records the node's old text,
 * and the after-edit handler reports that text and then clears it. The properties mostly forward
 * to the tree, casting nodes and converting points, dock styles and image lists between engine and
 * Windows Forms types.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GUIEngine.WorkBench.ControlContainer
{
	public class ClControlItem_TreeView : ClControlItem , IControlItem_TreeView
	{
		/// <summary>
		/// Typed reference to the same object as the inherited Control, set once in the
		/// constructor. Every forwarding member below goes through it, so replacing Control without
		/// updating this field would split the two.
		/// </summary>
		private CustomTreeView InternalTree;

		#region events

		/// <summary>
		/// Backing delegates for the public events below. Each stays null until a subscriber is
		/// added, which is why every raising handler checks for null first.
		/// </summary>
		private EventItemClickDelegate eventTreeViewItem_Click;
		private EventItemDoubleClickDelegate eventTreeViewItem_DoubleClick;
		private EventTreeViewBeforeCheck eventBeforeCheck;
		private EventTreeViewBeforeCollapse eventBeforeCollapse;
		private EventTreeViewBeforeExpand eventBeforeExpand;
		private EventTreeViewBeforeSelect eventBeforeSelect;
		private EventTreeViewAfterCheck eventAfterCheck;
		private EventTreeViewAfterCollapse eventAfterCollapse;
		private EventTreeViewAfterExpand eventAfterExpand;
		private EventTreeViewAfterSelect eventAfterSelect;
		private EventTreeViewBeforeLabelEdit eventBeforeLabelEdit;
		private EventTreeViewAfterLabelEdit eventAfterLabelEdit;
		private EventTreeViewKeyDown eventTreeViewKeyDown;
		private EventTreeViewKeyUp eventTreeViewKeyUp;
		private EventTreeViewKeyPress eventTreeViewKeyPress;
		private EventTreeViewMouseDown eventTreeViewMouseDown;
		private EventTreeViewMouseUp eventTreeViewMouseUp;
		private EventTreeViewMouseMove eventTreeViewMouseMove;
		/// <summary>
		/// Unlike the other delegates, the two focus delegates are invoked with only the sender,
		/// with no wrapped arguments and no ID/NAME parameters.
		/// </summary>
		private EventTreeViewGotFocus eventTreeViewGotFocus;
		private EventTreeViewLostFocus eventTreeViewLostFocus;
		
		/// <summary>
		/// The custom accessors only combine or remove delegates on the private field. Raising
		/// happens solely through the Item_ handlers attached in the constructor.
		/// </summary>
		public event EventItemClickDelegate TreeViewItem_Click
		{
			add
			{
				eventTreeViewItem_Click += value;
			}
			remove
			{
				eventTreeViewItem_Click -= value;
			}
		}
		public event EventItemDoubleClickDelegate TreeViewItem_DoubleClick
		{
			add
			{
				eventTreeViewItem_DoubleClick += value;
			}
			remove
			{
				eventTreeViewItem_DoubleClick -= value;
			}
		}
		public event EventTreeViewBeforeCheck TreeViewItem_BeforeCheck
		{
			add
			{
				eventBeforeCheck += value;
			}
			remove
			{
				eventBeforeCheck -= value;
			}
		}
		public event EventTreeViewBeforeCollapse TreeViewItem_BeforeCollapse
		{
			add
			{
				eventBeforeCollapse += value;
			}
			remove
			{
				eventBeforeCollapse -= value;
			}
		}
		public event EventTreeViewBeforeExpand TreeViewItem_BeforeExpand
		{
			add
			{
				eventBeforeExpand += value;
			}
			remove
			{
				eventBeforeExpand -= value;
			}
		}
		public event EventTreeViewBeforeSelect TreeViewItem_BeforeSelect
		{
			add
			{
				eventBeforeSelect += value;
			}
			remove
			{
				eventBeforeSelect -= value;
			}
		}
		
		public event EventTreeViewAfterCheck TreeViewItem_AfterCheck
		{
			add
			{
				eventAfterCheck += value;
			}
			remove
			{
				eventAfterCheck -= value;
			}
		}
		public event EventTreeViewAfterCollapse TreeViewItem_AfterCollapse
		{
			add
			{
				eventAfterCollapse += value;
			}
			remove
			{
				eventAfterCollapse -= value;
			}
		}
		public event EventTreeViewAfterExpand TreeViewItem_AfterExpand
		{
			add
			{
				eventAfterExpand += value;
			}
			remove
			{
				eventAfterExpand -= value;
			}
		}
		public event EventTreeViewAfterSelect TreeViewItem_AfterSelect
		{
			add
			{
				eventAfterSelect += value;
			}
			remove
			{
				eventAfterSelect -= value;
			}
		}
		public event EventTreeViewBeforeLabelEdit TreeViewItem_BeforeLabelEdit
		{
			add
			{
				eventBeforeLabelEdit += value;
			}
			remove
			{
				eventBeforeLabelEdit -= value;
			}
		}
		public event EventTreeViewAfterLabelEdit TreeViewItem_AfterLabelEdit
		{
			add
			{
				eventAfterLabelEdit += value;
			}
			remove
			{
				eventAfterLabelEdit -= value;
			}
		}
		public event EventTreeViewKeyDown TreeViewItem_KeyDown
		{
			add
			{
				eventTreeViewKeyDown += value;
			}
			remove
			{
				eventTreeViewKeyDown -= value;
			}
		}
		public event EventTreeViewKeyUp TreeViewItem_KeyUp
		{
			add
			{
				eventTreeViewKeyUp += value;
			}
			remove
			{
				eventTreeViewKeyUp -= value;
			}
		}
		public event EventTreeViewKeyPress TreeViewItem_KeyPress
		{
			add
			{
				eventTreeViewKeyPress += value;
			}
			remove
			{
				eventTreeViewKeyPress -= value;
			}
		}
		public event EventTreeViewMouseDown TreeViewItem_MouseDown
		{
			add
			{
				eventTreeViewMouseDown += value;
			}
			remove
			{
				eventTreeViewMouseDown -= value;
			}
		}
		public event EventTreeViewMouseUp TreeViewItem_MouseUp
		{
			add
			{
				eventTreeViewMouseUp += value;
			}
			remove
			{
				eventTreeViewMouseUp -= value;
			}
		}
		public event EventTreeViewMouseMove TreeViewItem_MouseMove
		{
			add
			{
				eventTreeViewMouseMove += value;
			}
			remove
			{
				eventTreeViewMouseMove -= value;
			}
		}
		public event EventTreeViewGotFocus TreeViewItem_GotFocus
		{
			add
			{
				eventTreeViewGotFocus += value;
			}
			remove
			{
				eventTreeViewGotFocus -= value;
			}
		}
		public event EventTreeViewLostFocus TreeViewItem_LostFocus
		{
			add
			{
				eventTreeViewLostFocus += value;
			}
			remove
			{
				eventTreeViewLostFocus -= value;
			}
		}
		#endregion

		#region Events

		/// <summary>
		/// The ID and NAME parameters describe this control item, not the clicked node. A
		/// subscriber that needs the node must get it from the tree, for example through
		/// SelectedNode or GetNodeAt.
		/// </summary>
		private void Item_Click(object sender, EventArgs e)
		{
			// A new parameter bag is allocated for every event, even when nobody has subscribed.
			EventElementParams tmpParams  = new EventElementParams();
			tmpParams.Add("ID",ID);
			tmpParams.Add("NAME",Name);

			if (eventTreeViewItem_Click!= null)
				eventTreeViewItem_Click(sender,new ControlEventArgs.ClEventArgs(e),tmpParams);
		}
		
		private void Item_DoubleClick(object sender, System.EventArgs e)
		{
			EventElementParams tmpParams  = new EventElementParams();
			tmpParams.Add("ID",ID);
			tmpParams.Add("NAME",Name);

			if (eventTreeViewItem_DoubleClick!= null)
				eventTreeViewItem_DoubleClick(sender,new ControlEventArgs.ClEventArgs(e),tmpParams);
		}

		/// <summary>
		/// The After* handlers wrap TreeViewEventArgs in ClTreeViewEventArgs. They read nothing
		/// back, because these events report changes that have already happened.
		/// </summary>
		private void Item_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			EventElementParams tmpParams  = new EventElementParams();
			tmpParams.Add("ID",ID);
			tmpParams.Add("NAME",Name);

			if (eventAfterCheck!= null)
				eventAfterCheck(sender, new ControlEventArgs.ClTreeViewEventArgs(e),tmpParams);

		}
		
		private void Item_AfterCollapse(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			EventElementParams tmpParams  = new EventElementParams();
			tmpParams.Add("ID",ID);
			tmpParams.Add("NAME",Name);

			if (eventAfterCollapse!= null)
				eventAfterCollapse(sender, new ControlEventArgs.ClTreeViewEventArgs(e),tmpParams);

		}

		private void Item_AfterExpand(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			EventElementParams tmpParams  = new EventElementParams();
			tmpParams.Add("ID",ID);
			tmpParams.Add("NAME",Name);

			if (eventAfterExpand!= null)
				eventAfterExpand(sender, new ControlEventArgs.ClTreeViewEventArgs(e),tmpParams);

		}
		
		private void Item_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			EventElementParams tmpParams  = new EventElementParams();
			tmpParams.Add("ID",ID);
			tmpParams.Add("NAME",Name);

			if (eventAfterSelect!= null)
				eventAfterSelect(sender, new ControlEventArgs.ClTreeViewEventArgs(e),tmpParams);

		}
		
		/// <summary>
		/// The Before* handlers hand subscribers a ClTreeViewCancelEventArgs wrapper. After the
		/// subscribers run, this handler copies nothing back from the wrapper, unlike
		/// Item_AfterLabelEdit.
		/// </summary>
		private void Item_BeforeCheck(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			EventElementParams tmpParams  = new EventElementParams();
			tmpParams.Add("ID",ID);
			tmpParams.Add("NAME",Name);

			if (eventBeforeCheck!= null)
				eventBeforeCheck(sender, new ControlEventArgs.ClTreeViewCancelEventArgs(e),tmpParams);
		}
		
		private void Item_BeforeCollapse(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			EventElementParams tmpParams  = new EventElementParams();
			tmpParams.Add("ID",ID);
			tmpParams.Add("NAME",Name);

			if (eventBeforeCollapse!= null)
				eventBeforeCollapse(sender, new ControlEventArgs.ClTreeViewCancelEventArgs(e),tmpParams);
		}

		private void Item_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			EventElementParams tmpParams  = new EventElementParams();
			tmpParams.Add("ID",ID);
			tmpParams.Add("NAME",Name);

			if (eventBeforeExpand!= null)
				eventBeforeExpand(sender, new ControlEventArgs.ClTreeViewCancelEventArgs(e),tmpParams);
		}
		
		private void Item_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			EventElementParams tmpParams  = new EventElementParams();
			tmpParams.Add("ID",ID);
			tmpParams.Add("NAME",Name);

			if (eventBeforeSelect!= null)
				eventBeforeSelect(sender, new ControlEventArgs.ClTreeViewCancelEventArgs(e),tmpParams);
		}
		
		private void Item_BeforeLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
			EventElementParams tmpParams  = new EventElementParams();
			tmpParams.Add("ID",ID);
			tmpParams.Add("NAME",Name);
			// Saves the label as it was before editing so that Item_AfterLabelEdit can report it
			// as OLDNAME. A single field serves both handlers, so it holds one edit at a time.
			modifyingNodeOldName = e.Node.Text;
			if (eventBeforeLabelEdit!= null)
				eventBeforeLabelEdit(sender,new ControlEventArgs.ClNodeLabelEditEventArgs(e),tmpParams);
		}
		
		/// <summary>
		/// Reports NEWNAME and OLDNAME and lets subscribers run. It then cancels the edit if the
		/// new label is blank or a subscriber set CancelEdit on the wrapper, and finally clears the
		/// stored old name.
		/// </summary>
		private void Item_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
			EventElementParams tmpParams  = new EventElementParams();
			tmpParams.Add("ID",ID);
			tmpParams.Add("NAME",Name);
			// e.Label is null when an edit ends without a change, so subscribers can receive a
			// null NEWNAME.
			tmpParams.Add("NEWNAME",e.Label);
			tmpParams.Add("OLDNAME",modifyingNodeOldName);
			
			// The wrapper is kept in a local so its CancelEdit can be read back after subscribers
			// have run.
			ControlEventArgs.ClNodeLabelEditEventArgs tmpArgs = new ControlEventArgs.ClNodeLabelEditEventArgs(e);
			if (eventAfterLabelEdit!= null)
				eventAfterLabelEdit(sender, tmpArgs,tmpParams);

			// A label made only of spaces, such as "   ", trims to String.Empty and is rejected,
			// so the node keeps its old text. A null label skips this test, because it already
			// means no change.
			if (e.Label!= null &&  e.Label.Trim() == String.Empty)
				e.CancelEdit=true;

			// Copies a subscriber's cancellation onto the real arguments. Either this check or the
			// blank-label check can cancel the edit, and neither ever clears a cancel set earlier.
			if (tmpArgs.CancelEdit)
                e.CancelEdit=true;
            
			// Reset so that a later edit never reports a stale OLDNAME.
			modifyingNodeOldName = String.Empty;
		}

		private void Item_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			EventElementParams tmpParams  = new EventElementParams();
			tmpParams.Add("ID",ID);
			tmpParams.Add("NAME",Name);

			if (eventTreeViewKeyDown!= null)
				eventTreeViewKeyDown(sender,new ControlEventArgs.ClKeyEventArgs(e),tmpParams);
		}
		
		private void Item_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			EventElementParams tmpParams  = new EventElementParams();
			tmpParams.Add("ID",ID);
			tmpParams.Add("NAME",Name);

			if (eventTreeViewKeyUp!= null)
				eventTreeViewKeyUp(sender,new ControlEventArgs.ClKeyEventArgs(e),tmpParams);
		}

		private void Item_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			EventElementParams tmpParams  = new EventElementParams();
			tmpParams.Add("ID",ID);
			tmpParams.Add("NAME",Name);

			if (eventTreeViewKeyPress!= null)
				eventTreeViewKeyPress(sender,new ControlEventArgs.ClKeyPressEventArgs(e),tmpParams);
		}
		
		/// <summary>
		/// MouseMove fires repeatedly while the pointer moves over the tree, and each firing
		/// allocates a new parameter bag and wrapper.
		/// </summary>
		private void Item_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			EventElementParams tmpParams  = new EventElementParams();
			tmpParams.Add("ID",ID);
			tmpParams.Add("NAME",Name);

			if (eventTreeViewMouseDown!= null)
				eventTreeViewMouseDown(sender,new ControlEventArgs.ClMouseEventArgs(e),tmpParams);
		}
		
		private void Item_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			EventElementParams tmpParams  = new EventElementParams();
			tmpParams.Add("ID",ID);
			tmpParams.Add("NAME",Name);

			if (eventTreeViewMouseUp!= null)
				eventTreeViewMouseUp(sender,new ControlEventArgs.ClMouseEventArgs(e),tmpParams);
		}
		
		private void Item_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			EventElementParams tmpParams  = new EventElementParams();
			tmpParams.Add("ID",ID);
			tmpParams.Add("NAME",Name);

			if (eventTreeViewMouseMove!= null)
				eventTreeViewMouseMove(sender,new ControlEventArgs.ClMouseEventArgs(e),tmpParams);
		}
		#endregion
		
		/// <summary>
		/// Chains to the main constructor with null name, text and context and an ID of -1.
		/// </summary>
		public ClControlItem_TreeView():
			this(null,null,null,-1)
		{
		}
		/// <summary>
		/// Shared by Item_BeforeLabelEdit and Item_AfterLabelEdit. It is empty whenever no label
		/// edit is in progress.
		/// </summary>
		private string modifyingNodeOldName = String.Empty;
		/// <summary>
		/// The parameter named Type becomes the item's ID. Name is assigned only after Control has
		/// been created.
		/// </summary>
		public ClControlItem_TreeView(string Name, string Text, string Context, short Type)
		{
			this.ID=Type;
			this.Text = Text;
			this.Context = Context;
			this.Visible = true;
			this.Control=new CustomTreeView();
			this.Name = Name;

			needsDocking = true;

			// Taken after Control is assigned so that InternalTree and every handler attached
			// below refer to that same tree instance.
			InternalTree = this.Control as CustomTreeView;

			// The handlers are attached here and never detached. The tree therefore holds
			// delegates that reference this item for as long as the tree exists.
			InternalTree.Click += new EventHandler(Item_Click);
			InternalTree.DoubleClick += new EventHandler(Item_DoubleClick);
			InternalTree.BeforeCheck += new TreeViewCancelEventHandler(Item_BeforeCheck);
			InternalTree.BeforeCollapse += new TreeViewCancelEventHandler(Item_BeforeCollapse);
			InternalTree.BeforeExpand += new TreeViewCancelEventHandler(Item_BeforeExpand);
			InternalTree.BeforeSelect += new TreeViewCancelEventHandler(Item_BeforeSelect);
			InternalTree.AfterCheck += new TreeViewEventHandler(Item_AfterCheck);
			InternalTree.AfterCollapse += new TreeViewEventHandler(Item_AfterCollapse);
			InternalTree.AfterExpand += new TreeViewEventHandler(Item_AfterExpand);
			InternalTree.AfterSelect += new TreeViewEventHandler(Item_AfterSelect);
			InternalTree.BeforeLabelEdit += new NodeLabelEditEventHandler(Item_BeforeLabelEdit);
			InternalTree.AfterLabelEdit += new NodeLabelEditEventHandler(Item_AfterLabelEdit);
			InternalTree.KeyDown += new KeyEventHandler(Item_KeyDown);
			InternalTree.KeyUp += new KeyEventHandler(Item_KeyUp);
			InternalTree.KeyPress += new KeyPressEventHandler(Item_KeyPress);
			InternalTree.MouseDown += new MouseEventHandler(Item_MouseDown);
			InternalTree.MouseUp += new MouseEventHandler(Item_MouseUp);
			InternalTree.MouseMove += new MouseEventHandler(Item_MouseMove);
			InternalTree.GotFocus += new EventHandler(InternalTree_GotFocus);
			InternalTree.LostFocus += new EventHandler(InternalTree_LostFocus);
		}

		#region IControlItem_TreeView Members
		/// <summary>
		/// Returns only the first top-level node, or null when the tree is empty. The direct cast
		/// throws InvalidCastException if that node does not implement IControlItem_TreeNode.
		/// </summary>
		public IControlItem_TreeNode RootNode
		{
			get
			{
				return InternalTree.Nodes.Count > 0 ? (IControlItem_TreeNode)InternalTree.Nodes[0] : null;
			}
		}
		/// <summary>
		/// Forwards only the sender. The Windows Forms EventArgs is dropped.
		/// </summary>
		private void InternalTree_LostFocus(object sender, EventArgs e)
		{
			if (eventTreeViewLostFocus!=null)
				eventTreeViewLostFocus(sender);
		}
		private void InternalTree_GotFocus(object sender, EventArgs e)
		{
			if (eventTreeViewGotFocus != null)
				eventTreeViewGotFocus(sender);
		}
		/// <summary>
		/// Prepares a freshly placed tree: it sets the given location and size, uses -1 for both
		/// image indices (no default image), and shows the plus/minus buttons and root lines.
		/// </summary>
		public override void InitForPopulation(IPoint location, ISize size)
		{
			Location = location;
			Size = size;
			ImageIndex = -1;
			ShowPlusMinus = true;
			ShowRootLines = true;
			SelectedImageIndex = -1;
		}
		/// <summary>
		/// Forwards to SuspendLayout, which pauses layout logic. Each call should be paired with
		/// EndUpdate.
		/// </summary>
		public void BeginUpdate()
		{
			InternalTree.SuspendLayout();
		}

		/// <summary>
		/// Passing true also performs any pending layout immediately instead of waiting for the
		/// next layout request.
		/// </summary>
		public void EndUpdate()
		{
			InternalTree.ResumeLayout(true);
		}

		/// <summary>
		/// Copies the engine point into a System.Drawing.Point, converts it from tree client
		/// coordinates to screen coordinates, and wraps the result in a ClPoint.
		/// </summary>
		public IPoint PointToScreen(IPoint point)
		{
			Point p = new Point(point.X, point.Y);
			return new ClPoint(InternalTree.PointToScreen(p));
		}

		/// <summary>
		/// Control.Invoke runs the delegate on the thread that owns the tree's window handle and
		/// blocks until it returns. This lets code on other threads reach the tree.
		/// </summary>
		public object Invoke(Delegate method)
		{
			return InternalTree.Invoke(method);
		}

		public object Invoke(Delegate method, object[] parameters)
		{
			return InternalTree.Invoke(method, parameters);
		}

		/// <summary>
		/// Expects tree client coordinates as a System.Drawing.Point. The as-cast yields null both
		/// when no node is at that point and when the node found does not implement
		/// IControlItem_TreeNode.
		/// </summary>
		public IControlItem_TreeNode GetNodeAt(Point p)
		{
			return InternalTree.GetNodeAt(p) as IControlItem_TreeNode;
		}

		/// <summary>
		/// Each read creates a new wrapper around the same underlying node collection. Changes made
		/// through any wrapper reach the tree, but two reads return different wrapper objects.
		/// </summary>
		public IControlItem_TreeNodeCollection Nodes
		{
			get
			{
				return new ClControlItem_TreeNodeCollection(InternalTree.Nodes);
			}
		}

		/// <summary>
		/// Each access converts between the engine's dock enum and the Windows Forms dock enum
		/// through the EnumDockStyle helpers.
		/// </summary>
		public DockStyle Dock
		{
			get
			{
				return EnumDockStyle.I2W_DockStyle(InternalTree.Dock);
			}
			set
			{
				InternalTree.Dock = EnumDockStyle.W2I_DockStyle(value);
			}
		}

		/// <summary>
		/// Casts directly in both directions. A null selection passes through unchanged, while a
		/// value that is not a TreeNode makes the setter throw InvalidCastException.
		/// </summary>
		public IControlItem_TreeNode SelectedNode
		{
			get
			{
				return (IControlItem_TreeNode)InternalTree.SelectedNode;
			}
			set
			{
				InternalTree.SelectedNode = (TreeNode)value;
			}
		}

		/// <summary>
		/// Holds the engine-level list exactly as it was given, because the tree itself stores only
		/// the underlying Windows Forms list.
		/// </summary>
		private IControlItem_ImageList InternalImageList;
		public IControlItem_ImageList ImageList
		{
			get
			{
				return InternalImageList;
			}
			set
			{
				InternalImageList = value;
				// Only a ClControlItem_ImageList can supply a Windows Forms list. Null or any
				// other implementation clears the tree's image list, yet the getter still returns
				// the value that was set.
				ClControlItem_ImageList tmpImageList = value as ClControlItem_ImageList;
				InternalTree.ImageList = tmpImageList != null ? tmpImageList.ImageList : null;
			}
		}

		/// <summary>
		/// InitForPopulation sets this to -1, so nodes show no default image.
		/// </summary>
		public int ImageIndex
		{
			get
			{
				return InternalTree.ImageIndex;
			}
			set
			{
				InternalTree.ImageIndex = value;
			}
		}
      
		public bool ShowPlusMinus
		{
			get
			{
				return InternalTree.ShowPlusMinus;
			}
			set
			{
				InternalTree.ShowPlusMinus = value;
			}
		}

		public bool ShowRootLines
		{
			get
			{
				return InternalTree.ShowRootLines;
			}
			set
			{
				InternalTree.ShowRootLines = value;
			}
		}

		public int SelectedImageIndex
		{
			get
			{
				return InternalTree.SelectedImageIndex;
			}
			set
			{
				InternalTree.SelectedImageIndex = value;
			}
		}

		/// <summary>
		/// Forwarded to the tree, which places this string between node labels when it builds a
		/// node's FullPath.
		/// </summary>
		public string PathSeparator
		{
			get
			{
				return InternalTree.PathSeparator;
			}
			set
			{
				InternalTree.PathSeparator = value;
			}
		}

		/// <summary>
		/// Returns the inherited Control, which is the same CustomTreeView that InternalTree refers
		/// to.
		/// </summary>
		public object WindowsControl
		{
			get
			{
				return Control;
			}
		}
		/// <summary>
		/// When true, users can edit node labels in place. Editing triggers Item_BeforeLabelEdit
		/// and Item_AfterLabelEdit above.
		/// </summary>
		public bool LabelEdit
		{
			get
			{
				return InternalTree.LabelEdit;
			}
			set
			{
				InternalTree.LabelEdit = value;
			}
		}

		#endregion
	}
}
