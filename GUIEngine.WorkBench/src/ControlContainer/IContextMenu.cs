using System;

using System.ComponentModel;

namespace GUIEngine.WorkBench.ControlContainer
{
    #region IContextMenu interface 
    //-------------------------------------------------------------------------------
    /// <summary>
    /// The ContextMenu interface exposes the core functionality of the ContextMenu class.
    /// The class is best characterized as ContextMenu interface that pops up a floating menu, triggered by a specific mouse click over a specific part of the form.
    /// </summary>
    public interface IContextMenu
    {
        IControl SourceControl { get; }

        RightToLeft RightToLeft { get; set; }

        IntPtr Handle { get; }

        bool IsParent { get; }

        IMenuItem MdiListItem { get; }

        string Name { get; set; }

        IMenuItem[] MenuItems { get; }

        object Tag { get; set; }

        System.ComponentModel.ISite Site { get; set; }

        System.ComponentModel.IContainer Container { get; }

        void Show(IControl control, IPoint pos);

        IMenuItem FindMenuItem(int type, IntPtr value);

        IContextMenu GetContextMenu();

        IMainMenu GetMainMenu();

        void MergeMenu(IMenu menuSrc);

        string ToString();

        void Dispose();

        event EventPopup Popup;

        event EventCollapse Collapse;

        event EventDisposed Disposed;
    }
    #endregion

}
