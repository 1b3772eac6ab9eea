using System;
using System.Collections.Generic;

namespace GUIEngine.WorkBench.ControlContainer
{ 
    /// <summary>
    /// Interface to manage the main view docking system in desktop front end
    /// </summary>
    public interface IControlContainer
    {
        event EventControlVisibleChangedDelegate ControlVisibleChanged;
        event EventControlDisposed ControlDisposed ;
        event EventFloatingFormActivated FloatingFormActivated;
        event EventFloatingFormActivated FloatingFormActivatedMouseUp;
        event EventFloatingFormActivated FloatingFormSdockFromDragAction;
        event EventControlWindowsActivated ControlWindowsActivated;
        
     
        /// <summary>
        /// desktop control item list
        /// </summary>
        /// <returns>list</returns>
        System.Collections.Generic.List<IControlItem> Controls();
        
        
        /// <summary>
        /// contexts
        /// </summary>
        /// <returns>contexts</returns>
        System.Collections.Generic.List<string> Contexts();


        /// <summary>
        /// Gets the count of controls.
        /// </summary>
        /// <value>The count.</value>
        int Count
        {
            get;
        }

        void Focus();

        /// <summary>
        /// Search for a control, by name, into all the defined contexts
        /// </summary>
        /// <param name="Name">Name of the control</param>
        /// <returns>IControlItem</returns>
        IControlItem Search(String Name);

        /// <summary>
        /// sets the custom layout file to be used for the exposed controls
        /// </summary>
        /// <param name="Context">context</param>
        /// <param name="Pathname">pathname</param>
        void SetCustomLayoutFile(string Context, string Pathname); 
        
        /// <summary>
        /// shows a context
        /// </summary>
        /// <param name="Context">context</param>
        /// <param name="Refresh">refresh controls</param>
        void Show(string Context, bool Refresh);

        /// <summary>
        /// hides a context
        /// </summary>
        /// <param name="Context">context</param>
        /// <param name="Refresh">refresh controls</param>
        void Hide(string Context, bool Refresh);

        /// <summary>
        /// shows the specified control
        /// </summary>
        /// <param name="Name">of the control to be shown</param>
        /// <param name="ShowAutoHidden">shows controls that are in an autohidden state</param>
        void ShowControl(string Name, bool ShowAutoHidden);

        /// <summary>
        /// shows the specified control
        /// </summary>
        /// <param name="Name">of the control to be shown</param>
        void ShowControl(string Name);

        /// <summary>
        /// hides the specified control
        /// </summary>
        /// <param name="Name">of the control to be hidden</param>
        void HideControl(string Name);

        /// <summary>
        /// shows the specified control without refreshing the layout
        /// </summary>
        /// <param name="Name">of the control to be shown</param>
        /// <returns>true for found, false for new</returns>
        bool ShowControlWithoutRefresh(string Name);

        /// <summary>
        /// shows the specified control without refreshing the layout
        /// </summary>
        /// <param name="Name">of the control to be shown</param>
        /// <param name="ShowAutoHidden">shows controls that are in an autohidden state</param>
        /// <returns>true for found, false for new</returns>
        bool ShowControlWithoutRefresh(string Name, bool ShowAutoHidden);

        /// <summary>
        /// hides the specified control without refreshing the layout
        /// </summary>
        /// <param name="Name">of the control to be hidden</param>
        /// <returns>true for found, false for new</returns>
        bool HideControlWithoutRefresh(string Name);

        /// <summary>
        /// duplicates the specified control to the specified context
        /// </summary>
        /// <param name="Name">of the control to be duplicated</param>
        /// <param name="Context">of the context specified</param>
        /// <returns>true for found, false for new</returns>
        bool ShowControlCopy(String Name, String Context);

        /// <summary>
        /// Serializes the specified control context.
        /// </summary>
        /// <param name="Context">The context.</param>
        void Serialize(String Context);

        /// <summary>
        /// adds a new display element
        /// </summary>
        /// <param name="Name">name</param>
        /// <param name="Context">context</param>
        /// <param name="Type">type</param>
        /// <param name="item">element to be added</param>
        /// <returns>index</returns>
        int Add(string Name, string Context, short Type, object item);

