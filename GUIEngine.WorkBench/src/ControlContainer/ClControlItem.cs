/*
 * Abstract base for workbench items that keeps an item's name, text, context, ID, visibility and
 * image in fields. Once a WinForms control or docking Content is attached, it mirrors some of
 * these values onto it. The Name and Text setters push to the control only when one is present,
 * and assigning Control copies the stored name across. CloseOnHide is pushed to the Content in the
 * same way. Size and Location live only on the control, so they read as null until a control is
 * attached.
 */
using System;


namespace GUIEngine.WorkBench.ControlContainer {
    public  abstract class ClControlItem : IControlItem {
        private bool visible;
        private short identifier;
        private String name;
        private String text;
        private String context;
        protected System.Windows.Forms.Control control;
        protected bool needsDocking;
        protected System.Drawing.Image image;
        protected bool closeOnHide;
        protected Crownwood.DotNetMagic.Docking.Content content;
        
        #region IControlItem Members

        public abstract void InitForPopulation(IPoint location, ISize size);

        public String Name {
            get { return name; }
            set {
                name = value;
                if(control != null) {
                    control.Name = name;
                }
            }
        }

        public String Text {
            get { return text; }
            set {
                text = value;
                if(control != null) {
                    control.Text = value;
                }
            }
        }

        public string Context {
            get { return context; }
            set { context = value; }
        }

        public short ID {
            get {
                return identifier;
            }
            set {
                identifier = value;
            }
        }

        /// <summary>
        /// The value is only stored; setting it does not change the attached control's Visible.
        /// </summary>
        public bool Visible {
            get {
                return visible;
            }
            set {
                visible = value;
            }
        }

        public ISize Size {
            get { 
                if(control == null) {
                    return null;
                }
                return new ClSize( control.Size ); 
            }
            set {
                // With a control attached, the value must be a ClSize, since any other ISize makes
                // the cast yield null; with no control, the value is dropped. The Location setter
                // follows the same rule with ClPoint.
                ClSize size = value as ClSize;
                if(control != null) {
                    control.Size = size.NativeObject;
                }
            }
        }

        public IPoint Location {
            get { 
                if(control == null) {
                    return null;
                }
                return new ClPoint( control.Location ); 
            }
            set {
                ClPoint pt = value as ClPoint;
                if(control != null) {
                    control.Location = pt.NativeObject;
                }
            }
        }

        public IImage Image {
            get {
                if(image != null) {
                    return new ClImage( image );
                }
                return null;
            }
            set {
                ClImage img = value as ClImage;
                // A null value, or any IImage that is not a ClImage, clears the stored image.
                image = img != null ? img.InternalObject as System.Drawing.Image : null;
            }
        }

       
        public System.Windows.Forms.Control Control {
            set {
                control = value;
                // Only the name is copied on attach, not Text. A name that was never assigned is
                // null, which differs from String.Empty, so it is still written to the control.
                if(control != null && name != String.Empty) {
                    control.Name = name;
                }
            }
            get {
                return control;
            }
        }

        internal Crownwood.DotNetMagic.Docking.Content Content {
            get { return content; }
            set { content = value; }
        }

        internal bool NeedsDocking {
            get { return needsDocking; }
        }

        public void Focus() {
            control.Focus();
        }

        public bool CloseOnHide {
            get { return closeOnHide; }
            // The Content setter does not copy this flag, so a value set before Content is
            // attached stays only in the field.
            set {
                closeOnHide = value;
                if(content != null) {
                    content.CloseOnHide = value;
                }
            }
        }

        public bool IsAutoHidden {
            get {
                if(content == null) {
                    return false;
                }
                return content.IsAutoHidden;
            }
        }

        public CloseRequestHandler CloseRequest {
            get { return closeRequest; }
            set { closeRequest = value; }
        }

        private CloseRequestHandler closeRequest;

        #endregion
    }
}
