/*
 * Shows variable change events in a three-column list (time, name, value), newest at the top, fed
 * by an EventWatchStore. On load it reads any saved column widths, subscribes to the store and
 * shows the stored history. Each batch of events is turned into rows off the UI thread and
 * marshalled to it. The rows are then queued and a 20 ms Windows Forms timer drains the queues
 * into the ListView. Clicking a column header offers a toggle that saves the column widths to an
 * XML file next to the executable, or deletes that file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using ObjectStore.ui;
using System.Xml;
using System.Xml.Serialization;
using CommissioningCommon;

namespace CommissioningPCO.EventWatch
{	
	public class EventWatchList : UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView lstEvent;
		/// <summary>
		/// The event source. It must be set before the control loads, because the Load handler
		/// subscribes to it and reads its storage.
		/// </summary>
		private EventWatchStore eventWatch;

		private delegate void InsertItemDelegate(ListViewItem item);
		private delegate void InsertItemsDelegate(List<ListViewItem> items);
		
		/// <summary>
		/// Delegate instances kept so a batch can be handed to the UI thread through
		/// Invoker.Instance.MainInvoke.
		/// </summary>
		private InsertItemDelegate InsertItem;
		private InsertItemsDelegate InsertItems;
		/// <summary>
		/// When true, the widths come from the saved layout and resizing no longer recomputes them.
		/// </summary>
		private bool persistentLayout;
		private ContextMenuStrip contextMenuColumns;
		
		/// <summary>
		/// Rows to append at the bottom, used only for the first batch into an empty list.
		/// </summary>
		private Queue<ListViewItem> addList;
		/// <summary>
		/// Rows to insert at the top, one by one, so each later event appears above the older ones.
		/// </summary>
		private Queue<ListViewItem> insertList;
		private System.Windows.Forms.Timer tmr;
		private bool progressiveInitialized = false;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Component Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lstEvent = new System.Windows.Forms.ListView();
			this.SuspendLayout();
			// 
			// lstEvent
			// 
			this.lstEvent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstEvent.GridLines = true;
			this.lstEvent.Location = new System.Drawing.Point(0, 0);
			this.lstEvent.Name = "lstEvent";
			this.lstEvent.Size = new System.Drawing.Size(822, 616);
			this.lstEvent.TabIndex = 0;
			this.lstEvent.UseCompatibleStateImageBehavior = false;
			this.lstEvent.View = System.Windows.Forms.View.Details;
			this.lstEvent.Resize += new System.EventHandler(this.lstEvent_Resize);
			this.lstEvent.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstEvent_ColumnClick);
			// 
			// EventWatchList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lstEvent);
			this.Name = "EventWatchList";
			this.Size = new System.Drawing.Size(822, 616);
			this.Load += new System.EventHandler(this.EventWatchList_Load);
			this.ResumeLayout(false);
			
		}
		
		#endregion // Component Designer generated code
		
		#region Properties
		public EventWatchStore EventWatch
		{
			get
			{
				return eventWatch;
			}
			set
			{
				eventWatch = value;
			}
		}
		
		#endregion
		
		private string lockInserItems = "InsertItems";
		private string lockProgressive = "Progressive";
		private string lockAddData = "AddData";
		private string lockObj = "1234";
		public EventWatchList() : base()
		{
			//
			// Fondamentale:
			// deve essere il primo metodo chiamato perchè altrimenti nei plugin
			// il ricaricamento delle label della current language fa ricreare
			// tutti i controlli e quindi questo controllo viene ricreato al cambio
			// mentre dovrebbe essere statico
			//			
			InitializeComponent();
			
			// The columns must exist before any rows arrive, because every row carries three
			// sub-items.
			InitGrid();
			InsertItem = new InsertItemDelegate(InsertItemOnList);
			InsertItems = new InsertItemsDelegate(InsertItemsOnList);
		}
		
		private void InitGrid()
		{
			ColumnHeader col;
			col = new ColumnHeader();
			col.Text = T.Get("%EVENTWATCH.COLUMNTIME%", "Time");
			col.TextAlign = HorizontalAlignment.Left ;
			col.Width = 120;
			lstEvent.Columns.Add(col);

			col = new ColumnHeader();
			col.Text = T.Get("%EVENTWATCH.COLUMNVARNAME%", "Variable name");
			col.TextAlign = HorizontalAlignment.Left ;
			// The name column takes the width left after room for the others. With the designer
			// width of 822 it starts at 462.
			col.Width =  lstEvent.Width - 360;
			lstEvent.Columns.Add(col);

			col = new ColumnHeader();
			col.Text = T.Get("%EVENTWATCH.COLUMNVARVALUE%", "Value");
			col.TextAlign = HorizontalAlignment.Right;
			col.Width = 120;
			lstEvent.Columns.Add(col);

			lstEvent.FullRowSelect = true;
		}
				
		private void FixGridCols()
		{
			if (lstEvent.Columns.Count > 2)
			{
				lstEvent.Columns[0].Width = 120;
				// The fixed columns take 240 pixels together and the name column gets the width
				// minus 270, which leaves 30 pixels spare. For a width of 822 the name column is
				// 552.
				lstEvent.Columns[1].Width = lstEvent.Width - 270;
				lstEvent.Columns[2].Width = 120;
			}
		}
		
		private void InsertItemOnList(ListViewItem item)
		{
			lock (lockInserItems)
			{
				ProgressiveInsert(item);
			}				
		}
		
		private void InsertItemsOnList(List<ListViewItem> items)
		{
			lock (lockInserItems)
			{
				// On an empty list the batch is reversed and appended, so its last event ends up
				// on top. Inserting each event at index 0 gives the same top-to-bottom order for
				// later batches.
				if (lstEvent.Items.Count == 0 && (!this.progressiveInitialized || (this.addList.Count == 0 && this.insertList.Count == 0)))
				{
					items.Reverse();
					ProgressiveAdd(items);
					return;
				}
				foreach (ListViewItem item in items)
				{
					ProgressiveInsert(item);
				}
			}
		}
		
		/// <summary>
		/// Created lazily on the first queued row. The list's layout stays suspended until the
		/// queues have been fully drained.
		/// </summary>
		private void ProgressiveInit()
		{
			this.addList = new Queue<ListViewItem>();
			this.insertList = new Queue<ListViewItem>();
			this.tmr = new System.Windows.Forms.Timer();
			this.tmr.Interval = 20;
			this.tmr.Tick += new EventHandler(tmr_Tick);
			this.tmr.Enabled = true;
			this.progressiveInitialized = true;
			this.lstEvent.SuspendLayout();
		}
		
		private void ProgressiveInsert(List<ListViewItem> items)
		{
			foreach (ListViewItem item in items)
			{
				ProgressiveInsert(item);
			}
		}

		private void ProgressiveInsert(ListViewItem item)
		{
			if (!this.progressiveInitialized)
			{
				ProgressiveInit();
			}
			lock (lockProgressive)
			{
				this.insertList.Enqueue(item);
			}
		}

		private void ProgressiveAdd(List<ListViewItem> items)
		{
			foreach (ListViewItem item in items)
			{
				ProgressiveAdd(item);
			}
		}

		private void ProgressiveAdd(ListViewItem item)
		{
			if (!this.progressiveInitialized)
			{
				ProgressiveInit();
			}
			lock (lockProgressive)
			{
				this.addList.Enqueue(item);
			}
			
		}
		
		private void tmr_Tick(object sender, EventArgs e)
		{
			// The timer is stopped while draining so a slow pass cannot overlap the next tick. It
			// is restarted at the end.
			this.tmr.Enabled = false;
			if (insertList.Count!=0 || addList.Count!=0)
			{
				lock (lockProgressive)
				{
					bool perfLayout = this.insertList.Count > 0;
					int emptyCount = 0;
					// Each queued row is inserted at index 0. After more than 10 rows with empty
					// time text, such as rows built from null events, the loop stops and leaves
					// the rest for later ticks. For example, with 15 such rows queued, 11 go in on
					// this tick and 4 on the next.
					while (insertList.Count > 0)
					{						
						ListViewItem item = insertList.Dequeue();
						lstEvent.SuspendLayout();
						lstEvent.Items.Insert(0, item);
						if (item.SubItems[0].Text == "")
						{
							emptyCount++;
						}
						if (emptyCount > 10)
							break;
					}

					emptyCount = 0;
					while (addList.Count > 0)
					{						
						ListViewItem item = addList.Dequeue();
						lstEvent.SuspendLayout();
						lstEvent.Items.Add(item);
						if (item.SubItems[0].Text == "")
						{
							emptyCount++;
						}
						if (emptyCount > 10)
							break;
					}
					// Layout is forced whenever rows were inserted at the top, or while the list
					// is short (under 100 items), so new rows show without waiting for the queues
					// to empty.
					if (lstEvent.Items.Count < 100)
					{
						perfLayout = true;
					}
					if (perfLayout)
					{
						lstEvent.PerformLayout();
					}
					if (this.insertList.Count == 0 && this.addList.Count == 0)
					{
						this.lstEvent.ResumeLayout(false);
					}
				}			
			}
			tmr.Enabled = true;
		}
		
		/// <summary>
		/// Copies the incoming list before reading it and builds one three-cell row per event. A
		/// null event becomes a row of empty strings. A format of "HEX" shows the value as an
		/// unsigned 32-bit hex string, and any other format string goes to the value's ToString.
		/// The batch is marshalled only once the list has a window handle.
		/// </summary>
		private void AddDataToList(List<EventVar> list)
		{	
			lock(lockAddData)
			{
				if (list.Count == 0)
				{
					return;
				}
				List<EventVar> events = new List<EventVar>(list);
				List<ListViewItem> items = new List<ListViewItem>();
				foreach (EventVar var in events)
				{
					string[] str = new string[3];
					if (var == null)
					{
						str[0] = "";
						str[1] = "";
						str[2] = "";
					}
					else
					{
						str[0] = var.Time.ToString();
						str[1] = var.Name;
						if (var.Format == "HEX")
						{
							str[2] = Util.Int2Hex((uint)var.Val, 32);
						}
						else
						{
							str[2] = var.Val.ToString(var.Format);
						}
					}
					
					ListViewItem item = new ListViewItem(str);
					items.Add(item);
				}
				if (lstEvent.IsHandleCreated)
				{
					Invoker.Instance.MainInvoke(this.InsertItems, new object[] { items });
				}
			}
		}	


		private void EventWatchList_Load(object sender, System.EventArgs e)
		{
			if (this.DesignMode)
				return;

			// The saved widths are applied before any data arrives. The existing history, with the
			// events that waited while no list was open, is loaded after subscribing, so events that
			// come later arrive as new data.
			LoadLayout();
			this.eventWatch.OnNewDataAvailable += new EventWatchStore.OnNewDataAvailableDelegate(eventWatch_OnNewDataAvailable);			
			eventWatch.GetNewData();
			AddDataToList(eventWatch.GetStorage());
		}
		
		private void eventWatch_OnNewDataAvailable()
		{
			if (lstEvent.IsHandleCreated)
			{
				AddDataToList(eventWatch.GetNewData());
			}
			else
			{
				// When the list has no window handle, the handler detaches itself so the store
				// stops calling into this control.
				eventWatch.OnNewDataAvailable -= eventWatch_OnNewDataAvailable;
			}
		}

		private void lstEvent_Resize(object sender, System.EventArgs e)
		{
			// The widths are recomputed on resize only when no saved layout is active.
			if (!persistentLayout)
			{
				FixGridCols();
			}
		}

		private void lstEvent_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (contextMenuColumns == null)
			{
				contextMenuColumns = new ContextMenuStrip();
				ToolStripMenuItem mnuSaveLayout = new ToolStripMenuItem(T.Get("%COMMON.LIST_SAVELAYOUT%", "Save Layout"));
				mnuSaveLayout.Click += new EventHandler(mnuSaveLayout_Click);
				contextMenuColumns.Items.Add(mnuSaveLayout);
			}
			((ToolStripMenuItem)contextMenuColumns.Items[0]).Checked = this.persistentLayout;
			contextMenuColumns.Show(Control.MousePosition);
		}

		private void mnuSaveLayout_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem mnu = sender as ToolStripMenuItem;
			if (mnu != null)
			{
				// Checked still shows the old state here, so negating it gives the new one.
				// Turning the layout on writes the file. Turning it off deletes the file and
				// restores the computed widths.
				this.persistentLayout = !mnu.Checked;
				if (persistentLayout)
				{
					this.SaveLayout();
				}
				else
				{
					this.DeleteLayout();
					this.FixGridCols();
				}
			}
		}

		#region Public Methods
		public void ResetList()
		{
			Cursor.Current = Cursors.WaitCursor;
			lstEvent.Items.Clear();
			Cursor.Current = Cursors.Default;
		}
		
		/// <summary>
		/// Stops the drain timer and, if a layout is active, writes the current widths one last
		/// time.
		/// </summary>
		public void BeforeCloseOpration()
		{
			if (tmr != null)
			{
				tmr.Enabled = false;
			}
			if (persistentLayout)
			{
				this.SaveLayout();
			}
		}
		#endregion

		#region Layout
		private bool SaveLayout()
		{
			string startupPath = Application.StartupPath;
			// The file name is the full type name, a dot, the control's Name and ".grd", placed in
			// the application's startup folder. For example:
			// CommissioningPCO.EventWatch.EventWatchList.EventWatchList.grd.
			string filename = Path.Combine(startupPath,this.GetType().ToString() + "." + this.Name + ".grd");
			return SaveLayout(filename);
		}

		private bool SaveLayout(string filename)
		{
			lock(lockObj)
			{
				// Se il file esiste, lo cancello
				if (File.Exists(filename))
				{
					// The read-only flag is cleared so the delete can go ahead. The old file has
					// to go because FileMode.CreateNew throws when the file already exists.
					ObjectStore.FileSystemPermissions.MakeFileWritable_ByRemovingReadOnlyFlag(filename);
					File.Delete(filename);
				}
				// Incapsulo i dati
				DataContainer data = this.IncapsulateData();

				FileStream fs = new FileStream(filename, FileMode.CreateNew, FileAccess.Write, FileShare.Write);
				data.Serialize(fs);				
				fs.Close();
			}
			return true;
		}
		
		private bool LoadLayout()
		{
			string startupPath = Application.StartupPath;
			string filename = Path.Combine(startupPath,this.GetType().ToString() + "." + this.Name + ".grd");
			LoadLayout(filename);
			return true;
		}

		private void LoadLayout(string filename)
		{
			lock(lockObj)
			{				
				DataContainer data = null;
				if (File.Exists(filename))
				{
					data = new DataContainer();
					try
					{
						using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
						{
							data.DeSerialize(fs);
						}
					}
					catch (InvalidOperationException)
					{
						return;
					}
					// Setto gli attributi della griglia
					this.ApplyData(data);
					// A saved file on disk turns persistent layout on, so resizing keeps the
					// loaded widths.
					persistentLayout = true;
				}
			}
		}
		
		private bool DeleteLayout()
		{
			string startupPath = Application.StartupPath;
			string filename = Path.Combine(startupPath,this.GetType().ToString() + "." + this.Name + ".grd");
			DeleteLayout(filename);
			return true;
		}

		private void DeleteLayout(string filename)
		{
			lock(lockObj)
			{
				// Se il file esiste, lo cancello
				if (File.Exists(filename))
				{
					ObjectStore.FileSystemPermissions.MakeFileWritable_ByRemovingReadOnlyFlag(filename);
					File.Delete(filename);
				}
			}
		}

		private DataContainer IncapsulateData()
		{
			DataContainer data = new DataContainer();
			// Stores one entry per column with its position and pixel width. The XML looks like
			// GridConfiguration, then Columns, then Column elements carrying Index and Width
			// attributes.
			data.xmlContainer.Columns = new DataContainer.XMLColumn[lstEvent.Columns.Count];	
			for (int i=0; i < lstEvent.Columns.Count; i++)
			{
				ColumnHeader col = lstEvent.Columns[i];
				DataContainer.XMLColumn colData = new DataContainer.XMLColumn();
				colData.Index = i;
				colData.Width = col.Width;
				data.xmlContainer.Columns[i] = colData;
			}
			return data;
		}

		private void ApplyData(DataContainer data)
		{
			// Widths are matched by position, not by the stored Index, so the file must hold at
			// least as many entries as the list has columns.
			for (int i=0; i < lstEvent.Columns.Count; i++)
			{
				ColumnHeader col = lstEvent.Columns[i];
				DataContainer.XMLColumn colData = data.xmlContainer.Columns[i];
				col.Width = colData.Width;
			}
		}
		#endregion
		
		public class DataContainer
		{
			public DataContainer()
			{}
			
			public void Serialize(FileStream fs)
			{								
				XmlSerializer xmlSer = new XmlSerializer(typeof(XMLContainer));
				xmlSer.Serialize(fs, this.xmlContainer);
			}
			
			public void DeSerialize(FileStream fs)
			{
				XmlSerializer xmlSer = new XmlSerializer(typeof(XMLContainer));
				XmlReaderSettings settings = new XmlReaderSettings();
				// Documents containing a DTD are rejected and no external resources are resolved
				// while reading the layout.
				settings.DtdProcessing = DtdProcessing.Prohibit;
				settings.XmlResolver = null;
				using (XmlReader reader = XmlReader.Create(fs, settings))
				{
					this.xmlContainer = (XMLContainer) xmlSer.Deserialize(reader);
				}
			}
			
			public DataContainer.XMLContainer xmlContainer = new DataContainer.XMLContainer();

			[XmlRootAttribute("GridConfiguration",IsNullable=false)]
			public class XMLContainer
			{
				[XmlArray("Columns"),XmlArrayItem("Column")]
				public XMLColumn[] Columns;			
			}
			
			public class XMLColumn
			{
				[XmlAttribute]
				public int Index;
				[XmlAttribute]
				public int Width;
			}
		}
	}
}
