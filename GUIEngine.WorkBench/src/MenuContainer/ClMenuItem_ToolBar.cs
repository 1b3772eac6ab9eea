using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GUIEngine.WorkBench.ControlContainer;
using GUIEngine.WorkBench.ControlEventArgs;
using Keys = System.Windows.Forms.Keys;
using ComboBoxStyle = System.Windows.Forms.ComboBoxStyle;
#pragma warning disable 618
namespace GUIEngine.WorkBench.MenuContainer
{
	public class ClMenuItem_ToolBar : ClMenuItem, IMenuItem_ToolBar
	{
		private ClControlItem_ImageList imgl = null;
		private ClContextManager tlbContextManager;

		/* Event Indexer */
		// ToolbarItem_Click
		public event EventToolbarClickDelegate ToolbarItem_Click;
		// ToolbarItem_Select
		public event EventToolbarSelectDelegate ToolbarItem_Select;
		// ToolbarItem_PropertyChanged
		public event EventToolbarLeaveDelegate ToolbarItem_PropertyChanged;
		// ToolbarItem_ComboBoxChangeSelected
		public event EventToolbarComboBoxChangeSelectedDelegate ToolbarItem_ComboBoxChangeSelected;
		// ToolbarItem_ComboBoxKeyUp
		public event EventToolbarComboBoxKeyUpDelegate ToolbarItem_ComboBoxKeyUp;

		#region Constructor
		public ClMenuItem_ToolBar()
			: this(null, null, null, -1)
		{ }

		public ClMenuItem_ToolBar(string Name, string Text, string Context, Int16 Type)
		{
			if (tlbContextManager == null) tlbContextManager = new ClContextManager();

			this.ID = Type;
			this.Name = Name;
			this.Text = Text;
			this.Context = Context;
			this.Visible = true;

			this.Component = new ToolStrip();

			(this.Component as ToolStrip).LayoutStyle = ToolStripLayoutStyle.StackWithOverflow;
			(this.Component as ToolStrip).Location = new System.Drawing.Point(3, 24);
			(this.Component as ToolStrip).Dock = System.Windows.Forms.DockStyle.None;
		}
		#endregion Constructor

		#region Transform MenuStrip
		public void AddDropDownItem(string parentDropDownId, string Name, string ImageKey, string Text, string Tooltip)
		{
			int nImageID = -1;

			if (imgl != null && ImageKey != null && ImageKey != string.Empty)
				nImageID = imgl.GetImageIDFromKey(ImageKey);

			AddDropDownItem(parentDropDownId, Name, nImageID, Text, Tooltip);
		}

		public void AddDropDownItem(string parentDropDownId, string Name, int ImageIndex, string Text, string Tooltip)
		{
			ToolStripDropDownButton parentDropDown = FindItem(parentDropDownId) as ToolStripDropDownButton;

			if (parentDropDown == null) return;

			ToolStripMenuItem tlbi = new ToolStripMenuItem();

			if (imgl != null && ImageIndex >= 0) tlbi.Image = imgl.ImageList.Images[ImageIndex];

			tlbi.Click += new System.EventHandler(this.Item_Click);
			tlbi.Name = Name;
			tlbi.Text = Text;
			tlbi.Tag = Name;
			parentDropDown.DropDown.Items.Add(tlbi);
		}

		public void ExclusiveCheck(string itemID)
		{
			ToolStripItem[] tlbSIS1 = this.Toolbar.Items.Find(itemID, true);

			if (tlbSIS1 == null || tlbSIS1.Length == 0) return;

			ToolStripItem item = tlbSIS1[0];

			if (item is ToolStripButton) (item as ToolStripButton).Checked = true;

			foreach (ToolStripItem itemChild in this.Toolbar.Items)
			{
				if (!itemChild.Equals(item))
					if (itemChild is ToolStripButton) (itemChild as ToolStripButton).Checked = false;

			}
		}

		private void Item_Click(object sender, System.EventArgs e)
		{
			bool pCC = false;
			bool pSC = false;
			bool pAC = false;

			ToolStripItem tlbsItem = sender as ToolStripItem;
			ToolStripButton tlbsBtn = sender as ToolStripButton;
			pCC= (Control.ModifierKeys == Keys.Control);
			pSC = (Control.ModifierKeys == Keys.Shift);
			pAC = (Control.ModifierKeys == Keys.Alt);

            EventElementParams args = new EventElementParams();
			args.Add("ID", ID);
			args.Add("NAME", Name);
			args.Add("ITEM", tlbsItem.Name);
			args.Add("IMAGEINDEX", tlbsItem.ImageIndex);
			args.Add("ALTPRESSED", pAC);
			args.Add("CTRLPRESSED", pCC);
			args.Add("SHIFTPRESSED", pSC);

			if (tlbsBtn != null) args.Add("PRESSED", tlbsBtn.Checked);

			if (this.ToolbarItem_Click != null) this.ToolbarItem_Click(sender, new ClEventArgs(e), args);
		}

