using System;
using System.Collections.Generic;
using System.Resources;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;
using System.Drawing;
using System.Windows.Forms;
using ObjectStore.pluginbase;
using System.ComponentModel;
using System.IO;
using ObjectStore.configuration;
using ObjectStore.factory;
using ObjectStore.xml;


namespace GUIEngine.WorkBench.MenuContainer
{
	internal sealed class Expired
	{
		public static List<string> menu_invList = new List<string>();
		public static List<string> toolbar_invList = new List<string>();
		public static List<string> popup_invList = new List<string>();
	}

    internal class ClContextManager : Dictionary<String, ClContextItems>
    {
        //add a context (object container) at the container of context
        public ClContextItems Add(String Name)
        {
            ClContextItems o = Search(Name);
            if (o == null)
            {
                this.Add(Name, new ClContextItems());
                o = Search(Name);
            }
            return o;
        }
        //search the specified context in the container
        public ClContextItems Search(String Name)
        {
            if (ContainsKey(Name))
            {
                return this[Name];
            }
            return null;
        }
    }
    internal class ClContextItems : Dictionary<String, Object>
    {
        public Dictionary<ToolStripItem, Shortcut> ShortCuts;

        //add a menus, toolbars at the context defined on init of the class
        public Object AddItem(String Name)
        {
            return AddItem(Name, null);
        }

        public ClContextItems()
        {
            if (ShortCuts == null) ShortCuts = new Dictionary<ToolStripItem, Shortcut>();
        }

        public Object AddItem(String Name, Object Object)
        {
            Object o = Search(Name);
            if (!ContainsKey(Name))
            {
                if (Object is ToolStripMenuItem)
                {
                    ToolStripMenuItem toolMenu = Object as ToolStripMenuItem;
                    if (toolMenu.ShortcutKeys != System.Windows.Forms.Keys.None)
                        ShortCuts.Add(toolMenu, (Shortcut)toolMenu.ShortcutKeys);
                }
                Add(Name, Object);
            }
            return o;
        }
        //search a menus, toolbars in the context specified on init of the class
        public Object Search(String Name)
        {
            if (ContainsKey(Name))
            {
                return this[Name];
            }
            return null;
        }
    }
	
	public class ClMenuContainer : IMenuContainer
	{
		public event EventRepaintDelegate Repaint;
        public event EventCreateDelegate Create;

		//Manage Object Context
		private ClContextManager mnuContextManager;

		//Manage all type of menus
		private List<IMenuItem> menuArray;

		private Dictionary<string, List<ClMenuItem_ToolBar>> detachedToolbars;
		private Dictionary<string, bool> visibilityState;

		//private window.forms.
		private ToolStripPanel toolstripMenuPanel;
		private System.ComponentModel.IContainer components;


		public ClMenuContainer()
		{
			if (menuArray == null)
                menuArray = new List<IMenuItem>();
			if (mnuContextManager == null)
				mnuContextManager = new ClContextManager();
			if (detachedToolbars == null)
				detachedToolbars = new Dictionary<string, List<ClMenuItem_ToolBar>>();
			if (visibilityState == null)
				visibilityState = new Dictionary<string, bool>();
		}
        public List<IMenuItem> MenuBars() { return menuArray; }
        public int Count { get { return menuArray.Count; } }
        //Read the available context of this object
        public List<string> Contexts()
        {
            IMenuItem mnuItem;
            List<string> retValue = null;
            List<string> allContexts = new List<string>();
            for (int i = 0; i < menuArray.Count; i++)
            {
                mnuItem = menuArray[i];
                if ((mnuItem != null))
                {
                    switch (mnuItem.ID)
                    {
                        case IConstMenuItems.ID_MENUBAR:
                            retValue = ((ClMenuItem_MenuBar)mnuItem).Contexts();
                            break;
                        case IConstMenuItems.ID_TOOLBAR:
                            retValue = ((ClMenuItem_ToolBar)mnuItem).Contexts();
                            break;
                    }
                    if (retValue != null)
                    {
                        foreach (string ctx in retValue)
                        {
                            if (!allContexts.Contains(ctx)) allContexts.Add(ctx);

                        }
                    }
                }
            }
            foreach (string ctx in mnuContextManager.Keys)
            {
                if (!allContexts.Contains(ctx)) allContexts.Add(ctx);

            }
            return allContexts;
        }

