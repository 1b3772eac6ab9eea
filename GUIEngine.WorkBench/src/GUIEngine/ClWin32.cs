/*
 * Wrapper classes adapt a System.Drawing.Imaging.Metafile and WinForms Menu and MenuItem objects
 * to the program's interface types. Each wrapper holds one native object, and its members forward
 * to that object. Enum values are translated with the Enum helper pairs: W2I_ converts a wrapper
 * value before a native call, and I2W_ converts a native result back. Parameters typed as
 * interfaces are cast to the matching Cl wrapper to reach its NativeObject. Native results are
 * wrapped in a new wrapper on every call. The menu wrappers subscribe to the native events in
 * InitEvents and raise their own events from those handlers.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

#region Wrapper Classes
namespace GUIEngine
{
    /*********************************************************
    ClMetafile Class
    **********************************************************/
    class ClMetafile : IMetafile
    {
        #region field

        /// <summary>
        /// The wrapped metafile; it stays null when the parameterless constructor is used.
        /// </summary>
        System.Drawing.Imaging.Metafile internalObject;
        #endregion
        internal System.Drawing.Imaging.Metafile NativeObject
        {
            get { return internalObject; }
        }

        #region Constructor
        /// <summary>
        /// Leaves internalObject null, and every member dereferences it, so this instance is usable
        /// only through code that never touches those members.
        /// </summary>
        public ClMetafile()
        {
        }

        public ClMetafile(System.Drawing.Imaging.Metafile obj)
        {
            internalObject = obj;
        }
        #endregion

        public object Tag
        {
            get
            {
                return internalObject.Tag;
            }
            set
            {
                internalObject.Tag = value;
            }
        }

        /// <summary>
        /// Each read builds a new ClSizeF around the native value, so two reads return distinct
        /// wrapper objects.
        /// </summary>
        public ISizeF PhysicalDimension
        {
            get { return new ClSizeF(internalObject.PhysicalDimension); }
        }

        public ISize Size
        {
            get { return new ClSize(internalObject.Size); }
        }

        public int Width
        {
            get { return internalObject.Width; }
        }

        public int Height
        {
            get { return internalObject.Height; }
        }

        public float HorizontalResolution
        {
            get { return internalObject.HorizontalResolution; }
        }

        public float VerticalResolution
        {
            get { return internalObject.VerticalResolution; }
        }

        public int Flags
        {
            get { return internalObject.Flags; }
        }

        public IImageFormat RawFormat
        {
            get { return new ClImageFormat(internalObject.RawFormat); }
        }

        public PixelFormat PixelFormat
        {
            // The native pixel format is converted to the wrapper enum by I2W_PixelFormat.
            get { return EnumPixelFormat.I2W_PixelFormat(internalObject.PixelFormat); }
        }

        public IColorPalette Palette
        {
            get { return new ClColorPalette(internalObject.Palette); }
            set
            {
                // The value must be a ClColorPalette; any other IColorPalette yields null from as,
                // and the following dereference throws NullReferenceException.
                ClColorPalette x = value as ClColorPalette;
                internalObject.Palette = x.NativeObject;
            }
        }

        public Guid[] FrameDimensionsList
        {
            get { return internalObject.FrameDimensionsList; }
        }

        public int[] PropertyIdList
        {
            get { return internalObject.PropertyIdList; }
        }

        public IPropertyItem[] PropertyItems
        {
            get
            {
                // The native array is read once, and each entry is wrapped in order into an array
                // of the same length, so a metafile with no property items gives an empty array.
                System.Drawing.Imaging.PropertyItem[] items = internalObject.PropertyItems;
                ClPropertyItem[] x = new ClPropertyItem[items.Length];
                for (int n = 0; n < items.Length; n++)
                {
                    x[n] = new ClPropertyItem(items[n]);
                }

                return x;
            }
        }


        /// <summary>
        /// This and the next three overloads call the static Metafile.GetMetafileHeader and ignore
        /// this instance's metafile; only the parameterless overload reads internalObject.
        /// </summary>
        public IMetafileHeader GetMetafileHeader(IntPtr hmetafile, IWmfPlaceableFileHeader wmfHeader)
        {
            ClWmfPlaceableFileHeader x = wmfHeader as ClWmfPlaceableFileHeader;
            return new ClMetafileHeader(Metafile.GetMetafileHeader(hmetafile, x.NativeObject));
        }


        public IMetafileHeader GetMetafileHeader(IntPtr henhmetafile)
        {
            return new ClMetafileHeader(Metafile.GetMetafileHeader(henhmetafile));
        }


        public IMetafileHeader GetMetafileHeader(string fileName)
        {
            return new ClMetafileHeader(Metafile.GetMetafileHeader(fileName));
        }


        public IMetafileHeader GetMetafileHeader(Stream stream)
        {
            return new ClMetafileHeader(Metafile.GetMetafileHeader(stream));
        }


        /// <summary>
        /// Reads the header of the wrapped metafile itself.
        /// </summary>
        public IMetafileHeader GetMetafileHeader()
        {
            return new ClMetafileHeader(internalObject.GetMetafileHeader());
        }


        public IntPtr GetHenhmetafile()
        {
            return internalObject.GetHenhmetafile();
        }


        public void PlayRecord(EmfPlusRecordType recordType, int flags, int dataSize, byte[] data)
        {
            // The record type is converted to the native enum before playing, and the data array
            // is passed through unchanged.
            internalObject.PlayRecord(EnumEmfPlusRecordType.W2I_EmfPlusRecordType(recordType), flags, dataSize, data);
        }


        /// <summary>
        /// The native metafile is cloned and the copy gets its own wrapper, so disposing one
        /// wrapper leaves the other's metafile intact.
        /// </summary>
        public object Clone()
        {
            return new ClMetafile((System.Drawing.Imaging.Metafile)internalObject.Clone());
        }

        /// <summary>
        /// Disposes the native metafile this wrapper holds.
        /// </summary>
        public void Dispose()
        {
            internalObject.Dispose();
        }



        public IEncoderParameters GetEncoderParameterList(Guid encoder)
        {
            return new ClEncoderParameters(internalObject.GetEncoderParameterList(encoder));
        }

        public void Save(string filename)
        {
            internalObject.Save(filename);
        }

        public void Save(string filename, IImageFormat format)
        {
            // As with every Save overload, the interface arguments must be the Cl wrapper types
            // for the as casts to produce usable objects.
            ClImageFormat x = format as ClImageFormat;
            internalObject.Save(filename, x.NativeObject);
        }

        public void Save(string filename, IImageCodecInfo encoder, IEncoderParameters encoderParams )
        {
            ClImageCodecInfo x = encoder as ClImageCodecInfo;
            ClEncoderParameters y = encoderParams as ClEncoderParameters;

            internalObject.Save(filename, x.NativeObject, y.NativeObject );
        }

        public void Save(Stream stream, IImageFormat format)
        {
            ClImageFormat x = format as ClImageFormat;
            internalObject.Save(stream, x.NativeObject);
        }

        public void Save(Stream stream, IImageCodecInfo encoder, IEncoderParameters encoderParams)
        {
            ClImageCodecInfo x = encoder as ClImageCodecInfo;
            ClEncoderParameters y = encoderParams as ClEncoderParameters;

            internalObject.Save(stream, x.NativeObject, y.NativeObject);
        }


        public void SaveAdd(IEncoderParameters encoderParams)
        {
            ClEncoderParameters x = encoderParams as ClEncoderParameters;
            internalObject.SaveAdd(x.NativeObject );
        }


        /// <summary>
        /// The native SaveAdd takes the image first and the encoder parameters second, so the casts
        /// are reordered to match.
        /// </summary>
        public void SaveAdd(IImage image, IEncoderParameters encoderParams)
        {
            ClEncoderParameters x = encoderParams as ClEncoderParameters;
            ClImage y = image as ClImage;
            internalObject.SaveAdd(y.NativeObject,  x.NativeObject);
        }


        /// <summary>
        /// The unit is converted to the native enum, the native call may overwrite it through ref,
        /// and the result is converted back into pageUnit. For example, a caller's unit is passed
        /// in, and whatever unit the native bounds are expressed in comes back out.
        /// </summary>
        public IRectangleF GetBounds(ref GraphicsUnit pageUnit)
        {
            System.Drawing.GraphicsUnit x = EnumGraphicsUnit.W2I_GraphicsUnit(pageUnit);

            IRectangleF bounds = new ClRectangleF(internalObject.GetBounds(ref x));
            pageUnit = EnumGraphicsUnit.I2W_GraphicsUnit(x);
            return bounds;
        }


        /// <summary>
        /// The dimension must be a ClFrameDimension so its native FrameDimension can be passed on.
        /// </summary>
        public int GetFrameCount(IFrameDimension dimension)
        {
            ClFrameDimension x = dimension as ClFrameDimension;
            return internalObject.GetFrameCount(x.NativeObject);
        }

        /// <summary>
        /// Returns the native call's integer result unchanged.
        /// </summary>
        public int SelectActiveFrame(IFrameDimension dimension, int frameIndex)
        {
            ClFrameDimension x = dimension as ClFrameDimension;
            return internalObject.SelectActiveFrame(x.NativeObject, frameIndex );
        }

        public void RotateFlip(RotateFlipType rotateFlipType)
        {
            // The wrapper's rotate/flip value is converted to the native enum before the call.
            internalObject.RotateFlip(EnumRotateFlipType.W2I_RotateFlipType(rotateFlipType));
        }



        public IPropertyItem GetPropertyItem(int propid)
        {
            return new ClPropertyItem(internalObject.GetPropertyItem(propid));
        }

        public void RemovePropertyItem(int propid)
        {
            internalObject.RemovePropertyItem(propid);
        }

        public void SetPropertyItem(IPropertyItem propitem)
        {
            ClPropertyItem x = propitem as ClPropertyItem;
            internalObject.SetPropertyItem( x.NativeObject );
        }


        /// <summary>
        /// A ClMetafile argument is unwrapped, so two wrappers around the same native metafile
        /// compare equal; any other object is compared with the native metafile as given.
        /// </summary>
        public bool Equals(object obj)
        {
            ClMetafile other = obj as ClMetafile;
            return internalObject.Equals(other != null ? other.NativeObject : obj);
        }
    }

}
#endregion