		private void Item_Select(object sender, ToolStripItemClickedEventArgs e)
		{
            EventElementParams args = new EventElementParams();

			args.Add("ID", this.ID);
			args.Add("NAME", this.Name);
			args.Add("ITEM", e.ClickedItem.Name);
			args.Add("IMAGEINDEX", (sender as ToolStripItem).ImageIndex);

			if (this.ToolbarItem_Select != null) this.ToolbarItem_Select(sender, new ClEventArgs(e), args);
		}

		private void Item_TextBoxValueChange(object sender, System.EventArgs args)
		{
			//then pass up values so calling object can do what it needs with them.

            EventElementParams eventParams = new EventElementParams();

			eventParams.Add("ID", this.ID);
			eventParams.Add("NAME", this.Name);
			eventParams.Add("ITEM", (sender as ToolStripItem).Name);
			eventParams.Add("ITEMSELECTED", (sender as ToolStripItem).Text);

			ToolStripComboBox tsCB = sender as ToolStripComboBox;
			if (tsCB != null && tsCB.SelectedIndex >= 0 && tsCB.Text == tsCB.ComboBox.GetItemText(tsCB.SelectedItem)) return;

			if (this.ToolbarItem_ComboBoxChangeSelected != null) this.ToolbarItem_ComboBoxChangeSelected(sender, new GUIEngine.WorkBench.ControlEventArgs.ClEventArgs(args), eventParams);
		}

		public List<string> Contexts()
		{
			List<string> contexts = new List<string>();

			foreach (string key in tlbContextManager.Keys) contexts.Add(key);

			return contexts;
		}

		public void Show(string Context)
		{
			ClContextItems ccItems = tlbContextManager.Search(Context);

			if (ccItems != null)
				foreach (ToolStripItem tlbMI in ccItems.Values)
				{
					if (tlbMI != null)
					{
						if (tlbMI is ToolStripMenuItem) (tlbMI as ToolStripMenuItem).OwnerItem.Visible = true;
						tlbMI.Visible = true;
					}
				}
		}

		public void Hide(string Context)
		{
			ClContextItems ccItems = tlbContextManager.Search(Context);

			if (ccItems != null)
				foreach (ToolStripItem tlbMI in ccItems.Values)
					if (tlbMI != null) tlbMI.Visible = false;
		}

		public int AddItem(string Context, string Name, string ImageKey)
		{
			int nImageID = -1;

			if (imgl != null && ImageKey != null && ImageKey != string.Empty)
				nImageID = imgl.GetImageIDFromKey(ImageKey);

			return AddItem(Context, Name, nImageID);
		}

		public int AddItem(string Context, string Name, int ImageIndex)
		{
			ToolStripItem tlbsmItem = null;
			ToolStripItem[] tlbSIS = null;
			int nIdx = -1;

			if (this.FindItem(Name) != null) return -1;

			tlbSIS = this.Toolbar.Items.Find(Name, true);

			if (tlbSIS == null || tlbSIS.Length == 0)
			{
				tlbsmItem = new ToolStripButton();

				if (tlbsmItem != null)
				{
					tlbsmItem.Name = Name;
					tlbsmItem.DisplayStyle = ToolStripItemDisplayStyle.Image;

					ClContextItems ccItems = tlbContextManager.Add(Context);
					if (ccItems != null) ccItems.AddItem(Name, tlbsmItem);

					nIdx = this.Toolbar.Items.Add(tlbsmItem);

					if (imgl != null && ImageIndex >= 0)
					{
						this.Toolbar.ImageList = imgl.ImageList;
						tlbsmItem.ImageIndex = ImageIndex;
					}

					tlbsmItem.Tag = Name;
					tlbsmItem.Text = Name;
					tlbsmItem.Click += new System.EventHandler(this.Item_Click);
				}
			}
			return nIdx;
		}

		public int AddItem(string Context, string Name, string ImageKey, string Text, string Tooltip)
		{
			int nImageID = -1;

			if (imgl != null && ImageKey != null && ImageKey != string.Empty)
				nImageID = imgl.GetImageIDFromKey(ImageKey);

			return AddItem(Context, Name, nImageID, Text, Tooltip);
		}