		//Show a context object
		public void Show(string Context, bool Refresh)
		{
            IMenuItem mnuItem;
            ClContextItems o;
            o = mnuContextManager.Search(Context);
            if (o != null)
            {
                for (int i = 0; i < menuArray.Count; i++)
                {
                    mnuItem = menuArray[i];
                    if ((mnuItem != null))
                    {
                        switch (mnuItem.ID)
                        {
                            case IConstMenuItems.ID_MENUBAR:
                                ((ClMenuItem_MenuBar)mnuItem).Show(Context);
                                if (mnuItem.Context.Equals(Context) || 
                                    mnuItem.Context.Equals("GLOBAL")) mnuItem.Visible = true ;
                                break;
                            case IConstMenuItems.ID_TOOLBAR:
                                if (mnuItem.Context.Equals(Context) ||
                                    mnuItem.Context.Equals("GLOBAL"))
                                {
                                    ((ClMenuItem_ToolBar)mnuItem).Visible = true;
                                    if(mnuItem.Component!=null)
                                        if(!toolstripMenuPanel.Controls.ContainsKey(mnuItem.Name))
                                            toolstripMenuPanel.Join((ToolStrip)mnuItem.Component,1);
                                }
                                break;
                        }
                    }
                }
            }

            LoadLayout(Context);
            if(Refresh)RefreshIDE();
		}

