/*
 * Describes one entry in a menu tree. It carries display and state flags, its own child entries
 * through MenuItems, and the MergeType and MergeOrder settings used when menus are combined. It
 * repeats most of IMenu's members, such as FindMenuItem, MdiListItem, GetContextMenu and
 * GetMainMenu, so an item can act as a parent menu in its own right.
 */
using System;
using System.ComponentModel;

namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IMenuItem {
        bool BarBreak {
            get;
            set;
        }
                
        bool Break {
            get;
            set;
        }

        bool Checked {
            get;
            set;
        }

        bool DefaultItem {
            get;
            set;
        }
        
        bool OwnerDraw {
            get;
            set;
        }
        
        bool Enabled {
            get;
            set;
        }
        
        
        int Index {
            get;
            set;
        }

        bool IsParent {
            get;
        }
        
        bool MdiList {
            get;
            set;
        }

        MenuMerge MergeType {
            get;
            set;
        }

        int MergeOrder {
            get;
            set;
        }

        char Mnemonic {
            get;
        }

        /// <summary>
        /// Parent is read-only and typed as IMenu, so this interface offers no way to move an item
        /// to another menu by assignment.
        /// </summary>
        IMenu Parent {
            get;
        }

        bool RadioCheck {
            get;
            set;
        }

        String Text {
            get;
            set;
        }

        Shortcut Shortcut {
            get;
            set;
        }

        bool ShowShortcut {
            get;
            set;
        }
        
        bool Visible {
            get;
            set;
        }

        /// <summary>
        /// CloneMenu and the parameterless MergeMenu both return a new IMenuItem. The MergeMenu
        /// overloads further down take a source and return void, so they act on this item.
        /// </summary>
        IMenuItem CloneMenu();
        IMenuItem MergeMenu();

        IntPtr Handle {
            get;
        }

        IMenuItem MdiListItem {
            get;
        }

        String Name {
            get;
            set;
        }
        
        IMenuItem[] MenuItems {
            get;
        }
        
        object Tag {
            get;
            set;
        }
        
        System.ComponentModel.ISite Site {
            get;
            set;
        }
        
        IContainer Container {
            get;
        }
        
        void MergeMenu(IMenuItem itemSrc);
        
        String ToString();

        IMenuItem FindMenuItem(int type, IntPtr value);

        IContextMenu GetContextMenu();

        IMainMenu GetMainMenu();

        void MergeMenu(IMenu menuSrc);


        // event

        event EventClick Click;
        /// <summary>
        /// Click, Popup, Select and Disposed use their own delegate types, so handlers must match
        /// those signatures.
        /// </summary>
        event EventPopup Popup;
        event EventSelect Select;
        event EventDisposed Disposed;

        /// <summary>
        /// PerformClick and PerformSelect take no arguments and return nothing, so callers get no
        /// result back from them.
        /// </summary>
        void PerformClick();
        void PerformSelect();
 }
}