		public int AddItem(string Context, string Name, int ImageIndex, string Text, string Tooltip)
		{
			ToolStripItem tlbsmItem = null;
			ToolStripItem[] tlbSIS = null;

			if (this.FindItem(Name) != null) return -1;

			tlbSIS = this.Toolbar.Items.Find(Name, true);

			if (tlbSIS == null || tlbSIS.Length == 0)
			{
				tlbsmItem = new ToolStripButton();

				if (tlbsmItem != null)
				{
					tlbsmItem.Name = Name;
					tlbsmItem.DisplayStyle = ToolStripItemDisplayStyle.Image;

					ClContextItems ccItems = tlbContextManager.Add(Context);
					if (ccItems != null) ccItems.AddItem(Name, tlbsmItem);

					if (imgl != null && ImageIndex >= 0)
					{
						this.Toolbar.ImageList = imgl.ImageList;
						tlbsmItem.ImageIndex = ImageIndex;
					}

					tlbsmItem.Tag = Name;
					tlbsmItem.Text = Text;
					(tlbsmItem as ToolStripButton).ToolTipText = Tooltip;
					tlbsmItem.Click += new System.EventHandler(this.Item_Click);
				}
			}
			return this.Toolbar.Items.Add(tlbsmItem);
		}

		public int AddDropDown(string Context, string Name, string ImageKey, string Text, string Tooltip)
		{
			int nImageID = -1;

			if (imgl != null && ImageKey != null && ImageKey != string.Empty)
				nImageID = imgl.GetImageIDFromKey(ImageKey);

			return AddDropDown(Context, Name, nImageID, Text, Tooltip);
		}

		public int AddDropDown(string Context, string Name, int ImageIndex, string Text, string Tooltip)
		{
			ToolStripDropDownButton tlbsmDB = null;
			ToolStripItem[] tlbSIS = null;
			int nIdx = -1;

			if (this.FindItem(Name) != null) return -1;

			tlbSIS = this.Toolbar.Items.Find(Name, true);

			if (tlbSIS == null || tlbSIS.Length == 0)
			{
				tlbsmDB = new ToolStripDropDownButton();

				if (tlbsmDB != null)
				{
					tlbsmDB.Name = Name;

					ClContextItems ccItems = tlbContextManager.Add(Context);
					if (ccItems != null) ccItems.AddItem(Name, tlbsmDB);

					nIdx = this.Toolbar.Items.Add(tlbsmDB);

					if (imgl != null && ImageIndex >= 0)
					{
						this.Toolbar.ImageList = imgl.ImageList;
						tlbsmDB.ImageIndex = ImageIndex;
					}
					tlbsmDB.Tag = Name;
					tlbsmDB.Text = Text;
					tlbsmDB.Click += new System.EventHandler(this.Item_Click);
				}
			}
			return nIdx;
		}

		public int AddCombo(string Context, string Name, int ImageIndex, string Text, string Tooltip)
		{
			ToolStripComboBox tlbsmTsCB = null;
			ToolStripItem[] tlbSIS = null;

			if (this.FindItem(Name) != null) return -1;

			tlbSIS = this.Toolbar.Items.Find(Name, true);

			if (tlbSIS == null || tlbSIS.Length == 0)
			{
				tlbsmTsCB = new ToolStripComboBox();
				tlbsmTsCB.Name = Name;

				if (tlbsmTsCB != null)
				{
					ClContextItems ccItems = tlbContextManager.Add(Context);
					if (ccItems != null) ccItems.AddItem(Name, tlbsmTsCB);

					this.Toolbar.Items.Add(tlbsmTsCB);
					if (imgl != null && ImageIndex >= 0)
					{
						this.Toolbar.ImageList = imgl.ImageList;
						tlbsmTsCB.ImageIndex = ImageIndex;
					}
					tlbsmTsCB.Tag = Name;
					tlbsmTsCB.Text = Text;
					tlbsmTsCB.ToolTipText = Tooltip;
					tlbsmTsCB.Click += new EventHandler(this.Item_Click);
					tlbsmTsCB.TextChanged += new EventHandler(Item_TextBoxValueChange);
					tlbsmTsCB.SelectedIndexChanged += new EventHandler(item_SelectedIndexChanged);
                    tlbsmTsCB.KeyUp += new KeyEventHandler(this.item_KeyUp);
					tlbsmTsCB.DropDownStyle = ComboBoxStyle.DropDownList;
				}
			}
			return this.Toolbar.Items.Add(tlbsmTsCB);
		}

		//this is to handle the ability to capture [enter]
		//in effect also allowing triggering when the 
		//combobox is textediting enabled.
		private void item_KeyUp(object sender, KeyEventArgs e)
		{
            EventElementParams eventParams = new EventElementParams();

			eventParams.Add("ID", this.ID);
			eventParams.Add("NAME", this.Name);
			eventParams.Add("ITEM", ((ToolStripItem)sender).Name);
			eventParams.Add("KEYEVENTARGS", e);

			if (this.ToolbarItem_ComboBoxKeyUp != null) this.ToolbarItem_ComboBoxKeyUp(this, new ClEventArgs(e), eventParams);
		}

