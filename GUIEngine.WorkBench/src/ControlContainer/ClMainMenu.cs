/*
 * Wraps a Windows Forms MainMenu behind the IMainMenu interface and forwards each property and
 * method to the native menu held in internalObject. Results that are native menus, items or forms
 * come back as new wrapper objects on every call, so two reads give different wrappers around the
 * same native object. Both constructors call InitEvents, which passes the native Collapse and
 * Disposed events on through this wrapper's own events with the original sender.
 */
using System;
using System.ComponentModel;
using GUIEngine.WorkbenchIterfaces;
using GUIEngine.WorkbenchIterfaces.ControlContainer;
using IDocument = GUIEngine.WorkbenchIterfaces.IDocument;
namespace GUIEngine.WorkBench.ControlContainer
{
	internal class ClMainMenu : IMainMenu
	{
		/// <summary>
		/// The native menu behind this wrapper. A constructor sets it once, and every member reads
		/// or writes it.
		/// </summary>
		private System.Windows.Forms.MainMenu internalObject;

		internal System.Windows.Forms.MainMenu NativeObject{ get{ return internalObject; } }
		public ClMainMenu()
		{
			internalObject = new System.Windows.Forms.MainMenu();
			InitEvents();
		}

		/// <summary>
		/// Wraps an existing native menu instead of creating one. CloneMenu and GetMainMenu use
		/// this to wrap their results.
		/// </summary>
		public ClMainMenu(System.Windows.Forms.MainMenu obj)
		{
			internalObject = obj;
			InitEvents();
		}

		public RightToLeft RightToLeft
		{
			get{ return EnumRightToLeft.I2W_RightToLeft(internalObject.RightToLeft);}
			set{ internalObject.RightToLeft = EnumRightToLeft.W2I_RightToLeft(value); }
		}

		public IntPtr Handle{ get{ return internalObject.Handle;} }
		public bool IsParent{ get{ return internalObject.IsParent;} }
		public IMenuItem MdiListItem{ get{ return new ClMenuItem(internalObject.MdiListItem);} }
		public string Name
		{
			get { return internalObject.Name; }
			set { internalObject.Name = value; }
		}

		public IMenuItem[] MenuItems
		{
			get 
			{
				// Builds a new array on each read, with one new wrapper per native item in the
				// same order. An empty collection gives an empty array.
				System.Windows.Forms.Menu.MenuItemCollection c = internalObject.MenuItems;
				ClMenuItem[] r = new ClMenuItem[c.Count];
				for(int i = 0;i < c.Count;i++)
				{
					r[i] = new ClMenuItem(c[i]);
				}
				return r;
			}
		}

		public object Tag
		{
			get { return internalObject.Tag; }
			set { internalObject.Tag = value; }
		}

		public ISite Site
		{
			get { return internalObject.Site; }
			set { internalObject.Site = value; }
		}
		public IContainer Container{ get{ return internalObject.Container;} }
		public IMainMenu CloneMenu()
		{
			return new ClMainMenu(internalObject.CloneMenu());
		}

		public IDocument GetForm()
		{
			return new WorkBench.Document(internalObject.GetForm());
		}

		public string ToString()
		{
			return internalObject.ToString();
		}

		public IMenuItem FindMenuItem(int type, IntPtr value)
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
			// menuSrc must be a ClMenu so that its native menu can be handed to the native merge.
			ClMenu menuSrc_lcl = menuSrc as ClMenu;
			internalObject.MergeMenu(menuSrc_lcl.NativeObject);
		}

		public void Dispose()
		{
			internalObject.Dispose();
		}


		public event EventCollapse Collapse;

		private void WE_Collapse(System.Object sender, System.EventArgs e)
		{
			// The null check skips raising the event when nobody has subscribed.
			if (Collapse != null)
				Collapse(sender, e);
		}


		public event EventDisposed Disposed;

		private void WE_Disposed(System.Object sender, System.EventArgs e)
		{
			if (Disposed != null)
				Disposed(sender, e);
		}

		/// <summary>
		/// Each wrapper attaches its own handlers, so a second wrapper around the same native menu
		/// also gets these events.
		/// </summary>
		private void InitEvents()
		{
			internalObject.Collapse		+= new System.EventHandler(WE_Collapse); 
			internalObject.Disposed		+= new System.EventHandler(WE_Disposed); 
		}

	}
}
