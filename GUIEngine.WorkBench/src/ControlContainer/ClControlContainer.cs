using System;
using System.Drawing;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;
using GUIEngine.WorkBench.ControlEventArgs;
using GUIEngine.WorkBench.ControlContainer.ListTable.Models;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;

namespace GUIEngine.WorkBench.ControlContainer
{
    /// <summary>
    /// Summary description for ClControlContainer.
    ///		
    ///		RESPONSABILITIES: 
    ///		- contains & manages all ControlItems (Menus, Bars, Panels etc.). 
    ///       Each ControlItem has associated a Context Name. 
    ///       
    ///		- IDE uses this class to get IControlItem & IControlItem_Generic 
    ///       ( IControlItem_Generic derives from IControlItem ) when building
    ///       menu or other special controls such as StatusBar. See CommandPerform.cs
    /// 
    /// </summary>
    public class ClControlContainer : IControlContainer
    {
        private static string activeContextName = System.String.Empty;

        #region Variables/Constructor

        /// <summary>
        /// The ControlItems Container
        /// </summary>
        private List<IControlItem> controlArray;

        /// <summary>
        /// The DotnetMagic Docking Manager
        /// </summary>
        private DockingManager dockingManager;

        /// <summary>
        /// The Contexts Manager
        /// </summary>
        private ClContextManager ctrlContextManager;

        /// <summary>
        /// The components container
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Track the number of clients asking for an update lock
        /// </summary>
        private int updating = 0;

        /// <summary>
        /// Holds custom layout files for each Bar type.
        /// </summary>
        private Hashtable customLayouts = new Hashtable();

        /// <summary>
        /// NZLog wrapper (LoggingNZ)
        /// </summary>
        ObjectStore.log.LogWrapper NZLogCONCON = new ObjectStore.log.LogWrapper();

        /// <summary>
        /// Cached context in order to save correct style filename.
        /// 
        /// Unfortunately the DotnetMagic DockingManager fires the SaveCustomConfig event 
        /// on every show/hide of a Content. If we could stop this behaviour then we could get 
        /// away with just saving the cached layout by watching the ContentShown/ContentHidden events
        /// rather than having to save every single framework element whenever the state is changed.
        /// </summary>
        private string serilizationContext = String.Empty;

        /// <summary>
		/// Constructor
		/// </summary>
		public ClControlContainer()
		{
			// Init Array if needed
			if (this.controlArray == null)
			{
				this.controlArray = new List<IControlItem>();
			}
			

			// Init helper Context Manager
			if (this.ctrlContextManager == null)
				this.ctrlContextManager = new ClContextManager();
		}

		#endregion
		#region Events Handling & Dispatching...
        private event EventControlVisibleChangedDelegate FevControlVisibleChanged = null;
        public event EventControlVisibleChangedDelegate ControlVisibleChanged
        {
            add
            {
                FevControlVisibleChanged += value;
            }
            remove
            {
                FevControlVisibleChanged -= value;
            }
        }

        private event EventControlDisposed FevControlDisposed;
        public event EventControlDisposed ControlDisposed
        {
            add
            {
                FevControlDisposed += value;
            }
            remove
            {
                FevControlDisposed -= value;
            }
        }

        private event EventFloatingFormActivated FevFloatingFormActivated;
        public event EventFloatingFormActivated FloatingFormActivated
        {
            add
            {
                FevFloatingFormActivated += value;
            }
            remove
            {
                FevFloatingFormActivated -= value;
            }
        }

        private event EventFloatingFormActivated FevFloatingFormActivatedMouseUp;
        public event EventFloatingFormActivated FloatingFormActivatedMouseUp
        {
            add
            {
                FevFloatingFormActivatedMouseUp += value;
            }
            remove
            {
                FevFloatingFormActivatedMouseUp -= value;
            }
        }

        private event EventFloatingFormActivated FevFloatingFormSdockFromDragAction;
        public event EventFloatingFormActivated FloatingFormSdockFromDragAction
        {
            add
            {
                FevFloatingFormSdockFromDragAction += value;
            }
            remove
            {
                FevFloatingFormSdockFromDragAction -= value;
            }
        }

        private event EventControlWindowsActivated FevControlWindowsActivated;
        public event EventControlWindowsActivated ControlWindowsActivated
        {
            add
            {
                FevControlWindowsActivated += value;
            }
            remove
            {
                FevControlWindowsActivated -= value;
            }
        }
        #endregion Events

        #region DockingManager Events Handling...

        /// <summary>
        /// Visibility of a docked Content has changed.
        /// </summary>
        /// <param name="c">Content</param>
        /// <param name="cea">Event Arguments</param>
        /// <param name="visible">New visibility</param>
        private void Control_VisibileChanged(Content c, EventArgs cea, bool visible)
        {
            IEventElementParams eeParams = new EventElementParams();

            if (dockingManager != null)
            {
                foreach (ClControlItem item in this.Controls())
                {
                    if (item != null)
                    {
                        if ((item.Control != null) && item.Name.Equals(c.UniqueName))
                        {
                            item.Visible = visible;
                            eeParams.Add("ID", item.ID);
                            eeParams.Add("NAME", item.Name);
                            eeParams.Add("VISIBLE", item.Visible);
                            eeParams.Add("SIZE", item.Size);
                            eeParams.Add("CONTROL", item.Control);
                            break;
                        }
                    }
                }
            }

            // Send to subscribers
            if (this.FevControlVisibleChanged != null)
                this.FevControlVisibleChanged(c,
                                                new ClEventArgs(
                                                cea
                                                ),
                                                eeParams);
        }


        /// <summary>
        /// Docked Container has been activated.
        /// </summary>
        /// <param name="dm">Dock Manager</param>
        /// <param name="ff">Floating Form</param>
        private void Control_FloatingFormActivated(DockingManager dm, FloatingForm ff)
        {
            IEventElementParams eeParams = new EventElementParams();
            try
            {
                int len = ff.ActiveControl.Controls[0].Controls.Count - 1;
                Control ctl = ff.ActiveControl.Controls[0].Controls[len];
                eeParams.Add("NAME", ctl.Name);
                eeParams.Add("SIZE", ctl.Size);
                eeParams.Add("CONTROL", ctl);
            }
            catch (System.Exception)
            {
            }

            // Send to subscribers
            if (this.FevFloatingFormActivated != null)
                this.FevFloatingFormActivated(ff,
                                                eeParams);
        }

        /// <summary>
        /// Docked Container has been activated.
        /// </summary>
        /// <param name="dm">Dock Manager</param>
        /// <param name="ff">Floating Form</param>
        private void Control_FloatingFormActivatedMouseUp(DockingManager dm, FloatingForm ff)
        {
            IEventElementParams eeParams = new EventElementParams();
            try
            {
                int len = ff.ActiveControl.Controls[0].Controls.Count - 1;
                Control ctl = ff.ActiveControl.Controls[0].Controls[len];
                eeParams.Add("NAME", ctl.Name);
                eeParams.Add("SIZE", ctl.Size);
                eeParams.Add("CONTROL", ctl);
            }
            catch (System.Exception)
            {
            }

            // Send to subscribers
            if (this.FevFloatingFormActivatedMouseUp != null)
                this.FevFloatingFormActivatedMouseUp(ff,
                                                eeParams);
        }