		public void ComboSetAutocompleteMode(string Name, bool bAutocompleteMode)
		{
            try
            {
                if (this.Toolbar == null ||
                    this.Toolbar.Items == null ||
                    this.Toolbar.Items.Count == 0) return;

                ToolStripItem[] tlbSIS = this.Toolbar.Items.Find(Name, true);

                if (tlbSIS == null || tlbSIS.Length == 0) return;

                ToolStripComboBox tlbsmTsCB = tlbSIS[0] as ToolStripComboBox;

                tlbsmTsCB.DropDownStyle = ComboBoxStyle.DropDown;

                if (tlbsmTsCB == null) return;

                if (bAutocompleteMode)
                {
                    tlbsmTsCB.AutoCompleteSource = AutoCompleteSource.ListItems;
                    tlbsmTsCB.AutoCompleteMode = AutoCompleteMode.Append;
                }
                else tlbsmTsCB.AutoCompleteMode = AutoCompleteMode.None;
            }
            catch (Exception err)
            {
                err.ToString();
            }
		}

		private void item_SelectedIndexChanged(object sender, EventArgs e)
		{
            EventElementParams eventParams = new EventElementParams();

			eventParams.Add("ID", this.ID);
			eventParams.Add("NAME", this.Name);
			eventParams.Add("ITEM", ((ToolStripItem)sender).Name);
			eventParams.Add("ITEMSELECTED", (sender as ToolStripItem).Text);

			if (this.ToolbarItem_ComboBoxChangeSelected != null) this.ToolbarItem_ComboBoxChangeSelected(sender, new ClEventArgs(e), eventParams);
		}

		public int AddCombo(string Context, string Name, string ImageKey, string Text, string Tooltip)
		{
			int nImageID = -1;

			if (imgl != null && ImageKey != null && ImageKey != string.Empty)
				nImageID = imgl.GetImageIDFromKey(ImageKey);

			return AddCombo(Context, Name, nImageID, Text, Tooltip);
		}

		public bool ComboItemSetListBox(string Name, IListBox lb)
		{
			ToolStripItem[] tlbSIS = null;
			ToolStripComboBox cb = null;

			tlbSIS = this.Toolbar.Items.Find(Name, true);
			if (tlbSIS != null && tlbSIS.Length > 0 && tlbSIS[0] is ToolStripComboBox)
			{
				cb = tlbSIS[0] as ToolStripComboBox;
				cb.Items.Clear();
				foreach (object obj in lb.Items)
				{
					int value = cb.Items.Add(obj);
					if (value == 0) cb.SelectedIndex = 0;
				}
				return true;
			}
			return false;
		}

#if WRAPPER_CONTROLS // ClListBox, the IListBox wrapper, is not in the sources; nothing calls this
		public IListBox ComboItemGetListBox(string Name)
		{
			ToolStripItem[] tlbSIS = null;

			tlbSIS = this.Toolbar.Items.Find(Name, true);
			if (tlbSIS != null && tlbSIS.Length > 0 && tlbSIS[0] is ToolStripComboBox)
			{
				if ((tlbSIS[0] as ToolStripComboBox).Items != null)
				{
					ListBox lb = new ListBox();

					foreach (object obj in (tlbSIS[0] as ToolStripComboBox).Items)
					{
						lb.Items.Add(obj);
					}
					return new ClListBox(lb);
				}
			}
			return null;
		}
#endif

		public void ComboSetSelectedItem(string name, int itemID)
		{
			ToolStripItem[] tlbSIS = null;
			ToolStripItem item = null;

			tlbSIS = this.Toolbar.Items.Find(name, true);
			if (tlbSIS != null && tlbSIS.Length > 0)
			{
				if (tlbSIS[0] is ToolStripComboBox)
				{
					item = tlbSIS[0];
					if ((item as ToolStripComboBox).Items.Count > 0 || itemID == -1)
						(item as ToolStripComboBox).SelectedIndex = itemID;
				}
			}
		}

		public string ComboGetToolTip(string name)
		{
			ToolStripItem[] tlbSIS = null;
			ToolStripItem item = null;

			tlbSIS = this.Toolbar.Items.Find(name, true);
			if (tlbSIS != null && tlbSIS.Length > 0)
			{
				if (tlbSIS[0] is ToolStripComboBox)
				{
					{
						item = tlbSIS[0];
						return (item as ToolStripComboBox).ToolTipText;
					}
				}
			}
			return string.Empty;
		}