#region Wrapper Classes
namespace GUIEngine
{
    /*********************************************************
    ClMenuItem Class
    **********************************************************/
    class ClMenuItem : IMenuItem
    {
        /// <summary>
        /// The wrapped WinForms menu item; it is internal so other wrappers in the assembly can
        /// reach it directly as well as through NativeObject.
        /// </summary>
        internal System.Windows.Forms.MenuItem internalObject;

        #region NativeObect
        internal System.Windows.Forms.MenuItem NativeObject
        {
            get { return internalObject; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Creates a new native item with the given text and subscribes this wrapper to its events.
        /// </summary>
        public ClMenuItem(string menuItemText)
        {
            internalObject = new System.Windows.Forms.MenuItem(menuItemText);
            InitEvents();
        }

        /// <summary>
        /// Every wrapper built around an existing item subscribes its own handlers, so when several
        /// wrappers are created for one native item, each of them raises Click, Popup, Select and
        /// Disposed.
        /// </summary>
        public ClMenuItem(System.Windows.Forms.MenuItem obj)
        {

            internalObject = obj;
            InitEvents();
        }

        #endregion

        #region Property
        public bool BarBreak
        {
            get
            {
                return internalObject.BarBreak;
            }
            set
            {
                internalObject.BarBreak = value;
            }
        }
        public bool Break
        {
            get
            {
                return internalObject.Break;
            }
            set
            {
                internalObject.Break = value;
            }
        }
        public bool Checked
        {
            get
            {
                return internalObject.Checked;
            }
            set
            {
                internalObject.Checked = value;
            }
        }
        public bool DefaultItem
        {
            get
            {
                return internalObject.DefaultItem;
            }
            set
            {
                internalObject.DefaultItem = value;
            }
        }
        public bool OwnerDraw
        {
            get
            {
                return internalObject.OwnerDraw;
            }
            set
            {
                internalObject.OwnerDraw = value;
            }
        }
        public bool Enabled
        {
            get
            {
                return internalObject.Enabled;
            }
            set
            {
                internalObject.Enabled = value;
            }
        }

        public int Index
        {
            get
            {
                return internalObject.Index;
            }
            set
            {
                internalObject.Index = value;
            }
        }
        public bool IsParent
        {
            get
            {
                return internalObject.IsParent;
            }
        }
        public bool MdiList
        {
            get
            {
                return internalObject.MdiList;
            }
            set
            {
                internalObject.MdiList = value;
            }
        }
        public MenuMerge MergeType
        {
            get
            {
                // The getter converts the native merge value with I2W_MenuMerge, and the setter
                // converts back with W2I_MenuMerge.
                return EnumMenuMerge.I2W_MenuMerge(internalObject.MergeType);
            }
            set
            {
                internalObject.MergeType = EnumMenuMerge.W2I_MenuMerge(value);
            }
        }
        public int MergeOrder
        {
            get
            {
                return internalObject.MergeOrder;
            }
            set
            {
                internalObject.MergeOrder = value;
            }
        }
        public char Mnemonic
        {
            get
            {
                return internalObject.Mnemonic;
            }
        }
        public IMenu Parent
        {
            get
            {
                // A top-level item has no parent, and null is returned instead of wrapping it;
                // otherwise a new ClMenu is made on each read.
                System.Windows.Forms.Menu parent = internalObject.Parent;
                return parent == null ? null : new ClMenu(parent);
            }
        }
        public bool RadioCheck
        {
            get
            {
                return internalObject.RadioCheck;
            }
            set
            {
                internalObject.RadioCheck = value;
            }
        }
        public string Text
        {
            get
            {
                return internalObject.Text;
            }
            set
            {
                internalObject.Text = value;
            }
        }
        public Shortcut Shortcut
        {
            get
            {
                // Shortcut values pass through the same pair of conversions as MergeType.
                return EnumShortcut.I2W_Shortcut(internalObject.Shortcut);
            }
            set
            {
                internalObject.Shortcut = EnumShortcut.W2I_Shortcut(value);
            }
        }

        public bool ShowShortcut
        {
            get
            {
                return internalObject.ShowShortcut;
            }
            set
            {
                internalObject.ShowShortcut = value;
            }
        }

        public bool Visible
        {
            get
            {
                return internalObject.Visible;
            }
            set
            {
                internalObject.Visible = value;
            }
        }
        #endregion

        #region ImlementsIMenu
        public IntPtr Handle
        {
            get { return internalObject.Handle; }
        }
        public IMenuItem MdiListItem
        {
            // Returns null when there is no MDI list item; otherwise a fresh ClMenuItem wraps it
            // and subscribes to its events.
            get { return internalObject.MdiListItem == null ? null : new ClMenuItem(internalObject.MdiListItem); }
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
                // Each read wraps every child into a new ClMenuItem, and each of those subscribes
                // to its native item's events, so reading this property repeatedly adds handlers
                // to the same native children.
                System.Windows.Forms.Menu.MenuItemCollection x = internalObject.MenuItems;
                ClMenuItem[] i = new ClMenuItem[x.Count];
                for (int n = 0; n < x.Count; n++)
                {
                    i[n] = new ClMenuItem(x[n]);
                }
                return i;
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
        public IMenuItem CloneMenu()
        {
            // The native clone gets its own wrapper and event subscriptions.
            return new ClMenuItem(internalObject.CloneMenu());
        }
        public IMenuItem MergeMenu()
        {
            return new ClMenuItem(internalObject.MergeMenu());
        }
        public void MergeMenu(IMenuItem itemSrc)
        {
            // The source must be a ClMenuItem; the overload taking IMenu below expects a ClMenu
            // instead.
            ClMenuItem x = itemSrc as ClMenuItem;
            internalObject.MergeMenu(x.NativeObject);
        }
        public void PerformClick()
        {
            internalObject.PerformClick();
        }
        public void PerformSelect()
        {
            internalObject.PerformSelect();
        }
        public string ToString()
        {
            return internalObject.ToString();
        }
        public IMenuItem FindMenuItem(int type, IntPtr value)
        {
            System.Windows.Forms.MenuItem item = internalObject.FindMenuItem(type, value);
            // A lookup with no match returns null rather than an empty wrapper.
            return item == null ? null : new ClMenuItem(item);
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
            ClMenu x = menuSrc as ClMenu;
            internalObject.MergeMenu(x.NativeObject);
        }
        #endregion

        #region Events

        /// <summary>
        /// The sender passed to subscribers is the native MenuItem that raised the event, not this
        /// wrapper.
        /// </summary>
        public event EventClick Click;
        private void WE_Click(object sender, EventArgs e)
        {
            // Raises Click only when something has subscribed, so an item with no listeners does
            // nothing here.
            if (Click != null)
                Click(sender, e);
        }

        public event EventPopup Popup;
        private void WE_Popup(object sender, EventArgs e)
        {
            if (Popup != null)
                Popup(sender, e);
        }

        public event EventSelect Select;
        private void WE_Select(object sender, EventArgs e)
        {
            if (Select != null)
                Select(sender, e);
        }
 
        public event EventDisposed Disposed;
        private void WE_Disposed(object sender, EventArgs e)
        {
            if (Disposed != null)
                Disposed(sender, e);
        }
        #endregion

        /// <summary>
        /// Called from both constructors after internalObject is set; the handlers link the native
        /// item's events to this wrapper's events.
        /// </summary>
        private void InitEvents()
        {
            internalObject.Click += new EventHandler(WE_Click);
            internalObject.Popup += new EventHandler(WE_Popup);
            internalObject.Select += new EventHandler(WE_Select);
            internalObject.Disposed += new EventHandler(WE_Disposed);
        }

    }
}
#endregion

#region Wrapper Classes
namespace GUIEngine
{
    /************************************************
    MENU Class
    ************************************************/
    class ClMenu : IMenu
    {
        /// <summary>
        /// The wrapped WinForms menu; it stays null when the parameterless constructor is used.
        /// </summary>
        private System.Windows.Forms.Menu internalObject;


        #region NativeObect
        internal System.Windows.Forms.Menu NativeObject
        {
            get { return internalObject; }
        }

        #endregion



        #region Constructor
        /// <summary>
        /// No native menu exists yet, so InitEvents finds internalObject null and subscribes
        /// nothing.
        /// </summary>
        public ClMenu()
        {
            InitEvents();
        }

        /// <summary>
        /// Wraps an existing menu and subscribes to its Disposed event.
        /// </summary>
        public ClMenu(System.Windows.Forms.Menu obj)
        {
            internalObject = obj;
            InitEvents();
        }

        #endregion

        #region ImlementsIMenu
        public IntPtr Handle
        {
            get { return internalObject.Handle; }
        }
        public bool IsParent
        {
            get { return internalObject.IsParent; }
        }
        public IMenuItem MdiListItem
        {
            // Same null check and wrapping as in ClMenuItem.MdiListItem.
            get { return internalObject.MdiListItem == null ? null : new ClMenuItem(internalObject.MdiListItem); }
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
                System.Windows.Forms.Menu.MenuItemCollection x = internalObject.MenuItems;
                // Builds a new array of wrappers on each read, and every wrapper subscribes to its
                // native item's events.
                ClMenuItem[] i = new ClMenuItem[x.Count];
                for (int n = 0; n < x.Count; n++)
                {
                    i[n] = new ClMenuItem(x[n]);
                }
                return i;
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
        public IMenuItem FindMenuItem(int type, IntPtr value)
        {
            System.Windows.Forms.MenuItem item = internalObject.FindMenuItem(type, value);
            return item == null ? null : new ClMenuItem(item);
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
            // The source must be a ClMenu; any other IMenu makes x null and the dereference throws
            // NullReferenceException.
            ClMenu x = menuSrc as ClMenu;
            internalObject.MergeMenu(x.NativeObject);
        }

        #endregion

        /// <summary>
        /// Disposing the native menu raises its Disposed event, which WE_Disposed passes on to this
        /// wrapper's subscribers.
        /// </summary>
        public void Dispose()
        {
            internalObject.Dispose();
        }


        #region Events
        /* ImplementsEvent for Interface*/
        public event EventDisposed Disposed;
        private void WE_Disposed(object sender, EventArgs e)
        {
            // The native menu is passed on as the sender.
            if (Disposed != null)
                Disposed(sender, e);
        }
        #endregion

        private void InitEvents()
        {
            // The null check is what lets the parameterless constructor run without a native menu.
            if (internalObject != null)
                internalObject.Disposed += new EventHandler(WE_Disposed);
        }

    }
}
#endregion
