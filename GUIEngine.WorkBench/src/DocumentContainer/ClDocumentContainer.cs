using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using System.Drawing;
using GUIEngine.WorkBench;
using GUIEngine.WorkBench.ControlContainer;
using GUIEngine.WorkBench.ControlEventArgs;
using Crownwood.DotNetMagic.Docking;
using TabPage = Crownwood.DotNetMagic.Controls.TabPage;
using TabControl = Crownwood.DotNetMagic.Controls.TabControl;
using DockStyle = System.Windows.Forms.DockStyle;

namespace GUIEngine.WorkBench.DocumentContainer
{
	/// <summary>
	/// Container of the workbench documents, shown as tabbed pages.
	/// </summary>
	public class ClDocumentContainer : IDocumentContainer
	{
		///<summary>
		/// Event PageCloseRequest
		///</summary>
		public event EventPageCloseRequestDelegate PageCloseRequest;

		///<summary>
		/// Event PageChanged
		///</summary>
		public event EventPageChangedDelegate PageChanged;

		///<summary>
		/// Event PageLoaded
		///</summary>
		public event EventPageLoadedDelegate PageLoaded;

		///<summary>
		/// Event PageGotFocus
		///</summary>
		public event EventPageGotFocusDelegate PageGotFocus;

		// Control Container
		IControlContainer ControlContainerInstance = null;

		private Form mdiForm;
		private Control parentControl;
		private List<IDocumentItem> documentArray;
		private TabbedGroups tabbedMDIManager;
		private ClContextManager docContextManager;
		private int mUpdating;
		private DockingManager dockingManagerControl;
		private TabsConfig tabsConfig;
		private bool tabWindowsOn;