		//Hide a context object
		public void Hide(string Context,bool Refresh)
		{
            IMenuItem mnuItem;
            ClContextItems o;
            o = mnuContextManager.Search(Context);
            if (o != null)
            {
                for (int i = 0; i < menuArray.Count; i++)
                {
                    mnuItem = menuArray[i];
                    if ((mnuItem != null))
                    {
                        switch (mnuItem.ID)
                        {
                            case IConstMenuItems.ID_MENUBAR:
                                ((ClMenuItem_MenuBar)mnuItem).Hide(Context);
                                break;
                            case IConstMenuItems.ID_TOOLBAR:
                                if (mnuItem.Context.Equals(Context) ||
                                    mnuItem.Context.Equals("GLOBAL"))
                                {
                                    if (mnuItem.Context.Equals(Context))
                                    {
                                        mnuItem.Visible = false;
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            if(Refresh)RefreshIDE();
		}
        //show the "GLOBAL" context and the menus specified in the string []
        public void Show(string[] ObjectToShow)
        {
            Show("GLOBAL", true);
            ClContextItems o = mnuContextManager.Search("GLOBAL");
            if (o == null)
                throw new System.Exception("object GLOBAL not found");
            foreach (string item in ObjectToShow)
            {
                if (o.ContainsKey(item))
                {
                    if (o[item] is ClMenuItem_MenuBar)
                    ((ClMenuItem_MenuBar)o[item]).Visible = true;
                }
            }
        }
        //hide all menus and toolbars but not them specified in the string[]
        //and set "Context="GLOBAL"
        public void Hide(string[] ObjectDontHide)
        {
            Hide("GLOBAL", true);
            ClContextItems o = mnuContextManager.Search("GLOBAL");
            if (o == null)
                throw new System.Exception("object GLOBAL not found");
            foreach (string item in ObjectDontHide)
            {
                if (o.ContainsKey(item))
                {
                    if (o[item] is ClMenuItem_ToolBar)
                    {
                        ((ClMenuItem_ToolBar)o[item]).Visible = true;
                        foreach (ToolStripItem tool in (
                            (ClMenuItem_ToolBar)o[item]).Toolbar.Items)
                        {
                            tool.Visible = true;
                        }
                    }
                    if (o[item] is ClMenuItem_MenuBar)
                    {
                        ((ClMenuItem_MenuBar)o[item]).Visible = true;
                        ((ClMenuItem_MenuBar)o[item]).ShowMenu = true;
                    }
                }
            }
            
        }
        public void ShowToolbar(string Context, string Name,bool Visible)
        {
            ClContextItems o = mnuContextManager.Search(Context);
            object o1=null;
            if (o.TryGetValue(Name, out o1))
                if (o1 is ClMenuItem_ToolBar)
                    ((ClMenuItem_ToolBar)o1).Visible = Visible;
        }
        
        //search a specified menuitem (Toolbar/MenuBar....)
		public IMenuItem Search(string Name)
		{
			foreach (IMenuItem Item in menuArray)
			{
				if ((Item != null) && (Item.Name.Equals(Name)))
					return Item;
			}
			return null;
		}

		//add a specified menuitem (Toolbar/MenuBar....)
		public int Add(string Name, string Text, string Context,short Type)
		{
			IMenuItem menuItem;
			menuItem = Search(Name);
			if ((menuItem != null))
			{
				return menuArray.IndexOf(menuItem);
			}
			ClContextItems o = mnuContextManager.Add(Context);
			switch (Type)
			{
				case IConstMenuItems.ID_MENUBAR : 
					menuItem = new ClMenuItem_MenuBar(Name, Text, Context, Type);
					break;
				case IConstMenuItems.ID_TOOLBAR : 
					menuItem = new ClMenuItem_ToolBar(Name, Text, Context, Type);
					break;
				case IConstMenuItems.ID_POPUPMENU: 
					menuItem = new ClMenuItem_PopupMenu(Name, Text, Context,Type,null);
					break;
			}
			if ((menuItem != null))
			{
				PopulateIDEItem(menuItem);
				if ((o != null))
					o.AddItem(Name, menuItem);
				menuArray.Add(menuItem);
			}
			return (menuArray.Count - 1);
		}
        public void InitializeMainFrameBarManagement(Object mdiContainer, int visualStyle)
        {
            this.toolstripMenuPanel = mdiContainer as ToolStripPanel;
            // the panel stays as tall as its rows (Mono sizes an AutoSize ToolStripPanel to a single line of strips)
            toolstripMenuPanel.SizeChanged += delegate { int h = 0; foreach (ToolStripPanelRow row in toolstripMenuPanel.Rows) h += row.Bounds.Height; toolstripMenuPanel.MinimumSize = new Size(0, h); };
            this.components = new System.ComponentModel.Container();
         
            System.Resources.ResourceManager resources =    
                new System.Resources.ResourceManager(mdiContainer.GetType());

            switch ((VisualStyle)visualStyle)
            {
                case VisualStyle.Office2007Black:
                    System.Windows.Forms.ToolStripManager.Renderer = new Office2007Renderer(Office2007Theme.Black);
                    break;
                case VisualStyle.Office2007Silver:
                    System.Windows.Forms.ToolStripManager.Renderer = new Office2007Renderer(Office2007Theme.Silver);
                    break;
                case VisualStyle.Office2007Blue:
                    System.Windows.Forms.ToolStripManager.Renderer = new Office2007Renderer(Office2007Theme.Blue);
                    break;

                default:
                    break;
            }
        }

        public void Attach2MainForm(Object mainMenu)
        {
            ((System.Windows.Forms.Form)this.toolstripMenuPanel.TopLevelControl).MainMenuStrip = (MenuStrip)mainMenu;
        }
        
        //Populate IDE Items
		private void PopulateIDEItem(IMenuItem item)
		{
			ClMenuItem_MenuBar tmpMenuBar;
			ClMenuItem_ToolBar tmpToolbar;
			switch (item.ID)
			{
				case IConstMenuItems.ID_MENUBAR:
					tmpMenuBar = (ClMenuItem_MenuBar)item;
                    tmpMenuBar.MenuBar.Name = item.Name;
                    tmpMenuBar.MenuBar.Text = item.Text;
                    
                    this.toolstripMenuPanel.Controls.Add(tmpMenuBar.MenuBar);
                    (this.toolstripMenuPanel.TopLevelControl as Form).MainMenuStrip = tmpMenuBar.MenuBar;
                    break;
				case IConstMenuItems.ID_TOOLBAR:
                    tmpToolbar = (ClMenuItem_ToolBar)item;
                    tmpToolbar.Toolbar.Name = item.Name;
                    tmpToolbar.Toolbar.Text = item.Text;
					break;
				case IConstMenuItems.ID_POPUPMENU:
					break;
			}
		}

        private void SubscribeMenuItemToMainFrameBarManager(ToolStripItem barItem)
        {
            if (barItem is ToolStripMenuItem && (barItem as ToolStripMenuItem).DropDownItems.Count > 0)
            {
                foreach (ToolStripMenuItem deepItem in (barItem as ToolStripMenuItem).DropDownItems)
                {
                    SubscribeMenuItemToMainFrameBarManager(deepItem);
                }
            }
        }

		//Refresh IDE
		public void RefreshIDE()
		{
		}

		//Register Control Popup
		public void RegisterControlPopup(Object contextControl, string popupmenuName)
		{
            foreach (IMenuItem item in MenuBars())
            {
                if (item.Name == popupmenuName)
                {
                    if (contextControl is System.Windows.Forms.Control)
                        (contextControl as System.Windows.Forms.Control).ContextMenuStrip = item.Component as ContextMenuStrip;
                    else if (contextControl is ControlContainer.ClControlItem)
                        (contextControl as ControlContainer.ClControlItem).Control.ContextMenuStrip = item.Component as ContextMenuStrip;
#if WRAPPER_CONTROLS // the wrapper controls (ClPanel, DocumentControl, ...) are not in the sources
                    else if (contextControl is ControlContainer.IBaseControl)
                    {
                            ControlContainer.DocumentControl innerControl =
                                (contextControl as ControlContainer.IBaseControl).InnerControl as ControlContainer.DocumentControl;
                            innerControl.NativeObject.ContextMenuStrip = item.Component as ContextMenuStrip;
                    }
#endif
                break;
                }
            }
		}
        #region Attributes
        //Lock from Update
        public void LockFromUpdate()
        {
            bUpdating = true;
        }
        //UnLock from Update
        public void UnLockFromUpdate()
        {
            bUpdating = false;
        }
        //Get If Container is Updating
        public bool Updating
        {
            get { return bUpdating; }
        }

        #endregion

        //Load Container Layout
        #region Move ToolBar
        public void LoadLayout() { }
        public void LoadLayout(string Context)
        {           
            Form form = toolstripMenuPanel.TopLevelControl as Form;

            Control []childContainerArray = form.Controls.Find("HiddenToolStripContainer", false);
            Control mainMenu = null;
            if (childContainerArray.Length <= 0) return;
            System.Windows.Forms.Panel container = childContainerArray[0] as System.Windows.Forms.Panel;
            
            bool moved = true;
            while (moved)
            {
                moved = false;
                foreach (Object tmpc in toolstripMenuPanel.Controls)
                {
                    Control tmptoolbar = tmpc as Control;
                    ToolStrip tbar = tmpc as ToolStrip;
                    if (tmpc is MenuStrip && tmptoolbar.Name == "GLOBAL.MainBar")
                    {
                        mainMenu = tmptoolbar;
                        toolstripMenuPanel.Controls.Remove(tmptoolbar);
                        moved = true;
                        break;
                    }
                    else if (tbar != null)
                    {
                        container.Controls.Add(tbar);
                        moved = true;
                        break;
                    }
                }
            }
            
            toolstripMenuPanel.Controls.Clear();
            toolstripMenuPanel.Rows.Initialize();

            if (mainMenu != null)
            {
                MenuStrip menu = mainMenu as MenuStrip;
                if (!toolstripMenuPanel.Controls.ContainsKey(menu.Name))
                    toolstripMenuPanel.Join(menu, 0);
                if (!form.MainMenuStrip.Name.Equals(mainMenu.Name))
                    form.MainMenuStrip = menu;
            }

            string filename = Path.Combine(Path.Combine(
                    Application.StartupPath, ManifestFile.APPLICATION_CFG_PATH), Context + ".mbn");

            int maxRowLevel = 0;
            if (File.Exists(filename))
            {
                // Reading the layout file of the context
                try
                {
                    IXMLNode xmlTree = null;
                    xmlTree = (ObjectCreator.createObjectFromProperty(GlobalConfiguration.IMPL_XMLFACTORY,
                        GlobalConfiguration.DEFAULT_IMPL_XMLFACTORY) as IXMLNodeFactory).parseFromFile(filename, false);
                    if (xmlTree != null)
                    {
                        foreach (IXMLNode xmlnode in xmlTree.getNodesEnumerator("TOOLSTRIP"))
                        {
                            string name = xmlnode.getAttribute("name");
                            int y = Convert.ToInt32(xmlnode.getAttribute("row"));
                            maxRowLevel = (y > maxRowLevel) ? y : maxRowLevel;
                            foreach (IMenuItem item in menuArray)
                            {
                                if (item.Name == name && item.ID == IConstMenuItems.ID_TOOLBAR)
                                {                                    
                                    if (y < 0) y = 1;// solo la barra principal va arriba
                                    toolstripMenuPanel.Join(item.Component as ToolStrip, y);
                                    break;
                                }
                            }
                        }
                        //FOR SET LOCATION

                        for (int i = toolstripMenuPanel.Controls.Count - 1; i > 0; i--)
                        {
                            foreach (IXMLNode xmlnode in xmlTree.getNodesEnumerator("TOOLSTRIP"))
                            {
                                string name = xmlnode.getAttribute("name");
                                int x = Convert.ToInt32(xmlnode.getAttribute("X"));
                                int y = Convert.ToInt32(xmlnode.getAttribute("Y"));
                                if (toolstripMenuPanel.Controls[i].Name == name)
                                {
                                    toolstripMenuPanel.Controls[i].Location = new Point(x,y);
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                }

            }
            bool toHide = false;
            while (!toHide)
            {
                toHide = true;
                foreach (Control c in container.Controls)
                {
                    if (c.Name.StartsWith(Context) || c.Name.StartsWith("GLOBAL"))
                    {
                        if (maxRowLevel + 1 < 0) maxRowLevel = 0;
                        if (!toolstripMenuPanel.Controls.ContainsKey(c.Name))
                            toolstripMenuPanel.Join(c as ToolStrip, maxRowLevel + 1);
                        toHide = false;
                        break;
                    }
                    else
                    {
                        container.Controls.Remove(c);
                        toHide = false;
                        break;
                    }
                }
            }
            if(mainMenu!=null)
                if (!form.MainMenuStrip.Name.Equals(mainMenu.Name))
                        form.MainMenuStrip = mainMenu as MenuStrip;
        }
        public void SaveLayout() { }
        public void SaveLayout(string Context)
        {
            string filename = Path.Combine(Path.Combine(
                    Application.StartupPath, ManifestFile.APPLICATION_CFG_PATH), Context + ".mbn");
            
            //mapping of toolstrip order by coordinate
            //key = value calculate as Y*100000+(10000-X) 
            SortedDictionary<int, ToolStrip> toolStripOrder = new SortedDictionary<int, ToolStrip>();
            Stream s = null;
            
            // Creating file saving in Xml into 
            // the configuration folder. 
            try
            {
                s = new FileStream(filename, FileMode.Create, FileAccess.ReadWrite);
                StreamWriter w = new StreamWriter(s);
                
                w.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
                w.WriteLine("<TOOLSTRIPS>");

                foreach (IMenuItem item in menuArray)
                {
                    if ((item != null))
                        if (item.Context.Equals(Context) || item.Context.Equals("GLOBAL"))
                            if (item.ID == IConstMenuItems.ID_TOOLBAR)
                            {
                                Point loc = (item.Component as ToolStrip).Location;
                                int calculatedkey = (loc.Y * 100000) + (10000 - loc.X);
                                while (toolStripOrder.ContainsKey(calculatedkey)) calculatedkey++;
                                toolStripOrder.Add(calculatedkey, item.Component as ToolStrip);
                            }
                } 
                
                int maxY = 999;
                foreach (ToolStrip toolstrip in toolStripOrder.Values)
                {
                    Point loc = toolstrip.Location;
                    int rowIndex = 1;
                    //search for the row of the toolstrip
                    for (int i = 1; i < toolstripMenuPanel.Rows.Length; i++)
                    {
                        ToolStripPanelRow row = toolstripMenuPanel.Rows.GetValue(i) as ToolStripPanelRow;
                        foreach (Control c in row.Controls)
                        {
                            if (c.Name == toolstrip.Name)
                            {
                                rowIndex = i;
                                maxY = (rowIndex < maxY) ? rowIndex : maxY;
                                break;
                            }
                        }
                    }
                    w.WriteLine("\t<TOOLSTRIP name=\"" + toolstrip.Name + "\" X=\"" + loc.X +"\" Y=\"" + (loc.Y+1) + "\" row=\"" + (rowIndex - maxY + 1) + "\"/>");
                }
                w.WriteLine("</TOOLSTRIPS>");
                w.Close();
                s.Close();
                w = null;
                s = null;
                toolStripOrder = null;
            }
            catch (Exception e)
            {
                if (s != null) s.Close();
            }
        }
        #endregion Move ToolBar
        //Dispose
        public void Dispose()
        {
            if ((components != null))
            {
                components.Dispose();
            }
        }
        //Add menus, toolbars to Expired List
        public void AddToExpiredList(string[] menus, string[] toolbars, string[] popups)
        {
            if (menus!=null) Expired.menu_invList.AddRange(menus);
            if (toolbars!=null) Expired.toolbar_invList.AddRange(toolbars);
            if (popups!=null) Expired.popup_invList.AddRange(popups);
        }

        #region variables
        private bool bUpdating;
        #endregion variables

    }
}