		public void ComboSetToolTip(string name, string toolTipToSet)
		{
			ToolStripItem[] tlbSIS = null;
			ToolStripItem item = null;

			tlbSIS = this.Toolbar.Items.Find(name, true);
			if (tlbSIS != null && tlbSIS.Length > 0)
			{
				if (tlbSIS[0] is ToolStripComboBox)
				{
					item = tlbSIS[0];
					(item as ToolStripComboBox).ToolTipText = toolTipToSet;
				}
			}
		}

		public void ComboSetText(string name, string text)
		{
			ToolStripItem[] tlbSIS = null;
			ToolStripItem item = null;

			tlbSIS = this.Toolbar.Items.Find(name, true);
			if (tlbSIS != null && tlbSIS.Length > 0)
			{
				if (tlbSIS[0] is ToolStripComboBox)
				{
					item = tlbSIS[0];
					(item as ToolStripComboBox).SelectedText = text;
					(item as ToolStripComboBox).Text = text;
				}
			}
		}

		public void ComboSetBackgroundColor(string name, Color bkgndColor)
		{
			ToolStripItem[] tlbSIS = null;
			ToolStripItem item = null;

			tlbSIS = this.Toolbar.Items.Find(name, true);
			if (tlbSIS != null && tlbSIS.Length > 0)
			{
				if (tlbSIS[0] is ToolStripComboBox)
				{
					item = tlbSIS[0];
					(item as ToolStripComboBox).ComboBox.BackColor = bkgndColor;
				}
			}
		}

		public void ComboSetForegroundColor(string name, Color fgndColor)
		{
			ToolStripItem[] tlbSIS = null;
			ToolStripItem item = null;

			tlbSIS = this.Toolbar.Items.Find(name, true);
			if (tlbSIS != null && tlbSIS.Length > 0)
			{
				if (tlbSIS[0] is ToolStripComboBox)
				{
					item = tlbSIS[0];
					(item as ToolStripComboBox).ComboBox.ForeColor = fgndColor;
				}
			}
		}

		public void ComboSetByItemValue(string name, object itemObject)
		{
			if (itemObject == null) return;

			ToolStripItem[] tlbSIS = null;

			tlbSIS = this.Toolbar.Items.Find(name, true);
			if (tlbSIS != null && tlbSIS.Length > 0)
			{
				if (tlbSIS[0] is ToolStripComboBox)
				{
					ToolStripComboBox tstcb = tlbSIS[0] as ToolStripComboBox;
					int idx = tstcb.FindString(itemObject.ToString(), 0);
					if (idx >= 0) tstcb.SelectedIndex = idx;
				}
			}
		}

		public string ComboGetSelectedItem(string name)
		{
			ToolStripItem[] tlbSIS = null;
			ToolStripItem item = null;

			tlbSIS = this.Toolbar.Items.Find(name, true);
			if (tlbSIS != null && tlbSIS.Length > 0)
			{
				if (tlbSIS[0] is ToolStripComboBox)
				{
					{
						item = tlbSIS[0];
						return (item as ToolStripComboBox).Text;
					}
				}
			}
			return null;
		}

		public object ComboGetSelectedObjectItem(string name)
		{
			ToolStripItem[] tlbSIS = null;
			ToolStripItem item = null;

			tlbSIS = this.Toolbar.Items.Find(name, true);
			if (tlbSIS != null && tlbSIS.Length > 0)
			{
				if (tlbSIS[0] is ToolStripComboBox)
				{
					{
						item = tlbSIS[0];
						return (item as ToolStripComboBox).SelectedItem;
					}
				}
			}
			return null;
		}

		public void ComboEditable(string name, bool editable)
		{
			ToolStripItem[] tlbSIS = null;
			ToolStripItem item = null;

			tlbSIS = this.Toolbar.Items.Find(name, true);
			if (tlbSIS != null && tlbSIS.Length > 0)
			{
				if (tlbSIS[0] is ToolStripComboBox)
				{
					item = tlbSIS[0];
					if (editable)
						(item as ToolStripComboBox).DropDownStyle = ComboBoxStyle.DropDown;
					else (item as ToolStripComboBox).DropDownStyle = ComboBoxStyle.DropDownList;
				}
			}
		}

		public void ComboSetChoiceList(string name, string[] choiceList)
		{
			ToolStripItem[] tlbSIS = null;
			ToolStripItem item = null;

			tlbSIS = this.Toolbar.Items.Find(name, true);
			if (tlbSIS != null && tlbSIS.Length > 0)
			{
				if (tlbSIS[0] is ToolStripComboBox)
				{
					item = tlbSIS[0];

					(item as ToolStripComboBox).Items.Clear();
					(item as ToolStripComboBox).Items.AddRange(choiceList);
					if ((item as ToolStripComboBox).Items.Count > 0)
						(item as ToolStripComboBox).SelectedIndex = 0;
				}
			}
		}