		/// <summary>
		///  Initializes a new instance of the ClDocumentContainer Class.
		/// </summary>
		public ClDocumentContainer()
			: base()
		{
			if (documentArray == null)
				documentArray = new List<IDocumentItem>();

			if (docContextManager == null)
				docContextManager = new ClContextManager();

			if (tabsConfig == null)
				tabsConfig = new TabsConfig();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="cc"></param>
		public ClDocumentContainer(IControlContainer cc)
			: this()
		{
			ControlContainerInstance = cc;
		}

		/// <summary>
		/// Propertie TabbedMDIManager.
		/// </summary>
		public object MDIManagerControl
		{
			get { return tabbedMDIManager; }
		}

		public object DockingManagerControl
		{
			get { return dockingManagerControl; }
			set { dockingManagerControl = (DockingManager)value; }
		}

		public List<IDocumentItem> Documents()
		{
			return documentArray;
		}

		public List<IDocumentItem> Documents(string context)
		{
			List<IDocumentItem> result = null;
			foreach (IDocumentItem item in documentArray)
			{
				if (item.Context == context)
				{
					if (result == null) result = new List<IDocumentItem>();
					result.Add(item);
				}
			}
			return result;
		}

		/// <summary>
		/// Checks if a Context has documents registered
		/// </summary>
		/// <param name="context"></param>
		/// <returns></returns>
		public bool HasDocuments(string context)
		{
			foreach (IDocumentItem item in documentArray)
			{
				if (item.Context == context)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Contexts of registered documents.
		/// </summary>
		/// <returns></returns>
		public List<string> Contexts()
		{
			List<string> result = new List<string>();
			foreach (string key in docContextManager.Keys)
				result.Add(key);
			return result;
		}

		public int Count
		{
			get { return documentArray.Count; }
		}

		/// <summary>
		/// show all documents with the same Context Name
		/// </summary>
		/// <param name="Context">Context of target documents</param>
		public void Show(string Context, bool Refresh)
		{
			ClContextItems dct = docContextManager.Search(Context);
			if (dct != null)
			{
				foreach (object item in dct.Values)
				{
					if (item != null)
						ShowItem(item as IDocumentItem);
				}
			}
		}

		public void ShowEx(string Context, bool Refresh)
		{
			ClContextItems dct = docContextManager.Search(Context);
			if (dct != null)
			{
				foreach (object item in dct.Values)
				{
					if (item != null)
						ShowItemEx(item as IDocumentItem);
				}
			}
		}

		public void ShowItem(IDocumentItem item)
		{
			if (item != null)
			{
				item.Visible = (!item.Hidden && item.Document != null);
				if (item.Visible && item.Document != null && item.Document.InnerForm != null)
				{
					try
					{
						if (item.Document.InnerForm is Panel)
							(item.Document.InnerForm as Panel).Show();

#if WRAPPER_CONTROLS // the wrapper controls (ClPanel, DocumentControl, ...) are not in the sources
						else if (item.Document.InnerForm is ClPanel)
							(item.Document.InnerForm as ClPanel).Show();
#endif

						TabPage tp = GetTabPage(item);
						if (tp != null)
						{
							if (item.Document.InnerForm is Panel)
								(item.Document.InnerForm as Panel).Size = tp.Size;
#if WRAPPER_CONTROLS
							else if (item.Document.InnerForm is ClPanel)
								(item.Document.InnerForm as ClPanel).Size = tp.Size;
#endif
						}
					}
					catch (Exception)
					{
						//WAS doing nothing
					}
				}
			}
		}

		public void ShowItemEx(IDocumentItem item)
		{
			if (item != null)
			{
				item.Visible = (!item.Hidden && item.Document != null);
				if (item.Visible && item.Document != null && item.Document.InnerForm != null)
				{
					try
					{
						if (item.Document.InnerForm is Panel)
							(item.Document.InnerForm as Panel).Show();

#if WRAPPER_CONTROLS
						else if (item.Document.InnerForm is ClPanel)
							(item.Document.InnerForm as ClPanel).Show();
#endif

						TabPage tp = GetTabPage(item);
						if (tp != null)
						{
							if (item.Document.InnerForm is Panel)
								(item.Document.InnerForm as Panel).Size = tp.Size;
#if WRAPPER_CONTROLS
							else if (item.Document.InnerForm is ClPanel)
								(item.Document.InnerForm as ClPanel).Size = tp.Size;
#endif
						}
						else
							AddTab(item);
					}

					catch (Exception)
					{
						//WAS doing nothing
					}

				}
			}
		}

		public void ShowForceItemEx(IDocumentItem item)
		{
			if (item != null)
			{

				if (item.Document == null) return;

				if (item.Document != null && item.Document.InnerForm != null)
				{
					try
					{
						if (item.Document.InnerForm is Panel)
							(item.Document.InnerForm as Panel).Show();

#if WRAPPER_CONTROLS
						else if (item.Document.InnerForm is ClPanel)
							(item.Document.InnerForm as ClPanel).Show();
#endif

						TabPage tp = GetTabPage(item);
						if (tp != null)
						{
							if (item.Document.InnerForm is Panel)
								(item.Document.InnerForm as Panel).Size = tp.Size;
#if WRAPPER_CONTROLS
							else if (item.Document.InnerForm is ClPanel)
								(item.Document.InnerForm as ClPanel).Size = tp.Size;
#endif
						}
						else
							AddTab(item);
					}

					catch (Exception)
					{
						//WAS doing nothing
					}

				}
			}
		}

		/// <summary>
		/// hide all document with the same Context Name
		/// </summary>
		/// <param name="Context">Context of target documents</param>
		public void Hide(string Context, bool Refresh)
		{
			Selected(Context);

			ClContextItems dct = docContextManager.Search(Context);
			if (dct != null)
			{
				foreach (object item in dct.Values)
				{
					if (item != null)
					{
						(item as IDocumentItem).Visible = false;
						TabGroupLeaf tgl = tabbedMDIManager.FirstLeaf();
						while (tgl != null)
						{
							foreach (TabPage page in tgl.TabPages)
							{
								if (page.UniqueName.Equals((item as IDocumentItem).Name))
								{
									tgl.TabControl.TabPages.Remove(page);
									break;
								}
							}
							tgl = tabbedMDIManager.NextLeaf(tgl);
						}
					}
				}
			}
		}

		/// <summary>
		/// remove a document given its name
		/// </summary>
		/// <param name="Context">name of document context</param>
		/// <param name="Name">name of the document</param>
		public void Remove(string Context, string Name)
		{
			ClContextItems dct = docContextManager.Search(Context);
			if (dct != null && dct.ContainsKey(Name))
			{
				object item = dct[Name];
				dct.Remove(Name);
				documentArray.Remove(item as IDocumentItem);
			}
		}

		public void RemoveEx(string Context, string FullName)
		{
			TabGroupLeaf tgl = tabbedMDIManager.FirstLeaf();
			while (tgl != null)
			{
				foreach (TabPage page in tgl.TabPages)
				{
					if (page.UniqueName == FullName)
					{
						tgl.TabPages.Remove(page);
						break;
					}
				}
				tgl = tabbedMDIManager.NextLeaf(tgl);
			}
			Remove(Context, FullName);
		}

		/// <summary>
		/// get the current selected document.
		/// </summary>
		/// <returns>an object from Plugin realm that implement IDocumentView</returns>
		public IDocumentView Selected()
		{
			List<string> contexts = Contexts();
			IDocumentItem di = null;
			if (contexts != null && contexts.Count > 0)
			{
				foreach (string context in contexts)
				{
					di = Selected(context);
					if (di != null)	break;
				}
			}
			if (di != null)
				return di.Document;
			return null;
		}

		public IDocumentItem Selected(string Context)
		{
			ClContextItems dct = docContextManager.Search(Context);
			if (dct != null)
			{
				foreach (object item in dct.Values)
				{
					if (item != null)
					{
						if (item is ClDocumentItem)
						{
							if (((item as IDocumentItem).Document != null) && tabbedMDIManager.ActiveLeaf != null && tabbedMDIManager.ActiveLeaf.TabControl != null &&
								tabbedMDIManager.ActiveLeaf.TabControl.SelectedTab != null)
							{
								Panel piPanel = (item as IDocumentItem).Document.InnerForm as Panel;
								if (piPanel != null)
								{
									try
									{
										if (tabbedMDIManager.ActiveLeaf.TabControl.SelectedTab.Controls.Count > 0)
										{
											if (!piPanel.Equals(tabbedMDIManager.ActiveLeaf.TabControl.SelectedTab.Controls[0]))
												continue;
											return item as IDocumentItem;
										}
										return null;
									}
									catch (Exception)
									{
										return null;
									}
								}
								else
									if ((item as IDocumentItem).Document.InnerForm is Form)
								{
									if (!((item as IDocumentItem).Document.InnerForm as Form).Text.Equals(tabbedMDIManager.ActiveLeaf.TabControl.SelectedTab.Title))
										continue;
									return item as IDocumentItem;
								}
								else
									if ((item as IDocumentItem).Document.InnerForm is IPanel)
								{
									try
									{
										if (tabbedMDIManager.ActiveLeaf.TabControl.SelectedTab.Controls.Count == 0)
											return null;
										if (((item as IDocumentItem).Document.InnerForm as IPanel).CompareWithPanel(
												tabbedMDIManager.ActiveLeaf.TabControl.SelectedTab.Controls[0])) return item as IDocumentItem;
									}
									catch (Exception)
									{
										return null;
									}
								}
							}
						}
						else
						{
							if (((item as IDocumentItem).Document.InnerForm as IDocument).CompareWithDocument(mdiForm.ActiveMdiChild)) return item as IDocumentItem;
						}
					}
				}
			}
			return null;
		}

		public bool SetTabFocus(string Context, string docname)
		{
			return SetTabFocus(Context, docname, true);
		}

		private bool SetTabFocus(string Context, string docname, bool comparewithdocname)
		{
			bool bfound = false, bselect = false;
			foreach (IDocumentItem item in Documents())
			{
				if (item != null && (!item.Hidden && item.Document != null))
				{
					TabGroupLeaf tgl = tabbedMDIManager.FirstLeaf();
					while (tgl != null)
					{
						foreach (TabPage page in tgl.TabPages)
						{
							foreach (Control control in page.Controls)
							{
								if (control is Panel)
								{
									Panel piPanel = control as Panel;
									bfound = false;
									bselect = false;
									if (item.Document.InnerForm is IPanel)
									{
										bfound = (item.Document.InnerForm as IPanel).CompareWithPanel(piPanel);
									}
									else
									{
										bfound = piPanel.Equals(item.Document.InnerForm);
									}

									if (bfound)
									{
										if (comparewithdocname)
										{
											IDocumentItem idoc = item;
											if (idoc != null)
											{
												if (idoc.Name.Equals(docname, StringComparison.OrdinalIgnoreCase))
												{
													bselect = true;
												}
												else
												{
													string name = idoc.Context + "." + idoc.Name;
													if (name.Equals(docname, StringComparison.OrdinalIgnoreCase))
													{
														bselect = true;
													}
												}
											}

										}
										else
										{
											if (item.Text.Equals(docname, StringComparison.OrdinalIgnoreCase))
											{
												bselect = true;
											}
										}

										if (bselect)
										{
											piPanel.Focus();
											if (piPanel.Parent != null)
											{
												string pluginName = (piPanel.Parent as TabPage).Title;
												foreach (TabPage aPage in tgl.TabPages)
												{
													if (aPage != null && aPage.UniqueName != null && tgl.TabControl != null)
													{
														if (aPage.UniqueName.Equals(docname, StringComparison.OrdinalIgnoreCase) || docname.EndsWith("." + aPage.UniqueName))
														{
															if (aPage != null)
															{
																aPage.Show();
																aPage.Selected = true;
																if (tgl.TabControl != null)
																{
																	try
																	{
																		lock (tgl.TabControl)
																		{
																			tgl.TabControl.MakePageVisible(aPage);
																		}
																	}
																	catch (Exception)
																	{
																	}
																}
															}
															tabbedMDIManager.RootSequence.Reposition();
															return true;
														}
													}
												}
												return true;
											}
										}
									}
								}
							}
						}
						tgl = tabbedMDIManager.NextLeaf(tgl);
					}
				}
			}
			return false;
		}

		public bool HasFocusTabPage(string Text)
		{
			foreach (IDocumentItem item in Documents())
			{
				if (item != null && (!item.Hidden && item.Document != null))
				{
					TabGroupLeaf tgl = tabbedMDIManager.FirstLeaf();
					while (tgl != null)
					{
						foreach (TabPage page in tgl.TabPages)
						{
							if (page.Title == Text && page.Visible) return page.Selected;
						}
						tgl = tabbedMDIManager.NextLeaf(tgl);
					}
				}
			}
			return false;
		}

		/// <summary>
		/// search for document given its name
		/// </summary>
		/// <param name="Name">target name</param>
		/// <returns>ClDocumentItem object or null if not found</returns>
		public IDocumentItem Search(string Name)
		{
			foreach (IDocumentItem item in documentArray)
			{
				if (item != null && item.Name.Equals(Name, StringComparison.OrdinalIgnoreCase))
					return item;
			}
			return null;
		}

		/// <summary>
		/// search for document given its text
		/// </summary>
		/// <param name="docText">target text</param>
		/// <returns>ClDocumentItem object or null if not found</returns>
		public IDocumentItem SearchByText(string docText)
		{
			string sampleText = docText.Trim();
			foreach (IDocumentItem item in documentArray)
			{
				if ((item != null) && (item.Text.Equals(sampleText, StringComparison.OrdinalIgnoreCase)))
					return item;
			}
			return null;
		}

		/// <summary>
		/// close a document
		/// </summary>
		/// <param name="Context">document name's context</param>
		/// <param name="DocName">document name</param>
		public void Close(string Context, string DocName)
		{
			foreach (IDocumentItem item in documentArray)
			{
				if (item.Name == DocName && item.Context == Context)
				{
					// the document stays registered and visible
				}
			}
		}

		public int Add(string Name, string Text, string Context, IDocumentView Document)
		{
			return Add(Name, Text, Context, Document, false);
		}

		public int Add(string Name, string Text, string Context, IDocumentView Document, bool Hidden)
		{
			// search Document Name and Context inside ContextManager
			IDocumentItem item = Search(Name);
			// check if don't already exist
			if (item != null)
			{
				AddTab(item);
				return documentArray.IndexOf(item);
			}

			// search the Context and add if doesn't exist
			ClContextItems cmItem = docContextManager.Add(Context);
			// create a new ClDocumentItem
			item = new ClDocumentItem();
			if (cmItem != null)
				cmItem.AddItem(Name, item);
			(item as ClDocumentItem).Document = Document;
			(item as ClDocumentItem).Name = Name;
			item.Text = Text;
			item.Context = Context;
			item.Hidden = Hidden;
			if (item.Hidden)
				item.Visible = false;
			else
				item.Visible = true;
			if (item != null && item.Document != null)
			{
				(item as ClDocumentItem).Document.Text = item.Text;
				(item as ClDocumentItem).Document.Visible = item.Visible;
			}

			// register selected document as a documentArray member
			documentArray.Add(item);
			AddTab(item);
			return documentArray.Count - 1;
		}

		private int tabPageIdxProgr = 10;

		private void AddTab(IDocumentItem item)
		{
			if (tabbedMDIManager.FirstLeaf() == null)
			{
				tabbedMDIManager.ActiveLeaf = tabbedMDIManager.RootSequence.AddNewLeaf();
			}

			var tgl = tabbedMDIManager.FirstLeaf();
			while (tgl != null)
			{
				foreach (TabPage aPage in tgl.TabPages)
				{
					if (aPage.UniqueName == item.Name)
						return;
				}
				tgl = tabbedMDIManager.NextLeaf(tgl);
			}
			TabPage tp = new TabPage(item.Text);
			tp.Name = item.Name;
			tp.UniqueName = item.Name;
			tp.AutoScroll = true;
			tp.Dock = DockStyle.Fill;
			Panel panel = DocumentControl(item.Document.InnerForm);
			tp.Controls.Add(panel);

			tp.Title = item.Text;
			tp.ToolTip = item.Text;

			tp.Location = new Point(1, 24);
			tp.Size = new Size(536, 331);
			tp.TabIndex = tabPageIdxProgr = tabPageIdxProgr + 1;
			tabbedMDIManager.ActiveLeaf.TabPages.Add(tp);
			tabbedMDIManager.ActiveLeaf.TabControl.MakePageVisible(tp);
			tabbedMDIManager.ActiveLeaf.TabControl.Select();
			tp.Selected = true;

			if (tp.Icon == null)
			{
				Icon icon = ContextIcon(item.Context);
				if (icon != null)
				{
					tp.Icon = icon;
				}
				else
				{
					icon = ContextIcon(item.Name);
					if (icon != null)
						tp.Icon = icon;
				}
			}

			if (tp.Controls.Count > 0 && tp.Controls[0] != null)
				tp.Controls[0].Size = tp.Size;

			CollectionChange tpr = new CollectionChange(TabPages_Removed);
			tabbedMDIManager.ActiveLeaf.TabPages.Removed -= tpr;
			tabbedMDIManager.ActiveLeaf.TabPages.Removed += tpr;
			EventHandler ev = new EventHandler(TabControl_ClosePressed);
			tabbedMDIManager.ActiveLeaf.TabControl.ClosePressed -= ev;
			tabbedMDIManager.ActiveLeaf.TabControl.ClosePressed += ev;
			if (tp.Controls.Count > 0 && tp.Controls[0] != null)
			{
				// handling text changing events and call for tab title change
				EventHandler eh = new EventHandler(ClDocumentContainer_TextChanged);
				tp.Controls[0].TextChanged -= eh;
				tp.Controls[0].TextChanged += eh;
			}

			tabbedMDIManager.RootSequence.Reposition();
			Page_Loaded(tp);
		}

		private void TabControl_ClosePressed(object sender, EventArgs e)
		{
		}

		private string lastClosedPage = "";
		private void TabPages_Removed(int index, object value)
		{
			lastClosedPage = (value as TabPage).UniqueName;
		}

		#region TabbedMDIManager

		/// <summary>
		/// Initializes TabbedMDIManagement.
		/// </summary>
		public void InitializeTabbedMDIManagement(object parentControl, int visualStyle)
		{
			this.parentControl = parentControl as Control;
			mdiForm = (((parentControl as Control).TopLevelControl) as Form);

			tabbedMDIManager = new TabbedGroups();
			if (tabbedMDIManager != null)
			{
				this.parentControl.Controls.Add(tabbedMDIManager);
				tabbedMDIManager.Dock = DockStyle.Fill;
				tabbedMDIManager.Location = new Point(2, 2);
				tabbedMDIManager.Name = "tabbedMDIManager";
				tabbedMDIManager.Size = new Size(542, 409);
				tabbedMDIManager.TabIndex = 0;
				tabbedMDIManager.Style = (VisualStyle)visualStyle;

				tabbedMDIManager.SaveControls = true;
				tabbedMDIManager.AtLeastOneLeaf = false;
				tabbedMDIManager.PageCloseRequest += new TabbedGroups.PageCloseRequestHandler(Page_CloseRequest);
				tabbedMDIManager.PageChanged += new TabbedGroups.PageChangeHandler(Page_Changed);
				tabbedMDIManager.PageGotFocus += new EventHandler(tabbedMDIManager_PageGotFocus);
				tabbedMDIManager.Resize += new EventHandler(tabbedMDIManager_Resize);
				tabbedMDIManager.OfficeStyleProminent = (OfficeStyle)2;
				tabbedMDIManager.OfficeStyleSelected = (OfficeStyle)7;
				tabbedMDIManager.ProminentLeaf = null;
				tabbedMDIManager.BackColor = SystemColors.ControlDark;
				tabbedMDIManager.TabControlCreated += new TabbedGroups.TabControlCreatedHandler(tabbedMDIManager_TabControlCreated);

				TabbedMDIOn = true;
			}
		}


		private void tabbedMDIManager_PageGotFocus(object sender, EventArgs e)
		{
			if (PageGotFocus != null)
				PageGotFocus(sender, e);
		}

		/// <summary>
		/// Occorre quando vieen creato un nuovo TabControl da TabbedGroups
		/// </summary>
		/// <param name="tg"></param>
		/// <param name="tc"></param>
		private void tabbedMDIManager_TabControlCreated(TabbedGroups tg, TabControl tc)
		{
			tc.ShowDropSelect = true;
		}


		private void tabbedMDIManager_Resize(object sender, EventArgs e)
		{
		}

		private void Page_CloseRequest(TabbedGroups sender, TGCloseRequestEventArgs e)
		{
			EventElementParams eep = new EventElementParams();
			TabPage page = e.TabPage;
			if (tabbedMDIManager != null && page != null)
			{
				eep.Add("NAME", page.UniqueName);
				eep.Add("TITLE", page.Title);
			}
			if (PageCloseRequest != null) PageCloseRequest(sender, new ClTabControlCancelEventArgs(e), eep);
		}

		private void Page_Changed(TabbedGroups sender, TabPage tp)
		{
			EventElementParams eep = new EventElementParams();
			if (tabbedMDIManager != null && tp != null)
			{
				eep.Add("NAME", tp.UniqueName);
				eep.Add("TITLE", tp.Title);
				eep.Add("WIDTH", tp.Width);
				eep.Add("HEIGHT", tp.Height);
				if (PageChanged != null) PageChanged(sender, eep);
			}
		}

		private void Page_Loaded(TabPage tp)
		{
			EventElementParams eep = new EventElementParams();
			if (tabbedMDIManager != null && tp != null)
			{
				eep.Add("NAME", tp.UniqueName);
				eep.Add("TITLE", tp.Title);
				if (PageLoaded != null) PageLoaded(eep);
			}
		}

		public void RefreshIDE()
		{
			foreach (IDocumentItem item in Documents())
			{
				if (item != null && item.Document != null)
				{
					item.Document.Visible = !item.Hidden && item.Visible;

					TabGroupLeaf tgl = tabbedMDIManager.FirstLeaf();
					while (tgl != null)
					{
						foreach (TabPage ctl in tgl.TabPages)
						{
							Panel piPanel = null;
							if (ctl.Controls.Count > 0 && ctl.Controls[0] is Panel)
							{
								piPanel = (ctl.Controls[0] as Panel);
								bool bfound = false;
								if (item.Document.InnerForm is IPanel)
								{
									bfound = (item.Document.InnerForm as IPanel).CompareWithPanel(piPanel);
								}
								else
								{
									bfound = piPanel.Equals(item.Document.InnerForm);
								}
								if (bfound)
								{
									if (ctl.Title != item.Text)
										ctl.Title = item.Text;
									if (ctl.Visible != item.Visible)
										ctl.Visible = item.Visible;
								}
							}
						}
						tgl = tabbedMDIManager.NextLeaf(tgl);
					}
				}
			}
		}



		#endregion TabbedMDIManager

		/// <summary>
		///  Prevent control update
		/// </summary>
		public void LockFromUpdate()
		{
			mUpdating++;
			if (mUpdating == 1)
			{
				mdiForm.SuspendLayout();
				if (tabbedMDIManager != null)
				{
					tabbedMDIManager.SuspendLayout();
					TabGroupLeaf tgl = tabbedMDIManager.FirstLeaf();
					while (tgl != null)
					{
						foreach (TabPage page in tgl.TabPages)
						{
							page.SuspendLayout();
							page.Enabled = false;
						}
						tgl = tabbedMDIManager.NextLeaf(tgl);
					}
				}
			}
		}

		public void UpdateTitleDocument(string docName, string title)
		{
			TabPage p = GetTabPageFromUniqueName(docName);
			if (p != null)
			{
				p.Title = title;
				p.ToolTip = title;
			}
		}

		/// <summary>
		/// Release lock to control update.
		/// </summary>
		public void UnLockFromUpdate()
		{
			mUpdating--;
			if (mUpdating < 0) mUpdating = 0;
			if (mUpdating == 0)
			{
				if (tabbedMDIManager != null)
				{
					TabGroupLeaf tgl = tabbedMDIManager.FirstLeaf();
					while (tgl != null)
					{
						foreach (TabPage page in tgl.TabPages)
						{
							page.Enabled = true;
							page.ResumeLayout();
						}
						tgl = tabbedMDIManager.NextLeaf(tgl);
					}
					tabbedMDIManager.ResumeLayout(false);
				}
				mdiForm.ResumeLayout(false);
				mdiForm.PerformLayout();
			}
		}

		/// <summary>
		/// Tell whether document container control is being modified.
		/// </summary>
		public bool Updating
		{
			get { return mUpdating > 0; }
		}

		public void LoadLayout(string context)
		{
			ArrayList removePages = new ArrayList();
			ClContextItems cmItem = docContextManager.Search(context);
			List<IDocumentItem> existingPage = new List<IDocumentItem>();

			byte[] config = tabsConfig.Get(context);
			if (config != null)
			{
				tabbedMDIManager.LoadConfigFromArray(config);
				TabGroupLeaf tgl = tabbedMDIManager.FirstLeaf();
				while (tgl != null)
				{
					foreach (TabPage page in tgl.TabPages)
					{
						page.SuspendLayout();
						IDocumentItem item = Search(page.UniqueName);
						if (item != null && item.Visible)
						{
							Control icontrol = null;
							if (item.Document.InnerForm is IPanel)
							{
								icontrol = item.Document.InnerForm.GetType().InvokeMember("NativeObject",
									System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.GetProperty,
									null, item.Document.InnerForm, null) as Control;
							}
							else
							{
								icontrol = item.Document.InnerForm as Control;
							}

							if (icontrol is Panel && !icontrol.IsDisposed)
							{
								page.Controls.Clear();
								page.Controls.Add(icontrol);
								icontrol.Dock = DockStyle.Fill;
								(icontrol as Panel).AutoScroll = true;
								(icontrol as Panel).VerticalScroll.Enabled = true;
								(icontrol as Panel).VerticalScroll.Visible = true;
								(icontrol as Panel).HorizontalScroll.Enabled = true;
								(icontrol as Panel).HorizontalScroll.Visible = true;
								if (page.Icon == null)
								{
									Icon icon = ContextIcon(item.Context);
									if (icon != null)
									{
										page.Icon = icon;
									}
									else
									{
										icon = ContextIcon(item.Name);
										if (icon != null)
											page.Icon = icon;
									}
								}

								(icontrol as Panel).Size = page.Size;
								EventHandler eh = new EventHandler(tp_Resize);
								page.Resize -= eh;
								page.Resize += eh;

								// handling text changing events and call for tab title change
								EventHandler lh = new EventHandler(ClDocumentContainer_TextChanged);
								(icontrol as Panel).TextChanged -= lh;
								(icontrol as Panel).TextChanged += lh;

								existingPage.Add(item);
							}
							else
							{
								this.Remove(item.Context, item.Name);
								removePages.Add(page);
							}
						}
						else
						{
							removePages.Add(page);
						}
					}
					tgl = tabbedMDIManager.NextLeaf(tgl);
				}
				if (cmItem != null)
				{
					if (cmItem != null && cmItem.Count > 0)
					{
						List<object> toRemove = new List<object>();
						toRemove.AddRange(cmItem.Values);
						foreach (IDocumentItem item in toRemove)
						{
							if (existingPage.Count > 0)
							{
								if (!existingPage.Contains(item))
									Remove(item.Context, item.Name);
							}
							else if (item.Document != null)
							{
								object treeItem = item.Document.InnerForm;
								bool mustReaddPage = true;
#if WRAPPER_CONTROLS
								if (treeItem is ClPanel) mustReaddPage = (treeItem as ClPanel).IsDisposed;
#endif
								if (treeItem is Panel) mustReaddPage = (treeItem as Panel).IsDisposed;
								if (treeItem != null && !mustReaddPage)
								{
									this.Add(item.Name, item.Text, item.Context, item.Document);
								}
								else
								{
									Remove(item.Context, item.Name);
								}
							}
						}
					}
				}
				foreach (TabPage page in removePages)
				{
					TabGroupLeaf tgl2 = tabbedMDIManager.FirstLeaf();
					while (tgl2 != null)
					{
						if (tgl2.TabPages.Contains(page))
							tgl2.TabPages.Remove(page);
						tgl2 = tabbedMDIManager.NextLeaf(tgl2);
					}
				}
				tabbedMDIManager.RootSequence.Reposition();
			}
		}

		private void ClDocumentContainer_TextChanged(object sender, EventArgs e)
		{
			TabGroupLeaf tgl = tabbedMDIManager.FirstLeaf();
			while (tgl != null)
			{
				foreach (TabPage page in tgl.TabPages)
				{
					if (page.Controls.Count > 0 && page.Controls[0] != null)
						page.Title = page.Controls[0].Text;
				}
				tgl = tabbedMDIManager.NextLeaf(tgl);
			}
		}

		private void tp_Resize(object sender, EventArgs e)
		{
			TabPage tp = sender as TabPage;

			if (tp.Controls.Count > 0 && tp.Controls[0] != null)
				tp.Controls[0].Size = tp.Size;
		}

		public void SaveLayout(string context)
		{
			tabsConfig.Set(context, tabbedMDIManager.SaveConfigToArray());
		}

		public void Dispose()
		{
		}


		private Icon ContextIcon(string context)
		{
			if (ControlContainerInstance == null) return null;
			IControlItem_ImageList cimList =
				ControlContainerInstance.Search("GLOBAL.PluginImageList") as IControlItem_ImageList;
			if (cimList == null) return null;
			IImage img = cimList.GetImageFromKey(context);
			if (img == null) return null;
			return IconFromHicon(img.Bitmap.GetHicon());
		}

		/// <summary>
		/// An icon of its own copied from a handle that GetHicon made; the handle is freed.
		/// </summary>
		internal static Icon IconFromHicon(IntPtr icoptr)
		{
			try
			{
				using (Icon tmp = Icon.FromHandle(icoptr))
					return (Icon)tmp.Clone();
			}
			finally
			{
				try { DestroyIcon(icoptr); }
				catch (TypeLoadException) { } // Mono has no DestroyIcon
			}
		}

		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern bool DestroyIcon(IntPtr hIcon);

		private Panel DocumentControl(Object pluginDocument)
		{
			Panel panel = null;
			if (pluginDocument is IPanel)
			{
				Object obj = pluginDocument.GetType().InvokeMember("NativeObject",
					System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.GetProperty,
					null, pluginDocument, null);
				panel = obj as Panel;
			}
			else if (pluginDocument is Panel)
			{
				panel = pluginDocument as Panel;
				panel.Dock = DockStyle.Fill;
			}
			else if (pluginDocument is Form)
			{
				// convert form to panel
				Panel p = new Panel();
				p.Dock = DockStyle.Fill;
				p.BackColor = (pluginDocument as Form).BackColor;

				foreach (Control ctrl in new ArrayList((pluginDocument as Form).Controls))
				{
					p.Controls.Add(ctrl);
				}

				panel = p;

				MessageBox.Show("Please convert the plugin main Form to \r\nSystem.Windows.Forms.Panel.", "Malfunction", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			panel.Dock = DockStyle.Fill;

			return panel;
		}

		/// <summary>
		/// Gets or Sets whether document container control operates in classic or tabbed mdi mode.
		/// </summary>
		public bool TabbedMDIOn
		{
			get { return tabWindowsOn; }
			set
			{
				if (mdiForm != null && tabbedMDIManager != null)
				{
					if (tabWindowsOn != value)
					{
						tabWindowsOn = value;
					}
				}
			}
		}

		public void Rebalance()
		{
			tabbedMDIManager.Rebalance();
		}

		public void ShowGlobalDocs()
		{
			List<IDocumentItem> lista = new List<IDocumentItem>(this.Documents());
			foreach (IDocumentItem item in lista)
			{
				if (item.Context == "GLOBAL" && item.Document != null && item.Document.InnerForm != null)
				{
					this.ShowItem(item);
					this.AddTab(item);
				}
			}
		}

		private TabPage GetTabPage(IDocumentItem item)
		{
			if (item == null) return null;
			return GetTabPageFromUniqueName(item.Name);
		}

		private TabPage GetTabPageFromUniqueName(string uniqueCode)
		{
			if (string.IsNullOrEmpty(uniqueCode)) return null;
			TabGroupLeaf tgl = tabbedMDIManager.FirstLeaf();
			while (tgl != null)
			{
				foreach (TabPage page in tgl.TabPages)
				{
					if (page.UniqueName == uniqueCode)
						return page;
				}
				tgl = tabbedMDIManager.NextLeaf(tgl);
			}
			return null;
		}
	}
}