        /// <summary>
        /// adds a new display element
        /// </summary>
        /// <param name="Name">name</param>
        /// <param name="Context">context</param>
        /// <param name="Type">type</param>
        /// <param name="item">element to be added</param>
        /// <returns>index</returns>
        int Add(string Name, string Context, short Type, IControlItem item);

        /// <summary>
        /// adds a new display element
        /// </summary>
        /// <param name="Name">name</param>
        /// <param name="Context">context</param>
        /// <param name="Type">type</param>
        /// <param name="itemControl">element to be added</param>
        /// <param name="dockImage">dock image</param>
        /// <returns>index</returns>
        int Add(string Name, string Context, short Type, IControlItem itemControl, IImage dockImage);

        /// <summary>
        /// adds a new display element
        /// </summary>
        /// <param name="Name">name</param>
        /// <param name="Context">context</param>
        /// <param name="Type">type</param>
        /// <param name="itemControl">element to be added</param>
        /// <param name="IsVariableView">optional: indicates if is  a variable window in designer</param>
        /// <returns>index</returns>
        int Add(string Name, string Context, short Type, IControlItem itemControl, Boolean IsVariableView);

        /// <summary>
        /// adds a new display element
        /// </summary>
        /// <param name="Name">name</param>
        /// <param name="Text">label</param>
        /// <param name="Context">context</param>
        /// <param name="Type">type</param>
        /// <returns>index</returns>
        int Add(string Name, string Text, string Context, short Type);

        /// <summary>
        /// adds a new display element
        /// </summary>
        /// <param name="Name">name</param>
        /// <param name="Text">label</param>
        /// <param name="Context">context</param>
        /// <param name="Type">type</param>
        /// <param name="dockImage">dock image</param>
        /// <returns>index</returns>
        int Add(string Name, string Text, string Context, short Type, IImage dockImage);

        /// <summary>
        /// initializes the docking management
        /// </summary>
        /// <param name="mdiContainer">the form serving as an mdi container</param>
        /// <param name="innerControl">the control specifying the inner mdi docking area</param>
        /// <param name="visualStyle">visual style of the docking windows</param>
        void InitializeDockingManagement(object mdiContainer, object innerControl, int visualStyle);

        object DockingManagerOuterControl
        {
            get;
            set;
        }

        object DockingManagerInnerControl
        {
            get;
            set;
        }

        /// <summary>
        /// refreshes the ide
        /// </summary>
        void RefreshIDE();

        /// <summary>
        /// lock from update
        /// </summary>
        void LockFromUpdate();
        Boolean Updating { get; }
        /// <summary>
        /// unlock from update
        /// </summary>
        void UnLockFromUpdate();

        /// <summary>
        ///Loads the layout.
        /// </summary>
        void LoadLayout();

        /// <summary>
        /// Save the layout
        /// </summary>
        void SaveLayout();

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        void Dispose();

        
        /// <summary>
        /// How to use  itemKey:
        /// <code>
        /// IControlItem item = this["keyName"];
        /// </code>
        /// </summary>
        IControlItem this[string itemKey]
        {
            get;
        }

        /// <summary>
        /// controls a item by item to link docking item<see cref="ControlItem"/> and controle item <see cref="Control"/> with a event
        /// </summary>
        /// <param name="item">item of the control</param>
        void ControlItemDockingLink(IControlItem item);

        /// <summary>
        /// Controls the docking title label
        /// </summary>
        /// <param name="itemControl">The item control.</param>
        void ControlDockingTitleUpdate(IControlItem itemControl);

        /// <summary>
        /// Controls the item docking association update.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="control">The control.</param>
        void ControlItemDockingAssociationUpdate(IControlItem item, object control);

        IFactory_ControlItem GetControlItemFactory();
        IFactory_ListViewItem GetListViewItemFactory();
        IFactory_TreeViewNode GetTreeViewNodeFactory();

        IControlItem_Generic CreateGenericItem();
        object DockingManagerControl{get;}
        /// <summary>
        /// Removes the control.<br/>
        /// the name of the control must exit. Otherwise it is controlled.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="name">The name.</param>
        void RemoveControl(string context, string name);
    }
}