		public void ComboSetMinWidth(string name, int minWidth)
		{
			ToolStripItem[] tlbSIS = null;
			ToolStripItem item = null;

			tlbSIS = this.Toolbar.Items.Find(name, true);
			if (tlbSIS != null && tlbSIS.Length > 0)
			{
				if (tlbSIS[0] is ToolStripComboBox)
				{
					item = tlbSIS[0];
					(item as ToolStripComboBox).Size = new Size(minWidth, 25);
					(item as ToolStripComboBox).AutoSize = true;
				}
			}
		}

		public string[] ComboGetChoiceList(string name)
		{
			ToolStripItem[] tlbSIS = null;
			ToolStripItem item = null;

			tlbSIS = this.Toolbar.Items.Find(name, true);
			if (tlbSIS != null && tlbSIS.Length > 0)
			{
				if (tlbSIS[0] is ToolStripComboBox)
				{
					item = tlbSIS[0];

					string[] choiceList = new string[(item as ToolStripComboBox).Items.Count];
					for (int i = 0; i < choiceList.Length; i++)
						choiceList[i] = (item as ToolStripComboBox).ComboBox.GetItemText((item as ToolStripComboBox).Items[i]);
					return choiceList;
				}
			}
			return null;
		}

		public void ComboAddChoiceItem(string name, string simpleItem)
		{
			ToolStripItem[] tlbSIS = null;

			tlbSIS = this.Toolbar.Items.Find(name, true);
			if (tlbSIS != null && tlbSIS.Length > 0)
			{
				ToolStripComboBox tlbsmTsCB = tlbSIS[0] as ToolStripComboBox;

				if (tlbsmTsCB != null)
				{
					tlbsmTsCB.Items.Add(simpleItem);
					if (tlbsmTsCB.Items.Count == 1) tlbsmTsCB.SelectedIndex = 0;
				}
			}
		}

		public void ComboSetDisplayMember(string name, string displayMember)
		{
			ToolStripItem[] tlbSIS = null;

			tlbSIS = this.Toolbar.Items.Find(name, true);
			if (tlbSIS != null && tlbSIS.Length > 0)
			{
				ToolStripComboBox tlbsmTsCB = tlbSIS[0] as ToolStripComboBox;

				if (tlbsmTsCB != null)
				{
					if (tlbsmTsCB.ComboBox.DisplayMember != displayMember)
						tlbsmTsCB.ComboBox.DisplayMember = displayMember;
				}
			}
		}

		public void ComboSuspendLayout(string name)
		{
			ToolStripItem[] tlbSIS = null;

			tlbSIS = this.Toolbar.Items.Find(name, true);
			if (tlbSIS != null && tlbSIS.Length > 0)
			{
				ToolStripComboBox tlbsmIS = tlbSIS[0] as ToolStripComboBox;

				if (tlbsmIS != null)
				{
					tlbsmIS.ComboBox.SuspendLayout();
				}
			}
		}

		public void ComboResumeLayout(string name, bool performLayout)
		{
			ToolStripItem[] tlbSIS = null;

			tlbSIS = this.Toolbar.Items.Find(name, true);
			if (tlbSIS != null && tlbSIS.Length > 0)
			{
				ToolStripComboBox tlbsmIS = tlbSIS[0] as ToolStripComboBox;

				if (tlbsmIS != null)
				{
					tlbsmIS.ComboBox.ResumeLayout(performLayout);
				}
			}
		}

		public void ComboAddRangeChoiceItems(string name, object[] simpleItems, string displayMember)
		{
			ToolStripItem[] tlbSIS = null;

			tlbSIS = this.Toolbar.Items.Find(name, true);
			if (tlbSIS != null && tlbSIS.Length > 0)
			{
				ToolStripComboBox tlbsmTsCB = tlbSIS[0] as ToolStripComboBox;

				if (tlbsmTsCB != null)
				{
					if (tlbsmTsCB.ComboBox.DisplayMember != displayMember)
						tlbsmTsCB.ComboBox.DisplayMember = displayMember;

					(tlbsmTsCB).Items.AddRange(simpleItems);
					if (tlbsmTsCB.SelectedItem == null && simpleItems != null && simpleItems.Length > 0)
						tlbsmTsCB.SelectedItem = simpleItems[0];
				}
			}
		}

		public void ComboAddChoiceItem(string name, object simpleItem, string displayMember)
		{
			ToolStripItem[] tlbSIS = null;

			tlbSIS = this.Toolbar.Items.Find(name, true);
			if (tlbSIS != null && tlbSIS.Length > 0)
			{
				ToolStripComboBox tlbsmTsCB = tlbSIS[0] as ToolStripComboBox;

				if (tlbsmTsCB != null)
				{
					if (tlbsmTsCB.ComboBox.DisplayMember != displayMember)
						tlbsmTsCB.ComboBox.DisplayMember = displayMember;

					(tlbsmTsCB).Items.Add(simpleItem);
					if (tlbsmTsCB.SelectedItem == null) tlbsmTsCB.SelectedItem = simpleItem;
				}
			}
		}

