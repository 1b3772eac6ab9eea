/*
 * Declares a main menu: its items as an IMenuItem array, plus handle, name, tag, and component
 * Site and Container. It also provides cloning, merging another IMenu into it, item lookup by an
 * int type and an IntPtr value, access to an IDocument through GetForm, disposal, and Collapse and
 * Disposed events.
 */
using System;
using System.ComponentModel;
namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IMainMenu
    {
        RightToLeft RightToLeft { get; set; }
        IntPtr Handle { get; }
        bool IsParent { get; }
        IMenuItem MdiListItem { get; }
        string Name { get; set; }
        IMenuItem[] MenuItems { get; }
        Object Tag { get; set; }
        ISite Site { get; set; }
        IContainer Container { get; }
        IMainMenu CloneMenu();
        IDocument GetForm();
        string ToString();
        IMenuItem FindMenuItem(int type, IntPtr value);
        IContextMenu GetContextMenu();
        IMainMenu GetMainMenu();
        void MergeMenu(IMenu menuSrc);
        void Dispose();
        event EventCollapse Collapse;
        event EventDisposed Disposed;
    }
}