        /// <summary>
        /// Docked Container has been activated.
        /// </summary>
        /// <param name="dm">Dock Manager</param>
        /// <param name="ff">Floating Form</param>
        private void Control_FloatingFormSdockFromDragAction(DockingManager dm, FloatingForm ff)
        {
            IEventElementParams eeParams = new EventElementParams();
            try
            {
                int len = ff.ActiveControl.Controls[0].Controls.Count - 1;
                Control ctl = ff.ActiveControl.Controls[0].Controls[len];
                eeParams.Add("NAME", ctl.Name);
                eeParams.Add("SIZE", ctl.Size);
                eeParams.Add("CONTROL", ctl);
            }
            catch (System.Exception)
            {
            }

            // Send to subscribers
            if (this.FevFloatingFormSdockFromDragAction != null)
                this.FevFloatingFormSdockFromDragAction(ff,
                                                eeParams);
        }

        /// <summary>
        /// Docked Container (WindowDetail) has been (de)activated.
        /// </summary>
        /// <param name="dm">Dock Manager</param>
        /// <param name="wd">Window Detail</param>
        private void ControlDetail_Activate(DockingManager dm, WindowDetail wd, bool activate)
        {
            IEventElementParams eeParams = new EventElementParams();
            
            try
            {
                eeParams.Add("NAME", ((Control)wd).Name);
                eeParams.Add("ACTIVE", activate);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Docked Container has been (de)activated.
        /// </summary>
        /// <param name="dm">Dock Manager</param>
        /// <param name="ff">Window</param>
        private void Control_Activate(DockingManager dm, Window ff, bool activate)
        {
            IEventElementParams eeParams = new EventElementParams();
            string spName = String.Empty;

            try
            {
                if (((ContainerControl)ff).ActiveControl == null)
                    return; //      this part is needed for suppressing the 'control window is active' 
                            //      mechanism for floating windows. There seems to be no better 
                            //      working mechanism at the moment. the ActiveControl property is 
                            //      the only property which gets value null on this occasion.

                spName = ff.FullTitle;
                eeParams.Add("NAME", spName);
                eeParams.Add("ACTIVE", activate);
            }
            catch (System.Exception)
            {
            }

            if (controlArray != null)
            {
                try
                {
                    foreach (IControlItem item in controlArray)
                    {
                        if (item.Text == spName)
                        {
                            eeParams.Add("NAMEITEM", item.Name);
                            break;
                        }
                    }
                }
                catch (System.Exception)
                {
                    //skipped;
                }
            }

            // Send to subscribers
            if (this.FevControlWindowsActivated != null)
                this.FevControlWindowsActivated(ff,
                                                eeParams);
        }
        #endregion

        #region IControlContainer Interface
        /// <summary>
        /// Returns an array of context (List<string>) from 
        /// ClControlItems managed in the container.
        /// </summary>
        /// <returns>List contexts from ClControlItem</returns>
        public List<string> Contexts()
        {
            List<string> contextName = new List<string>();
            foreach (string item in this.ctrlContextManager.Keys)
            {
                contextName.Add(item);
            }

            return contextName;
        }

        /// <summary>
        /// Returns an array of controls (List<ClControlItem>) from 
        /// ClControlItems managed in the container.
        /// </summary>
        /// <returns>List of ClControlItems</returns>
        /// 
        public List<IControlItem> Controls()
        {
            return this.controlArray;
        }

        /// <summary>
        /// Returns number of elements in array.
        /// </summary>
        /// <returns>long</returns>
        public int Count
        {
            get
            {
                return this.controlArray.Count;
            }
        }

        /// <summary>
        /// Return item searched by key.
        /// </summary>
        /// <param name="itemKey">String</param>
        /// <returns>IPluginItem</returns>
        public IControlItem this[string itemKey]
        {
            get
            {
                return this.Search(itemKey);
            }
        }

        /// <summary>
        /// Gives focus to the container that handles docking (if it is docked)
        /// </summary>
        public void Focus()
        {
            dockingManager.Container.Focus();
        }

        /// <summary>
        /// Set Custom Layout File Name for a context.
        /// </summary>
        public void SetCustomLayoutFile(string Context, string Pathname)
        {
            if (this.customLayouts.ContainsKey(Context))
            {
                if (Pathname == null || Pathname == System.String.Empty)
                {
                    this.customLayouts.Remove(Context);
                    return;
                }
                
                this.customLayouts[Context] = Pathname;
                return;
            }
            
            this.customLayouts.Add(Context, Pathname);
        }

        private string GetLayoutFile(string Context)
        {
            return this.GetLayoutFile(Context, false);
        }
        private string GetLayoutFile(string Context, bool OnlyCustomExisting)
        {
            string PathName = Path.Combine(Path.Combine(Application.StartupPath, ObjectStore.pluginbase.ManifestFile.APPLICATION_CFG_PATH), Context + ".sts");
            if (this.customLayouts.ContainsKey(Context))
            {
                if (
                    this.customLayouts[Context] != null &&
                    (string)this.customLayouts[Context] != System.String.Empty
                    )
                {
                    if (OnlyCustomExisting == false || OnlyCustomExisting == true && System.IO.File.Exists((string)this.customLayouts[Context]))
                    {
                        PathName = (string)this.customLayouts[Context];
                    }
                }
            }
            return PathName;
        }

        /// <summary>
        /// Show ONLY the ControlItems (Panels, Views etc.) that
        /// are belonging to a special Context.
        /// 
        /// NOTE: Context cannot be null or an empty string.
        /// </summary>
        /// <param name="Context">Context</param>
        public void Show(string Context, bool Refresh)
        {
            ClContextItems Cc = this.ctrlContextManager.Search(Context);
            activeContextName = Context;

            if (Cc == null || (Cc != null && Cc.Visible == false))
            {
                try
                {
                    //restore auto saved layout.
                    String pathName = this.GetLayoutFile(Context, true);
                    bool bLoadConfigAllowed = true; //assume we're ok to load the style

                    //if this file does not exist, we have to check if there is a template
                    //that can feed us the first time defaults
                    // i.e. check inside ~\OBVAZO\TOOL_NAME\CONTEXT_NAME\CONTEXT_NAME.sts
                    if (!File.Exists(pathName))
                    {
                        String sourceFileName = Path.Combine(Path.Combine(Path.Combine(Application.StartupPath, ObjectStore.pluginbase.ManifestFile.PluginBase), Context), Context + ".sts");

                        if (!File.Exists(sourceFileName))
                        {
                            //cannot override style with layout
                            bLoadConfigAllowed = false;
                        }
                        else
                        {
                            //override layout with the default template    
                            File.Copy(sourceFileName, pathName, true);
                        }
                    }

                    //if LoadConfigAllowed is TRUE then I can overwrite the layout with the style
                    if (bLoadConfigAllowed)
                    {
                        // Used in our new CustomConfig method
                        this.serilizationContext = Context;

                        try
                        {
                            dockingManager.LoadConfigFromFile(pathName);
                        }
                        catch (System.Exception)
                        {
                            this.NZLogCONCON.SetLogger("ObvaZo.LoggingNZ");
                            if (this.NZLogCONCON.IsDebugEnabled)
                            {
                                if (!System.String.IsNullOrEmpty(pathName))
                                    this.NZLogCONCON.Debug("NZLOG: ControlContainer: Oops! Sts file corrupted: " + pathName);
                            }
                        }

                        this.serilizationContext = System.String.Empty;
                    }
                }
                catch (System.Exception)
                {
                    try
                    {
                        //delete .sts for good
                        if (File.Exists(this.GetLayoutFile(Context, true))) File.Delete(this.GetLayoutFile(Context, true));
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }

            if (Cc != null)
            {
                Cc.Visible = true;
                foreach (IControlItem i in Cc.Values)
                {
                    if (((ClControlItem)i).Control != null)
                    {
                        i.Visible = true;
                        // Show Controlitem also in dockingManager		
                        for (int j = 0; j < this.dockingManager.Contents.Count; j++)
                        {
                            Content cn = this.dockingManager.Contents[j];
                            if (i.Name == cn.UniqueName && cn.Visible)
                            {
                                dockingManager.ShowContent(cn);
                                break;
                            }
                        }
                    }
                }
            }

            // Sono ciclato su tutte le Content e per ognuna verifico se visibile ora (dopo le modifiche apportate dalla load)
            // se visibile devo visualizzarla anche all'interno della struttura interna
            for (int i = 0; i < this.dockingManager.Contents.Count; i++)
            {
                Content cn = this.dockingManager.Contents[i];
                if (cn.Visible)
                {
                    Control_VisibileChanged(cn, new EventArgs(), true);
                }
            }

            //performs highlighted rules
            foreach (IControlItem i in this.ctrlContextManager.Search("GLOBAL").Values)
            {
                if (i is ClControlItem_StatusStrip)
                {
                    IControlItem_StatusStrip c = i as IControlItem_StatusStrip;
                    c.ShowItems(activeContextName, true); //pasking the active context
                }
            }

            if (Refresh)
                this.internalRefreshIDE();
        }

        /// <summary>
        /// Hide ONLY the ControlItems (Panels, Views etc.) that
        /// are belonging to a special Context.
        /// 
        /// NOTE: Context cannot be null or an empty string.
        /// </summary>
        /// <param name="Context">Context</param>
        public void Hide(string Context, bool Refresh)
        {
            ClContextItems Cc = this.ctrlContextManager.Search(Context);


            if ((Cc == null) || ((Cc != null) && (Cc.Visible == false)))
                return;

            if (Cc != null && Cc.Visible)
            {
                if (Cc.Visible)
                {
                    // Used in our new CustomConfig method
                    this.serilizationContext = Context;

                    //-------------------------------------------------------
                    // Save the layout whenever the context is changed.
                    //
                    dockingManager.SaveConfigToFile(this.GetLayoutFile(Context));
                    //-------------------------------------------------------

                    this.serilizationContext = System.String.Empty;
                }

                //----------------------

                foreach (ClControlItem i in Cc.Values)
                {
                    if (i != null && i.Control != null)
                    {
                        i.Visible = false;
                        // Hide Controlitem also from dockingManager		
                        for (int j = 0; j < this.dockingManager.Contents.Count; j++)
                        {
                            Content cn = this.dockingManager.Contents[j];
                            if (cn.UniqueName.Equals(i.Name))
                            {
                                dockingManager.HideContent(cn);
                                break;
                            }
                        }
                    }
                }
                Cc.Visible = false;
                //----------------------
            }

            //performs highlighted rules
            foreach (IControlItem i in this.ctrlContextManager.Search("GLOBAL").Values)
            {
                if (i is ClControlItem_StatusStrip)
                {
                    IControlItem_StatusStrip c = i as IControlItem_StatusStrip;
                    c.ShowItems(activeContextName, false); //pasking the deactive context
                }
            }
        }

        /// <summary>
        /// Serializes the container.
        /// </summary>
        /// <param name="Context">Context</param>
        public void Serialize(string Context)
        {
            ClContextItems Cc = this.ctrlContextManager.Search(Context);

            if (Cc != null)
            {
                Dictionary<string, bool> visibilityByName = new Dictionary<string, bool>();
                foreach (IControlItem i in Cc.Values)
                {
                    if (i != null && ((ClControlItem)i).Control != null)
                    {
                        visibilityByName.Add(i.Name, i.Visible);
                    }
                }

                // Used in our new CustomConfig method
                this.serilizationContext = Context;

                dockingManager.SaveConfigToFile(this.GetLayoutFile(Context));

                this.serilizationContext = System.String.Empty;
            }
        }
        /// <summary>
		/// Searches the Control item for name.
		/// </summary>
		/// <param name="Name">Name of Control item.</param>
		/// <returns>IControlItem object.</returns>
        public IControlItem Search(string Name)
		{
			foreach (IControlItem item in this.controlArray)
			{
				if (item != null)
				{
					if (item.Name.Equals(Name, StringComparison.InvariantCultureIgnoreCase))
					{
						return item;
					}
				}
			}

			return null;
		}
		

        /// <summary>
        /// Shows the specified control, given its name.
        /// </summary>
        /// <param name="Name">Control name.</param>
        /// <returns>None.</returns>
        /// <remarks>None.</remarks>
        public void ShowControl(string Name, bool ShowAutoHidden)
        {
            bool found = this.ShowControlWithoutRefresh(Name, ShowAutoHidden);

            if (found)
            {
                internalRefreshIDE();
            }
        }

        public void ShowControl(string Name)
        {
            ShowControl(Name, true);
        }


        /// <summary>
        /// Hides the specified control, given its name.
        /// </summary>
        /// <param name="Name">Control name.</param>
        /// <returns>None.</returns>
        /// <remarks>None.</remarks>
        public void HideControl(string Name)
        {
            bool found = this.HideControlWithoutRefresh(Name);

            if (found == true)
            {
                internalRefreshIDE();
            }
        }

        /// <summary>
        /// Shows the specified control, given its name.
        /// DO NOT AFFECTS IDE: Needs manual completion calling routine
        /// RefreshIDE().
        /// </summary>
        /// <param name="Name">Control name.</param>
        /// <returns>None.</returns>
        /// <remarks>None.</remarks>
        public bool ShowControlWithoutRefresh(string Name)
        {
            return this.ShowControlWithoutRefresh(Name, true);

        }

        /// <summary>
        /// Shows the specified control, given its name.
        /// DO NOT AFFECTS IDE: Needs manual completion calling routine
        /// RefreshIDE().
        /// </summary>
        /// <param name="Name">Control name.</param>
        /// <returns>None.</returns>
        /// <remarks>None.</remarks>
        public bool ShowControlWithoutRefresh(string Name, bool ShowAutoHidden)
        {
            IControlItem item = this.Search(Name);
            if (item != null)
            {
                item.Visible = true;
                // Show Controlitem also in dockingManager		
                for (int j = 0; j < this.dockingManager.Contents.Count; j++)
                {
                    Content cn = this.dockingManager.Contents[j];
                    if (cn.Control != null)
                    {
                        if (cn.UniqueName == item.Name)
                        {
                            if (ShowAutoHidden || (ShowAutoHidden == false && cn.IsAutoHidden == false))
                            {
                                dockingManager.ShowContent(cn);
                                dockingManager.BringAutoHideIntoView(cn);
                                cn.BringToFront();
                                this.Control_VisibileChanged(cn, new EventArgs(), item.Visible);
                            }

                            if (Name == "LibraryView.LibraryView")
                            {
                                ClContextItems inventoryContext = this.ctrlContextManager.Search("LibraryView");
                                inventoryContext.Visible = true;
                            }

                            return true;
                        }
                    }
                }

            }

            return false;
        }

        /// <summary>
        /// Shows the specified control, given its name.
        /// DO NOT AFFECTS IDE: Needs manual completion calling routine
        /// RefreshIDE().
        /// </summary>
        /// <param name="Name">Control name to copy.</param>
        /// <param name="Context">Context to copy into.</param>
        /// <returns>None.</returns>
        /// <remarks>None.</remarks>
        public bool ShowControlCopy(string Name, string Context)
        {
            IControlItem item = this.Search(Name);
            if (item != null)
            {
                // Show Controlitem also in dockingManager		
                for (int j = 0; j < this.dockingManager.Contents.Count; j++)
                {
                    Content cn = this.dockingManager.Contents[j];
                    if (cn.Control != null)
                    {
                        if (cn.UniqueName.Equals(item.Name))
                        {
                            dockingManager.ShowContent(cn);
                            cn.BringToFront();
                            this.Control_VisibileChanged(cn, new EventArgs(), item.Visible);
                            return true;
                        }
                    }
                }

            }

            return false;
        }

        /// <summary>
        /// Hides the specified control, given its name.
        /// DO NOT AFFECTS IDE: Needs manual completion calling routine
        /// RefreshIDE().
        /// </summary>
        /// <param name="Name">Control name.</param>
        /// <returns>True if the control item exists.</returns>
        public bool HideControlWithoutRefresh(string Name)
        {
            IControlItem item = this.Search(Name);
            if (item != null)
            {
                item.Visible = false;
                // Hide Controlitem also from dockingManager
                for (int j = 0; j < this.dockingManager.Contents.Count; j++)
                {
                    Content cn = this.dockingManager.Contents[j];
                    if (cn.Control != null)
                    {
                        if (cn.UniqueName.Equals(item.Name))
                        {
                            dockingManager.HideContent(cn, false, true, false);
                            return true;
                        }
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Show the specified item by name and adds it to ControlContainer.
        /// </summary>
        /// <param name="Name">Name</param>
        /// <param name="Context">Context</param>
        /// <param name="Type">Type</param>
        /// <param name="itemControl">UserControl Item</param>
        /// <returns>Index of Control item. -1 if error occured.</returns>
        public int Add(string Name, string Context, short Type, IControlItem itemControl)
        {
            return this.Add(Name, Context, Type, itemControl, null);
        }

		/// <summary>
		/// Show the specified item by name and adds it to ControlContainer.
		/// DO NOT AFFECTS IDE: Needs manual completion calling
        /// RefreshIDE().
		/// </summary>
		/// <param name="Name">Name</param>
		/// <param name="Context">Context</param>
		/// <param name="Type">Type</param>
		/// <param name="itemControl">UserControl Item</param>
        /// <param name="dockImage">Image to use in docking.</param>
        /// <returns>Index of Control item. -1 if error occured.</returns>
        public int Add(string Name, string Context, short Type, IControlItem itemControl, IImage dockImage)
		{
			// Se manca il contesto lo aggiungo all'hashtable generale dei contesti ClContextManager
			ClContextItems Cc = this.ctrlContextManager.Add(Context);
			IControlItem ctlItem = this.Search(Name);

			// Se esiste un controllo con quel Nome ritorno il suo indice
			if (ctlItem != null)
				return this.controlArray.IndexOf(ctlItem);

			ctlItem = new ClControlItemFactory().CreateItem(Name, itemControl.Text, Context, Type);

			ClControlItem Ci = ctlItem as ClControlItem;
			if (Ci != null && itemControl is ClControlItem)
				Ci.Control = (itemControl as ClControlItem).Control;

			if (ctlItem != null)
			{
                if (dockImage != null)
                    ctlItem.Image = new ClImage(dockImage);

				// Add Control
				this.controlArray.Add(ctlItem);

				// Add Control to helper
				if (Cc != null)
				{
					Cc.AddItem(Name, ctlItem);
					Ci.InitForPopulation(new ClPoint(1, 24), new ClSize(115, 495));

					// Per ora assegno lo stesso valore per tutti
                    if (Ci.NeedsDocking)
                    {
                        this.ControlItemDockingLink(Ci);
                    }
                }
            }

            return ctlItem != null ? this.controlArray.Count - 1 : -1;
        }

        /// <summary>
        /// Show the specified item by name and adds it to ControlContainer.
        /// DO NOT AFFECTS IDE: Needs manual completion calling
        /// RefreshIDE().
        /// </summary>
        /// <param name="Name">Name</param>
        /// <param name="Context">Context</param>
        /// <param name="Type">Type</param>
        /// <param name="itemControl">UserControl Item</param>
        /// <returns>Index of Control item. -1 if error occured.</returns>
        public int Add(string Name, string Context, short Type, IControlItem itemControl, bool IsVariableView)
		{
			// Se manca il contesto lo aggiungo all'hashtable generale dei contesti ClContextManager
			ClContextItems Cc = this.ctrlContextManager.Add(Context);
			IControlItem ctlItem = this.Search(Name);

			// Se esiste un controllo con quel Nome ritorno il suo indice
			if (ctlItem != null)
				return this.controlArray.IndexOf(ctlItem);

			ClControlItem item = null;
			
			if(IsVariableView)
			{
				ctlItem = new ClControlItemFactory().CreateItem(Name, itemControl.Text, Context, Type);
				item = ctlItem as ClControlItem;
				if (item != null && itemControl is ClControlItem)
					item.Control = (itemControl as ClControlItem).Control;
			}
			else
			{
				ctlItem = itemControl;
				item = ctlItem as ClControlItem;
			}
			
			if (ctlItem != null)
			{
				// Add Control
				this.controlArray.Add(ctlItem);
				
				// Add Control to helper
				if(Cc != null)
				{
					Cc.AddItem(Name, ctlItem);
					item.InitForPopulation(new ClPoint(1,24), new ClSize(115, 495));
					// Per ora assegno lo stesso valore per tutti
					if (item.NeedsDocking)
					{
						this.ControlItemDockingLink(item);
					}
				}
			}

			return ctlItem != null ? this.controlArray.Count - 1 : -1;
		}
        
        /// <summary>
		/// Show the specified item by name and adds it to ControlContainer.
		/// </summary>
		/// <param name="Name">Name</param>
		/// <param name="Context">Context</param>
		/// <param name="Type">Type</param>
		/// <param name="itemControl">UserControl Item</param>
		/// <returns>Index of Control item. -1 if error occured.</returns>
		public int Add(string Name, string Context, short Type, object itemControl)
		{
			// Se oggetto non ancestor di System.Windows.Forms.Control 
			// allora ignoro l'inserimento nella collezione
			if (!(itemControl is Control))
				return -1;
			
			Control c = ((Control) itemControl);
			
			if(itemControl is Form)
			{
				Form f = itemControl as Form;
				f.ShowInTaskbar = false;
				f.ControlBox = false;
				f.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			}
			
			ClControlItem item = new ClControlItem_Generic(Name, c.Text, Context, Type);
			ClControlItem Ci = item;
			Ci.Control = c;

			// Se manca il contesto lo aggiungo all'hashtable generale dei contesti ClContextManager
			ClContextItems Cc = this.ctrlContextManager.Add(Context);
			IControlItem ctlItem = this.Search(Name);

			// Se esiste un controllo con quel Nome ritorno il suo indice
			if (ctlItem != null)
				return this.controlArray.IndexOf(ctlItem);
				
			
			if (item != null)
			{
				// Add Control
				this.controlArray.Add(item);

				// Add Control to helper
				if(Cc != null)
				{
					Cc.AddItem(Name, item);
					
					Ci.InitForPopulation(new ClPoint(1,24), new ClSize(115, 495));
					
					// Per ora assegno lo stesso valore per tutti
					if (Ci.NeedsDocking)
					{
						this.ControlItemDockingLink(Ci);
					}
				}
			}

			return this.controlArray.Count - 1;
		}


        /// <summary>
        /// ControlItem Docking Link.
        /// </summary>
        /// <param name="item">Control</param>
        /// <param name="text">Content Text</param>
        public void ControlItemDockingLink(object item, string text)
		{
			if(this.dockingManager != null && item is Control)
			{
				Control c = item as Control;
				
				Content newContent = this.dockingManager.Contents.Add(c, text);

				this.dockingManager.AddContentWithState(newContent, State.DockLeft);

				newContent.CloseOnHide = false;

				this.dockingManager.HideContent(newContent);

				newContent.CloseOnHide = false;
			}
		}

        public IControlItem_Generic CreateGenericItem()
        {
            return ClControlItemFactory.CreateGenericItem();
        }

		/// <summary>
		/// Show the specified item by name and adds it to ControlContainer.
		/// DO NOT AFFECTS IDE: Needs manual completion calling
		/// RefreshIDE().
		/// </summary>
		/// <param name="Name">Name</param>
		/// <param name="Context">Context</param>
		/// <param name="Type">Type</param>
		/// <returns>Index of Control item. -1 if error occured.</returns>
		public int Add(string Name, string Text, string Context, short Type)
        {
            return this.Add(Name, Text, Context, Type, null);
        }

        /// <summary>
        /// Show the specified item by name and adds it to ControlContainer.
        /// </summary>
        /// <param name="Name">Name</param>
        /// <param name="Context">Context</param>
        /// <param name="Type">Type</param>
        /// <returns>Index of Control item. -1 if error occured.</returns>
        public int Add(string Name, string Text, string Context, short Type, IImage dockImage)
		{
			// Controlla se esiste gia
			IControlItem Ci = this.Search(Name);

			// Se esiste allora restituisce direttamente il suo indice
			if (Ci != null)
			{
				return this.controlArray.IndexOf(Ci);
			}

			// Se manca il contesto lo aggiungo all'hashtable generale dei contesti ClContextManager
			ClContextItems Cc = this.ctrlContextManager.Add(Context);
		
			// INFO SULLA FACTORY:
			// Non occorre specificare l'immagine qualora non voglio visualizzare 
			// nessuna immagine sul controllo generato (anzi nello specifico è bene che sia null perche
			// altrimenti tutti i controlli creati con la factory avranno le stesse immagini ).
		
			// crea il controllo generico identificato da chiave
			Ci = new ClControlItemFactory().CreateItem(Name, Text, Context, Type);

			if (Ci != null)
			{
				// aggiunge il controllo generico creato...
				this.controlArray.Add(Ci);
                if (dockImage != null)
                    Ci.Image = new ClImage(dockImage);

				if(Cc != null)
				{
					// .. anche al generico manager
					Cc.AddItem(Name, Ci);
					
					ISize sz = new ClSize(100,16);
					
					if(!(Ci is ClControlItem_ImageList))
						sz = Ci.Size;
					
					ClControlItem ci = Ci as ClControlItem;

					ci.InitForPopulation(new ClPoint(1,24), sz);
					
					if (ci.Control == null)
						ci.Control = new Panel();
					
					// Per ora assegno lo stesso valore per tutti                
					if (ci.NeedsDocking)
					{
						this.ControlItemDockingLink(ci);
					}
				}
			}
			
			return Ci != null ? this.controlArray.Count - 1 : -1;
		}

		public void RemoveControl(string context, string name)
		{
			ClContextItems Cc = this.ctrlContextManager.Search(context);
			IControlItem Ci = this.Search(name);

			if (Ci == null || Cc == null)
				return;

			Cc.Remove(Ci.Name);
			controlArray.Remove(Ci);

			for (int j = 0; j < this.dockingManager.Contents.Count; j++)
			{
				Content cn = this.dockingManager.Contents[j];
				if (cn.Control != null && cn.Control.Name == name)
				{
					dockingManager.HideContent(cn);
					try
					{
						this.dockingManager.Contents.Remove(cn);
					}
					catch (System.Exception)
					{
					}
					cn.Control = null;
					cn = null;
					break;
				}
			}
			Ci = null;
		}

        /// <summary>
		/// Docking Management 
		/// </summary>
		/// <param name="mdiContainer">MDI Parent container used by support classes (Factories) for DockingManager.</param>
		/// <param name="innerControl">Inner Control Container (MdiTabControl)</param>
		/// <param name="visualStyle">VisualStyle (VS2005, DnMagic etc.)</param>
		public void InitializeDockingManagement(object mdiContainer, object innerControl, int visualStyle)
		{
			components = new System.ComponentModel.Container();

			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(mdiContainer.GetType());
				
			if (components != null && resources != null)
			{
				this.dockingManager = new DockingManager((mdiContainer as ToolStripContentPanel), (VisualStyle)visualStyle);

				if (this.dockingManager != null)
				{
					this.dockingManager.ContentHidden += new DockingManager.ContentHandler(this.dockingManager_ContentHidden);
					this.dockingManager.ContentShown += new DockingManager.ContentHandler(this.dockingManager_ContentShown);
					this.dockingManager.FloatingFormActivated += new DockingManager.FloatingFormHandler(this.dockingManager_FloatingFormActivated);
					this.dockingManager.ContentHiding += new DockingManager.ContentHidingHandler(this.dockingManager_ContentHiding);
					this.dockingManager.WindowActivated += new DockingManager.WindowHandler(this.dockingManager_WindowActivated);
					this.dockingManager.WindowDeactivated += new DockingManager.WindowHandler(this.dockingManager_WindowDeactivated);
					this.dockingManager.FloatingFormSdockFromDragAction += new DockingManager.FloatingFormHandler(this.dockingManager_FloatingFormSdockFromDragAction);
					this.dockingManager.StubsShowAll = true;

					if (innerControl is Control)
					{
                        this.dockingManager.InnerControl = innerControl as TabbedGroups;
                    }

					// Init DesignMode
					this.dockingManager.Style = ColorHelper.ValidateStyle((VisualStyle)visualStyle);

					this.dockingManager.ContextMenu += new DockingManager.ContextMenuHandler(this.dockingManager_ContextMenu);

                    //-------------------------------------------
                    // Extended save/restore custom config methods so that columns in customer setup banner
                    // are saved & restored.
                    //
                    this.dockingManager.SaveCustomConfig += new Crownwood.DotNetMagic.Docking.DockingManager.SaveCustomConfigHandler(dockingManager_SaveCustomConfig);
                    this.dockingManager.LoadCustomConfig += new Crownwood.DotNetMagic.Docking.DockingManager.LoadCustomConfigHandler(dockingManager_LoadCustomConfig);
                    //-------------------------------------------
				}
			}
		}

        /// <summary>
        /// Save custom config when framework saves its layout. 
        /// 
        /// see: http://www.dotnetmagic.com/manual/include/event-save-custom-config.html
        /// 
        /// Saves list tables columns into layout. The list tables are also used in customer setup banner.
        /// </summary>
        /// <param name="xmlOut">XML Text writer.</param>
        private void dockingManager_SaveCustomConfig(XmlTextWriter xmlOut)
        {
            ClContextItems Cc = this.ctrlContextManager.Search(this.serilizationContext);
            ClContextItems vvc = this.ctrlContextManager.Search("VV");
            if (Cc == null)
                return;

            List<IControlItem> list = new List<IControlItem>();
            foreach (IControlItem i in Cc.Values)
            {
                list.Add(i);
            }

            //Add variable View controls also
            if (vvc != null)
            {
                foreach (IControlItem i in vvc.Values)
                {
                    list.Add(i);
                }
            }

            xmlOut.WriteStartElement("CUSTOMTABLES");
            
            // Handle list tables
            foreach (IControlItem i in list)
            {
                if (i != null && ((ClControlItem)i).Control != null)
                {
                    Control ctl = this.GetSubListTable(((ClControlItem)i).Control);

                    if (ctl != null)
                    {
                        Table table = (Table)ctl;

                        if (table.ColumnModel != null)
                        {
                            xmlOut.WriteStartElement("LISTTABLE");
                            xmlOut.WriteAttributeString("NAME", table.Parent.Name);
                            
                            for (int j = 0; j < table.ColumnModel.Columns.Count; j++)
                            {
                                Column c = table.ColumnModel.Columns[j];
                                xmlOut.WriteStartElement("COLUMN");
                                xmlOut.WriteAttributeString("NUMBER", j.ToString());
                                xmlOut.WriteAttributeString("TEXT", c.Text);
                                xmlOut.WriteAttributeString("WIDTH", c.Width.ToString());

                                xmlOut.WriteAttributeString("VISIBLE", c.Visible.ToString());

                                xmlOut.WriteEndElement();
                            }

                            xmlOut.WriteEndElement();
                        }
                    }
                    else
                    {

                        Control ctl2 = this.GetSubListView(((ClControlItem)i).Control);

                        if (ctl2 != null)
                        {
                            ListView lv = (ListView)ctl2;
                            string name = lv.Name;
                            if (name == string.Empty && lv.Parent != null)
                                name = lv.Parent.Name;

                            if (lv.Columns.Count > 0)
                            {
                                xmlOut.WriteStartElement("LISTVIEW");
                                xmlOut.WriteAttributeString("NAME", name);

                                for (int j = 0; j < lv.Columns.Count; j++)
                                {
                                    System.Windows.Forms.ColumnHeader c = lv.Columns[j];
                                    xmlOut.WriteStartElement("COLUMN");
                                    xmlOut.WriteAttributeString("NUMBER", j.ToString());
                                    xmlOut.WriteAttributeString("TEXT", c.Text);
                                    xmlOut.WriteAttributeString("WIDTH", c.Width.ToString());
                                    xmlOut.WriteEndElement();
                                }

                                xmlOut.WriteEndElement();
                            }
                        }

                    }
                }
            }

            xmlOut.WriteEndElement();

        }

        /// <summary>
        /// Return the list table contained in specified control (or null) 
        /// </summary>
        /// <param name="ctl">Control</param>
        /// <returns>List table or the null reference</returns>
        private Control GetSubListTable(Control ctl)
        {
            if (ctl is Table)
                return ctl;

            foreach (Control c in ctl.Controls)
            {
                Control cFound = this.GetSubListTable(c);
                if (cFound != null)
                    return cFound;
            }

            return null;
        }

        private Control GetSubListView(Control ctl)
        {
            if (ctl is ListView)
                return ctl;

            foreach (Control c in ctl.Controls)
            {
                Control cFound = this.GetSubListView(c);
                if (cFound != null)
                    return cFound;
            }

            return null;
        }
        /// <summary>
        /// Load custom config when framework restores its layout. 
        /// 
        /// see: http://www.dotnetmagic.com/manual/include/event-load-custom-config.html
        /// 
        /// Restores list tables columns into layout. The list tables are also used in customer setup banner.
        /// </summary>
        /// <param name="xmlIn">XML Text reader.</param>
        private void dockingManager_LoadCustomConfig(XmlTextReader xmlIn)
        {
            bool Found = false;
            if (xmlIn.Name != "CUSTOMTABLES")
                return;

            ClContextItems Cc = this.ctrlContextManager.Search(this.serilizationContext);
            ClContextItems vvc = this.ctrlContextManager.Search("VV");

            if (Cc == null)
                return;

            List<IControlItem> list = new List<IControlItem>();
            foreach (IControlItem i in Cc.Values)
            {
                list.Add(i);
            }

            //Add variable View controls also
            if (vvc != null)
            {
                foreach (IControlItem i in vvc.Values)
                {
                    list.Add(i);
                }
            }

            // Get first element
            if (xmlIn.Read() == false)
                return;

            // Find all list tables
            while (true)
            {
                if (xmlIn.Name == "LISTTABLE" && xmlIn.IsStartElement())
                {
                    // Get name
                    string Name = xmlIn.GetAttribute("NAME");

                    // Find matching controls in hierarchy
                    foreach (IControlItem i in list)
                    {
                        if (i != null && ((ClControlItem)i).Control != null && !(i is ClControlItem_ImageList))
                        {
                            Control ctl = this.GetSubListTable(((ClControlItem)i).Control);

                            if (ctl != null && ctl.Parent != null && ctl is Table)
                            {
                                Table table = (Table)ctl;

                                string Parent = ctl.Parent.Name;

                                // If found then restore columns
                                if (Parent == Name)
                                {
                                    Found = true;
                                    while (xmlIn.Read())
                                    {
                                        if (xmlIn.Name == "COLUMN")
                                        {
                                            try
                                            {

                                                if (table.ColumnModel != null)
                                                {
                                                    int i1 = Convert.ToInt32(xmlIn.GetAttribute("NUMBER"));
                                                    int w1 = Convert.ToInt32(xmlIn.GetAttribute("WIDTH"));
                                                    bool v1 = Convert.ToBoolean(xmlIn.GetAttribute("VISIBLE"));

                                                    // Set width
                                                    if (table.ColumnModel.Columns.Count >= (i1 + 1))
                                                    {
                                                        table.ColumnModel.Columns[i1].Width = w1;
                                                        table.ColumnModel.Columns[i1].Visible = v1;
                                                    }
                                                }
                                            }
                                            catch (System.Exception)
                                            {
                                                break;
                                            }
                                        }
                                        else
                                            break;

                                    } // while inner content

                                } // found parent

                            } // found table

                        } // found item

                        if (Found)
                        {
                            Found = false;
                            break;
                        }

                    } // for all panels

                    if (xmlIn.Read() == false)
                        break;
                }
                else
                {
                    // collect views
                    if (xmlIn.Name == "LISTVIEW" && xmlIn.IsStartElement())
                    {
                        // Get name
                        string Name = xmlIn.GetAttribute("NAME");

                        // Find matching controls in hierarchy
                        foreach (IControlItem i in list)
                        {
                            if (i != null && ((ClControlItem)i).Control != null && !(i is ClControlItem_ImageList))
                            {
                                Control ctl = this.GetSubListView(((ClControlItem)i).Control);

                                if (ctl != null && ctl is ListView)
                                {
                                    ListView lv = (ListView)ctl;

                                    string name = lv.Name;
                                    if (name == string.Empty && lv.Parent != null)
                                        name = lv.Parent.Name;

                                    if (name == Name)
                                    {
                                        Found = true;
                                        while (xmlIn.Read())
                                        {
                                            if (xmlIn.Name == "COLUMN")
                                            {
                                                try
                                                {
                                                    int i1 = Convert.ToInt32(xmlIn.GetAttribute("NUMBER"));
                                                    int w1 = Convert.ToInt32(xmlIn.GetAttribute("WIDTH"));

                                                    // Set width
                                                    if (i1 < lv.Columns.Count)
                                                    {
                                                        
                                                        lv.Columns[i1].Width = w1;
                                                        
                                                    }
                                                }
                                                catch (System.Exception)
                                                {
                                                    break;
                                                }

                                            }
                                            else
                                                break;
                                        }

                                    } // found parent
                                }

                            } // found item

                            if (Found)
                            {
                                Found = false;
                                break;
                            }

                        } // for all panels

                        if (xmlIn.Read() == false)
                            break;

                        continue;
                    }

                    if (xmlIn.Read() == false)
                        break;
                }

            } // while outer content
        }

        /// <summary>
		/// Docked Container has been deactivated.
		/// </summary>
		/// <param name="dm">Dock Manager</param>
		/// <param name="wd">Window Detail</param>
		private void dockingManager_WindowDetailDeactivated(DockingManager dm, WindowDetail wd)
		{
			this.ControlDetail_Activate(dm, wd, false);
		}

		/// <summary>
		/// Docked Container has been activated.
		/// </summary>
		/// <param name="dm">Dock Manager</param>
		/// <param name="wd">Window Detail</param>
		private void dockingManager_WindowDetailActivated(DockingManager dm, WindowDetail wd)
		{
			this.ControlDetail_Activate(dm, wd, true);
		}

		/// <summary>
		/// Docked Container has been deactivated.
		/// </summary>
		/// <param name="dm">Dock Manager</param>
		/// <param name="wd">Window</param>
		private void dockingManager_WindowDeactivated(DockingManager dm, Crownwood.DotNetMagic.Docking.Window wd)
		{
			this.Control_Activate(dm, wd, false);
		}

        /// <summary>
        /// Docked Container has been activated.
        /// </summary>
        /// <param name="dm">Dock Manager</param>
        /// <param name="wd">Window</param>
        private void dockingManager_WindowActivated(DockingManager dm, Crownwood.DotNetMagic.Docking.Window wd)
		{
			this.Control_Activate(dm, wd, true);
		}

        /// <summary>
        /// The DockingManager raises this event to request the context menu for the content tab area.
        /// </summary>
        /// <param name="cc"></param>
        /// <param name="cms"></param>
        /// <param name="cea"></param>
        private void dockingManager_ContextMenu(Crownwood.DotNetMagic.Docking.ContentCollection cc, ContextMenuStrip cms, System.ComponentModel.CancelEventArgs cea)
        {
            cea.Cancel = true;
        }
        /// <summary>
        /// Get/Set Docking Manager Object Model for OuterControl
        /// </summary>
        public object DockingManagerOuterControl
        {
            set
            {
                this.dockingManager.OuterControl = value as System.Windows.Forms.Control;
            }
            get
            {
                return this.dockingManager.OuterControl;
            }
        }


        /// <summary>
        /// Get/Set Docking Manager Object Model for InnerControl
        /// </summary>
        public object DockingManagerInnerControl
        {
            set
            {
                this.dockingManager.InnerControl = value as System.Windows.Forms.Control;
            }
            get
            {
                return this.dockingManager.InnerControl;
            }
        }

        /// <summary>
        /// Returns Docking Manager Object Model
        /// </summary>
        public object DockingManagerControl
        {
            get
            {
                return this.dockingManager;
            }
        }

		/// <summary>
		/// Floating form has been activated.
		/// </summary>
		/// <param name="dm">Dock Manager</param>
		/// <param name="ff">Floating Form</param>
		private void dockingManager_FloatingFormActivated(DockingManager dm, FloatingForm ff)
		{
			this.Control_FloatingFormActivated(dm, ff);
		}

		/// <summary>
		/// Floating form has been activated by a mouse up.
		/// </summary>
		/// <param name="dm">Dock Manager</param>
		/// <param name="ff">Floating Form</param>
		private void dockingManager_FloatingFormActivatedMouseUp(DockingManager dm, FloatingForm ff)
		{
			this.Control_FloatingFormActivatedMouseUp(dm, ff);
		}

		/// <summary>
		/// Floating form has been undocked by a drag action.
		/// </summary>
		/// <param name="dm">Dock Manager</param>
		/// <param name="ff">Floating Form</param>
		private void dockingManager_FloatingFormSdockFromDragAction(DockingManager dm, FloatingForm ff)
		{
			this.Control_FloatingFormSdockFromDragAction(dm, ff);
		}

        /// <summary>
        /// Docked Container is shown.
        /// </summary>
        /// <param name="c">Content</param>
        /// <param name="cea">Event Arguments</param>
        private void dockingManager_ContentShown(Content c, EventArgs cea)
        {
            this.Control_VisibileChanged(c, cea, true);
        }

		/// <summary>
		/// Docked Container is about to be hidden.
		/// </summary>
		/// <param name="c">Content</param>
		/// <param name="cea">Cancel Event Arguments</param>
		private void dockingManager_ContentHiding(Content c, CancelEventArgs cea)
		{
			//Need to check to see if CloseOnHide == True and CloseRequest != null
			foreach (IControlItem item in this.Controls())
			{
				//Need to Identify Item in Controls()
				if (item.Name == c.UniqueName)
				{
					if (item.CloseOnHide == true)
					{ 
                        if (item.CloseRequest == null || item.CloseRequest(item.Name) == true)
                        {
                            break;
                        }

                        cea.Cancel = true;
						break;
					}
				}
			}
		}


		/// <summary>
		/// Docked Container has finished being hidden.
		/// </summary>
		/// <param name="c">Content</param>
		/// <param name="cea">Event Arguments</param>
		private void dockingManager_ContentHidden(Content c, EventArgs cea)
		{
			this.Control_VisibileChanged(c, cea, false);
		}
		#endregion

		#region Controls Management...


		/// <summary>
		/// ControlItem Docking Link.
		/// </summary>
		/// <param name="item">IControlItem</param>
		public void ControlItemDockingLink(IControlItem itemControl)
		{
			if(this.dockingManager != null)
			{
				ClControlItem item = itemControl as ClControlItem;
				Content c = dockingManager.Contents.Add(item.Control, item.Text);
				item.Control.Dock = System.Windows.Forms.DockStyle.Fill;
				c.UniqueName = item.Name;
				item.Content = c;
				EventHandler eh = new EventHandler(Control_Disposed);

				// Questa dovrebbe corregere gli eventuali eventi multipli di Control.Disposed
				item.Control.Disposed -= eh;
				item.Control.Disposed += eh;

				try
				{
					if(item.Image != null)
						c.Icon = GUIEngine.WorkBench.DocumentContainer.ClDocumentContainer.IconFromHicon(((Bitmap)(item.Image.InternalObject)).GetHicon());
					else
						c.Icon = ((Form)dockingManager.InnerControl.TopLevelControl).Icon;
				}
				catch (System.Exception)
				{
				}
				
				// Tipo DOCK di default...
				State sta = DockingDefaultPosition(item.ID);

				dockingManager.AddContentWithState(c, sta);

				item.CloseOnHide = false;

				dockingManager.HideContent(c);

				item.CloseOnHide = false;
			}
		}
		private void Control_Disposed(object sender, EventArgs e)
		{
			IEventElementParams eeParams = new EventElementParams();

			if (dockingManager != null)
			{
				eeParams.Add("DISPOSEDITEM", (sender as Control).Name);
			}

			// Send to subscribers
			if (this.FevControlDisposed != null)
				this.FevControlDisposed(new ClEventArgs(e), eeParams);
		}

		
		
		/// <summary>
		/// Stabilisce il tipo di DOCK di default per un ClControlItem
		/// </summary>
		/// <param name="itemType">ID tipo del Controllo</param>
		/// <returns></returns>
		private State DockingDefaultPosition(int itemType)
		{
			switch ((CONSTANTS.CONTROLS) itemType)
			{
				case CONSTANTS.CONTROLS.CONTROL_NO_DOCKABLE:
					return State.DockLeft;
				case CONSTANTS.CONTROLS.CONTROL_STATUSBAR:
					return State.DockBottom;
				case CONSTANTS.CONTROLS.CONTROL_TOOLBAR:
					return State.DockLeft;
				case CONSTANTS.CONTROLS.CONTROL_TOOLSTRIP:
					return State.DockLeft;
				case CONSTANTS.CONTROLS.CONTROL_IMAGELIST:
					return State.DockRight;
				case CONSTANTS.CONTROLS.CONTROL_STATUSSTRIP:
					return State.DockBottom;
				case CONSTANTS.CONTROLS.CONTROL_TREEVIEW:
					return State.DockBottom;
				case CONSTANTS.CONTROLS.CONTROL_TAB_PERSONAL:
					return State.DockLeft;
				case CONSTANTS.CONTROLS.CONTROL_TREEVIEW_DEEP:
					return State.DockBottom;
				default:
					return State.DockLeft;
			}
		}


		/// <summary>
		/// ControlItem Docking Title Update.
		/// </summary>
		/// <param name="item">IControlItem</param>
		public void ControlDockingTitleUpdate(IControlItem itemControl)
		{
			if(dockingManager != null)
			{
				ClControlItem item = itemControl as ClControlItem;

				for (int j = 0; j < this.dockingManager.Contents.Count; j++)
				{
					Content c = this.dockingManager.Contents[j];

					Control local = c.Control;
				
					if(local != null)
					{
						if(local.Name.Equals(item.Name))
						{
							local.Text = item.Text;
							c.Title = item.Text;
							c.FullTitle = item.Text;
						}
					}
				}
			}
		}

		/// <summary>
		/// ControlItem Docking Association Update.
		/// </summary>
		/// <param name="item">IControlItem</param>
		public void ControlItemDockingAssociationUpdate(IControlItem item, object control)
		{
			if( !(control is Control || control is UserControl))
				throw new ArgumentException("Argument type " + control.GetType().ToString() + " not supported.");
			
			if(dockingManager != null)
			{
				for (int j = 0; j < this.dockingManager.Contents.Count; j++)
				{
					Content c = this.dockingManager.Contents[j];

					if(c.UniqueName == item.Name)
					{
						c.Control = control as Control;
						this.Control_VisibileChanged(c, new EventArgs(), item.Visible);
						break;
					}
				}
			}
		}
		#endregion

		#region Visual Control Manipulation...
		/// <summary>
		/// Re-draws the Control Container and all its ClControls.
		/// </summary>
		private void internalRefreshIDE()
		{
			//Process All Controls....
			foreach (ClControlItem item in this.Controls())
			{
				if (item != null && item.Control != null)
				{
					// Serve per modificare lo stato text & isvisible del controlli
					// allinterno del dockingmanager.
					for (int j = 0; j < this.dockingManager.Contents.Count; j++)
					{
						Content c = this.dockingManager.Contents[j];
						Control ctl = c.Control;

						if(ctl != null)
						{
							if(ctl.Name.Equals(item.Name))
							{
								ctl.Text = item.Text;
								c.Title = item.Text;
								c.FullTitle = item.Text;
							}
						}
					}
				}

			}
		}

		/// <summary>
		/// Re-draws the Control Container and all its ClControls.
		/// </summary>
		public void RefreshIDE()
		{
		}

		/// <summary>
		/// Locks the control from updating.
		/// </summary>
		public void LockFromUpdate()
		{
			this.updating++;

			if(this.dockingManager != null && this.updating == 1)
			{
				foreach (Content c in this.dockingManager.Contents)
				{
					Control ctl = c.Control;

					ctl.SuspendLayout();

					foreach (Control childCtl in ctl.Controls)
					{
						childCtl.SuspendLayout();
					}
				}
				this.dockingManager.Container.SuspendLayout();
			}
		}

		/// <summary>
		/// Gets the control's updating state. This is required so that you can check if a lock is really required when the Hideable.LockFromUpdate method is executed.
		/// </summary>
		public bool Updating
		{
			get { return (this.updating > 0); }
		}

		/// <summary>
		/// Unlocks the update status. 
		/// </summary>
		public void UnLockFromUpdate()
		{
			this.updating--;

			if(this.updating < 0)
			{
				this.updating = 0;
			}

			if(this.dockingManager != null && this.updating == 0)
			{
                try
                {
                    foreach (Content c in this.dockingManager.Contents)
                    {
                        Control ctl = c.Control;


                        // Needed, otherwise you experience odd behaviour. Sizing the window causes the layout to refresh...
                        ctl.ResumeLayout(false);

                        foreach (Control childCtl in ctl.Controls)
                        {

                            childCtl.ResumeLayout();
                        }
                    }
                    this.dockingManager.Container.ResumeLayout(true);
                }
                catch (Exception)
                {
                    
                }
			}
		}

		/// <summary>
		/// Method for loading a IDE layout.
		/// </summary>
		public void LoadLayout()
		{
		}

		/// <summary>
		/// Method for saving a IDE layout.
		/// </summary>
		public void SaveLayout()
		{
		}
		#endregion

		/// <summary>
		/// Clean up resource when private ControlContainer is closed/destroyed
		/// </summary>
		public void Dispose()
		{
			if (this.dockingManager != null)
			{
				this.dockingManager.WindowActivated -= new DockingManager.WindowHandler(this.dockingManager_WindowActivated);
				this.dockingManager.WindowDeactivated -= new DockingManager.WindowHandler(this.dockingManager_WindowDeactivated);
			}

			if(this.components != null)
				this.components.Dispose();
		}


		/// <summary>
		/// Creates a sfList ListView factory object
		/// </summary>
		/// <returns>IFactory_ListViewItem object</returns>
		public IFactory_ListViewItem GetListViewItemFactory()
		{
			return new ClFactory_ListViewItem();
		}

		/// <summary>
		/// Creates a sfList TreeView factory
		/// </summary>
		/// <returns>IFactory_TreeViewNode object</returns>
		public IFactory_TreeViewNode GetTreeViewNodeFactory()
		{
			return new ClFactory_TreeViewNode();
		}

		/// <summary>
		/// Creates a IControlItem factory object
		/// </summary>
		/// <returns>IFactory_ControlItem object</returns>
		public IFactory_ControlItem GetControlItemFactory()
		{
			return new ClFactory_ControlItem();
		}
	}
}