		public int ComboGetItemsCount(string name)
		{
			ToolStripItem[] tlbSIS = null;
			ToolStripItem item = null;

			tlbSIS = this.Toolbar.Items.Find(name, true);
			if (tlbSIS != null && tlbSIS.Length > 0)
			{
				if (tlbSIS[0] is ToolStripComboBox)
				{
					item = tlbSIS[0];
					return (item as ToolStripComboBox).Items.Count;
				}
			}
			return -1;
		}

		public void ComboRemoveChoiceItem(string name, string simpleItem)
		{
			ToolStripItem[] tlbSIS = null;
			ToolStripItem item = null;

			tlbSIS = this.Toolbar.Items.Find(name, true);
			if (tlbSIS != null && tlbSIS.Length > 0)
			{
				if (tlbSIS[0] is ToolStripComboBox)
				{
					item = tlbSIS[0];
					(item as ToolStripComboBox).Items.Remove(simpleItem);
				}
			}
		}

		public void ComboRemoveChoiceItem(string name, int index)
		{
			ToolStripItem[] tlbSIS = null;
			ToolStripItem item = null;

			tlbSIS = this.Toolbar.Items.Find(name, true);
			if (tlbSIS != null && tlbSIS.Length > 0)
			{
				if (tlbSIS[0] is ToolStripComboBox)
				{
					item = tlbSIS[0];
					(item as ToolStripComboBox).Items.RemoveAt(index);
				}
			}
		}

		public void ComboClearAllItem(string name)
		{
			ToolStripItem[] tlbSIS = null;
			ToolStripItem item = null;

			tlbSIS = this.Toolbar.Items.Find(name, true);
			if (tlbSIS != null && tlbSIS.Length > 0)
			{
				if (tlbSIS[0] is ToolStripComboBox)
				{
					item = tlbSIS[0];
					(item as ToolStripComboBox).Items.Clear();
				}
			}
		}

		public void ItemToolTip(string ItemID, string pToolTip)
		{
			ToolStripItem[] tlbSIS = this.Toolbar.Items.Find(ItemID, true);
			if (tlbSIS != null && tlbSIS.Length > 0)
			{
				tlbSIS[0].ToolTipText = pToolTip;
			}
		}

		public void ItemText(string ItemID, string pText)
		{
			ToolStripItem[] tlbSIS = this.Toolbar.Items.Find(ItemID, true);
			if (tlbSIS != null && tlbSIS.Length > 0)
			{
				tlbSIS[0].Text = pText;
			}
		}

		public string GetItemText(string ItemID)
		{
			ToolStripItem[] tlbSIS = this.Toolbar.Items.Find(ItemID, true);
			if (tlbSIS != null && tlbSIS.Length > 0)
			{
				return tlbSIS[0].Text;
			}

			return null;
		}

		public int InsertItem(string Context, string Name, int ImageIndex, string Text, string Tooltip, Int16 Pos)
		{
			ToolStripItem[] tlbSIS = null;
			ToolStripItem tlbItem = null;

			if (this.FindItem(Name) != null) return -1;

			tlbSIS = this.Toolbar.Items.Find(Name, true);
			if (tlbSIS == null || tlbSIS.Length == 0)
			{
				tlbItem = new ToolStripButton();

				if (tlbItem != null)
				{
					tlbItem.Name = Name;
					tlbItem.DisplayStyle = ToolStripItemDisplayStyle.Image;

					ClContextItems ccItems = tlbContextManager.Add(Context);
					if (ccItems != null) ccItems.AddItem(Name, tlbItem);

					this.Toolbar.Items.Add(tlbItem);
					if (imgl != null && ImageIndex >= 0)
					{
						this.Toolbar.ImageList = imgl.ImageList;
						tlbItem.ImageIndex = ImageIndex;
					}
					tlbItem.Tag = Name;
					tlbItem.Text = Text;
					(tlbItem as ToolStripButton).ToolTipText = Tooltip;
					tlbItem.Click += new System.EventHandler(this.Item_Click);
				}
			}
			this.Toolbar.Items.Insert(Pos, tlbItem);
			return 0;
		}

		public int InsertItem(string Context, string Name, int ImageIndex, string Text, string Tooltip, string NextItemID)
		{
			ToolStripItem[] tlbSIS = this.Toolbar.Items.Find(NextItemID, true);
			object item = tlbSIS != null && tlbSIS.Length > 0 ? tlbSIS[0] : null;

			if (item != null)
			{
				Int16 Pos = (Int16)this.Toolbar.Items.IndexOf(item as ToolStripItem);
				return this.InsertItem(Context, Name, ImageIndex, Text, Tooltip, Pos);
			}
			return -1;
		}

