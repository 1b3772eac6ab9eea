/*
 * Describes a menu as a tree of entries: children come back through MenuItems as IMenuItem,
 * FindMenuItem searches by a type code and a handle, and GetContextMenu and GetMainMenu lead to
 * the owning menu.
 */
using System;
using System.ComponentModel;

namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IMenu
    {
        IntPtr Handle { get; }

        object Tag { get; set; }
        
        ISite Site { get; set; }
        
        // container
        IContainer Container { get;}

        
        IMenuItem FindMenuItem(int type, IntPtr value);

        IContextMenu GetContextMenu();

        IMainMenu GetMainMenu();

        void MergeMenu(IMenu menuSrc);
        
        string ToString();

        event EventDisposed Disposed; 

        // IsParent
        bool IsParent { get;}
        
        //MdiListItem
        IMenuItem MdiListItem { get; }
        
        // Name
        String Name { get; set; }

        //items
        IMenuItem[] MenuItems { get;}

    }
}
