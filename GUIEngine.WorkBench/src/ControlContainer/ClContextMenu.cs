/*
 * Wraps a Windows Forms ContextMenu behind the IContextMenu interface and forwards each property
 * and method to the native menu held in internalObject. Getters that return menus, items or
 * controls build fresh wrappers around the native results on every call instead of caching them.
 * Both constructors call InitEvents, which hooks private handlers to the native Popup, Collapse
 * and Disposed events. Those handlers re-raise the wrapper's own events, so subscribers hear of
 * them only when the native menu fires.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using GUIEngine.WorkBench.InterfaceContainer;

namespace GUIEngine.WorkBench.ControlContainer
{
    internal class ClContextMenu : IContextMenu
    {
        /// <summary>
        /// The wrapped native menu, either created here or supplied by the caller; every member
        /// reads or writes through it.
        /// </summary>
        private System.Windows.Forms.ContextMenu internalObject;

        internal System.Windows.Forms.ContextMenu NativeObject
        {
            get { return internalObject; }
        }

        public ClContextMenu()
        {
            internalObject = new System.Windows.Forms.ContextMenu();
            this.InitEvents();
        }

        public ClContextMenu(System.Windows.Forms.ContextMenu obj)
        {
            internalObject = obj;
            this.InitEvents();
        }

        public IControl SourceControl
        {
            // A new ClControl is built on each read, so two reads give different wrapper instances
            // even for the same native control.
            get { return new ClControl(internalObject.SourceControl); }
        }

        public RightToLeft RightToLeft
        {
            // Values cross between the native enumeration and this library's RightToLeft through
            // EnumRightToLeft in both directions.
            get { return (EnumRightToLeft.I2W_RightToLeft(internalObject.RightToLeft)); }
            set
            {
                internalObject.RightToLeft = EnumRightToLeft.W2I_RightToLeft(value);
            }
        }

        public System.IntPtr Handle
        {
            get { return internalObject.Handle; }
        }

        public bool IsParent
        {
            get { return internalObject.IsParent; }
        }

        public IMenuItem MdiListItem
        {
            get { return new ClMenuItem(internalObject.MdiListItem); }
        }

        public string Name
        {
            get { return internalObject.Name; }
            set { internalObject.Name = value; }
        }

        public IMenuItem[] MenuItems
        {
            get
            {
                // Returns a snapshot with one new ClMenuItem per native item at the time of the
                // call; three native items give a three-element array, and changing that array
                // does not change the menu.
                System.Windows.Forms.Menu.MenuItemCollection imc = internalObject.MenuItems;
                ClMenuItem[] mia = new ClMenuItem[imc.Count];
                for (int i = 0; i < imc.Count; i++)
                {
                    mia[i] = new ClMenuItem(imc[i]);
                }
                return (mia);
            }
        }

        public object Tag
        {
            get { return internalObject.Tag; }
            set { internalObject.Tag = value; }
        }

        public System.ComponentModel.ISite Site
        {
            get { return internalObject.Site; }
            set { internalObject.Site = value; }
        }

        public System.ComponentModel.IContainer Container
        {
            get { return internalObject.Container; }
        }

        /// <summary>
        /// Both arguments must be the ClControl and ClPoint implementations, because their
        /// NativeObject values are what get passed to the native Show.
        /// </summary>
        public void Show(IControl control, IPoint pos)
        {
            ClControl ctl = control as ClControl;
            ClPoint pt = pos as ClPoint;
            internalObject.Show(ctl.NativeObject, pt.NativeObject);
        }

        public IMenuItem FindMenuItem(int type, System.IntPtr value)
        {
            return new ClMenuItem(internalObject.FindMenuItem(type, value));
        }

        public IContextMenu GetContextMenu()
        {
            return new ClContextMenu(internalObject.GetContextMenu());
        }

        public IMainMenu GetMainMenu()
        {
            return new ClMainMenu(internalObject.GetMainMenu());
        }

        public void MergeMenu(IMenu menuSrc)
        {
            // menuSrc must be a ClMenu so that its native menu can be handed to the native
            // MergeMenu.
            ClMenu mnu = menuSrc as ClMenu;
            internalObject.MergeMenu(mnu.NativeObject);
        }

        public void Dispose()
        {
            // Disposing the native menu raises its Disposed event, which reaches this wrapper's
            // Disposed subscribers through WE_Disposed.
            internalObject.Dispose();
        }

        private EventPopup _evt_Popup;
        public event EventPopup Popup
        {
            // Synchronized accessors lock the instance while combining or removing delegates, so
            // concurrent subscriptions do not lose each other's handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _evt_Popup = ((EventPopup)System.Delegate.Combine(_evt_Popup, value)); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _evt_Popup = ((EventPopup)System.Delegate.Remove(_evt_Popup, value)); }
        }

        private void WE_Popup(object sender, System.EventArgs e)
        {
            // The sender passed on is the one the native menu supplied, not this wrapper.
            if (_evt_Popup != null)
                _evt_Popup(sender, e);
        }

        private EventCollapse _evt_Collapse;
        public event EventCollapse Collapse
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _evt_Collapse = ((EventCollapse)System.Delegate.Combine(_evt_Collapse, value)); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _evt_Collapse = ((EventCollapse)System.Delegate.Remove(_evt_Collapse, value)); }
        }

        private void WE_Collapse(object sender, System.EventArgs e)
        {
            if (_evt_Collapse != null)
                _evt_Collapse(sender, e);
        }

        private EventDisposed _evt_Disposed;
        public event EventDisposed Disposed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _evt_Disposed = ((EventDisposed)System.Delegate.Combine(_evt_Disposed, value)); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _evt_Disposed = ((EventDisposed)System.Delegate.Remove(_evt_Disposed, value)); }
        }

        private void WE_Disposed(object sender, System.EventArgs e)
        {
            if (_evt_Disposed != null)
                _evt_Disposed(sender, e);
        }

        /// <summary>
        /// Must run once per constructor; running it again would attach the handlers twice and
        /// forward each event twice.
        /// </summary>
        private void InitEvents()
        {
            internalObject.Popup += new System.EventHandler(WE_Popup);
            internalObject.Collapse += new System.EventHandler(WE_Collapse);
			internalObject.Disposed += new System.EventHandler(WE_Disposed);
        }
    }
}