		public int DeleteItem(string ItemID)
		{
			ToolStripItem[] tlbSIS = this.Toolbar.Items.Find(ItemID, true);
			if (tlbSIS != null && tlbSIS.Length > 0)
			{
				this.Toolbar.Items.Remove(tlbSIS[0]);
				this.Toolbar.Items.Remove(tlbSIS[0]);
				tlbSIS[0].Dispose();
				return 0;
			}
			return -1;
		}

		public void AddSeparator(string FirstItem)
		{
			int pos = this.Toolbar.Items.IndexOfKey(FirstItem);
			if (pos >= 0)
			{
				string context = FirstItem.Substring(0, FirstItem.IndexOf('.'));
				ClContextItems ccItems = tlbContextManager.Add(context);

				if (ccItems != null)
				{
					ToolStripSeparator tlbSeparator = new ToolStripSeparator();
					tlbSeparator.Name = FirstItem + "_SEP";
					ccItems.AddItem(tlbSeparator.Name, tlbSeparator);

					this.Toolbar.Items.Insert(pos, tlbSeparator);
				}
			}
		}

		public void ItemEnable(string ItemID, bool State)
		{
			ToolStripItem[] tlbSIS = this.Toolbar.Items.Find(ItemID, true);
			if (tlbSIS != null && tlbSIS.Length > 0) tlbSIS[0].Enabled = State;
		}

		public void ItemVisible(string ItemID, bool State)
		{
			ToolStripItem[] tlbSIS = this.Toolbar.Items.Find(ItemID, true);
			if (tlbSIS != null && tlbSIS.Length > 0) tlbSIS[0].Visible = State;
		}

		public void ItemChecked(string ItemID, bool State)
		{
			ToolStripItem[] tlbSIS = this.Toolbar.Items.Find(ItemID, true);
			if (tlbSIS != null && tlbSIS.Length > 0 && tlbSIS[0] is ToolStripButton)
				(tlbSIS[0] as ToolStripButton).Checked = State;
		}

		public bool IsItemEnable(string ItemID)
		{
			ToolStripItem[] tlbSIS = this.Toolbar.Items.Find(ItemID, true);
			return tlbSIS != null && tlbSIS.Length > 0 ? tlbSIS[0].Enabled : false;
		}

		public bool IsItemVisible(string ItemID)
		{
			ToolStripItem[] tlbSIS = this.Toolbar.Items.Find(ItemID, true);
			return tlbSIS != null && tlbSIS.Length > 0 ? tlbSIS[0].Visible : false;
		}

		public bool IsItemChecked(string ItemID)
		{
			ToolStripItem[] tlbSIS = this.Toolbar.Items.Find(ItemID, true);
			return tlbSIS != null && tlbSIS.Length > 0 && tlbSIS[0] is ToolStripButton
				? (tlbSIS[0] as ToolStripButton).Checked : false;
		}

		public object FindItem(string ItemID)
		{
			ToolStripItem[] tlbSIS = this.Toolbar.Items.Find(ItemID, true);
			return tlbSIS != null && tlbSIS.Length > 0 ? tlbSIS[0] : null;
		}
		#endregion Transformed MenuStrip
		#region Properties
		public IControlItem_ImageList ImageList
		{
			get { return imgl; }
			set { imgl = value as ClControlItem_ImageList; }
		}

		internal ToolStrip Toolbar
		{
			get { return this.Component as ToolStrip; }
			set { this.Component = value; }
		}

		public bool ShowToolBar
		{
			set
			{
				foreach (ToolStripItem tlbItem in this.Toolbar.Items) tlbItem.Visible = value;
			}
		}

		public new bool Visible
		{
			get { return base.Visible; }
			set { base.Visible = value; }
		}

		public bool EnableAllItem
		{
			set
			{
				foreach (ToolStripItem tlbItem in this.Toolbar.Items) tlbItem.Enabled = value;
			}
		}
		#endregion Properties
		public bool ItemSetImageByCode(string ItemID, string imageCode)
		{
			if (imgl != null && !string.IsNullOrEmpty(imageCode))
			{
				int imageIdx = imgl.GetImageIDFromKey(imageCode);

				ToolStripItem[] tlbSearchResults = this.Toolbar.Items.Find(ItemID, true);

				if (tlbSearchResults != null && tlbSearchResults.Length > 0)
				{
					tlbSearchResults[0].ImageIndex = imageIdx;
					return true;
				}
			}
			return false;
		}

	}
}
