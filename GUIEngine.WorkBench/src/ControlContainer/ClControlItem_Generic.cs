using System;
using System.Drawing;
using System.Windows.Forms;

namespace GUIEngine.WorkBench.ControlContainer
{

    /// <summary>
    /// represents a control to add on the container
    /// </summary>
    public class ClControlItem_Generic : ClControlItem, IControlItem_Generic
    {
        #region fields
        /// <summary>
        /// the control represented by this object
        /// </summary>
        private object genericControl;
        /// <summary>
        /// is true if tis object is initialized
        /// </summary>
        private bool bInitialized;
        #endregion

        #region constructors

        /// <summary>
        /// constructor for this class
        /// </summary>
        public ClControlItem_Generic ()
        {
        }

        /// <summary>
        /// gets the control represented by this object
        /// </summary>
        public object GenericControl
        {
            get
            {
                if ( genericControl == null ) 
					return Control;
                return this.genericControl;
            }
        }

        /// <summary>
        /// gets or sets a value indicating whether the control and all its child controls are displayed
        /// </summary>
        public bool Visible
        {
			get
			{
				return Control.Visible;
			}
			set
			{
				Control.Visible = value;
			}
        }

		/// <summary>
		/// constructor for ClControlItem_Generic
		/// </summary>
		/// <param name="Name">name of the control</param>
		/// <param name="Text">text on the node of the control</param>
		/// <param name="Context">context of the control</param>
		/// <param name="Type">type of the representable control, it will be used to cast a control to another</param>
		public ClControlItem_Generic ( string Name , string Text , string Context , short Type )
		{
			this.Name = Name;
			this.Text = Text;
			this.Context = Context;
			this.ID = Type;
			needsDocking = true;
		}
        #endregion

        #region properties

        /// <summary>
        /// gets or sets a value indicating whether the control is initialized
        /// </summary>
        public bool Initialized
        {
            get
            {
                return bInitialized;
            }
            set
            {
                bInitialized = value;
            }
        }

        #endregion

        #region methods
        /// <summary>
        /// this method invokes the specified member of the control with the specified parameters
        /// </summary>
        /// <param name="methodName">name of the member</param>
        /// <param name="invokeFlag">kind of access to the member</param>
        /// <param name="methodParameters">parameters of the member</param>
        private Object invokeGenericControlMember (  string methodName , System.Reflection.BindingFlags invokeFlag , object[] methodParameters )
        {
            try
            {
                System.Type controlType = Control.GetType();
                Object resultObject = controlType.InvokeMember(methodName, System.Reflection.BindingFlags.Instance
                    | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic
                    | invokeFlag, null, Control,
                    methodParameters );
                return resultObject;
            }
            catch ( System.Exception e )
            {
                MessageBox.Show(e.ToString());
                throw;
            }
            return null;
        }

        /// <summary>
        /// this method invokes the specified method of the control
        /// </summary>
        /// <param name="methodName">name of the method</param>
        public void RunMethod ( string methodName)
        {
			invokeGenericControlMember(methodName, System.Reflection.BindingFlags.InvokeMethod, null);
        }
		
		/// <summary>
		/// this method invokes the specified method of the control with the specified parameters
		/// </summary>
		/// <param name="methodName">name of the method</param>
		/// <param name="methodParameters">parameters of the method</param>
		public void RunMethod(string methodName, object[] methodParameters)
		{
			invokeGenericControlMember(methodName, System.Reflection.BindingFlags.InvokeMethod, methodParameters );
		}

        /// <summary>
        /// this method returns the specified property of the control
        /// </summary>
        /// <param name="propertyName">name of the property</param>
        public object GetProperty(string propertyName)
        {
            return invokeGenericControlMember(propertyName, System.Reflection.BindingFlags.GetProperty, null);
        }


        /// <summary>
        /// this method sets the specified property of the control
        /// </summary>
        /// <param name="propertyName">name of the property</param>
        /// <param name="value">the new value of the property</param>
        public void SetProperty(string propertyName, object value)
        {
            invokeGenericControlMember(propertyName, System.Reflection.BindingFlags.SetProperty, new object[]{value} );
        }

        /// <summary>
        /// this method returns a representation of the control
        /// </summary>
        /// <param name="objectToWrap">object to wrap</param>
        /// <param name="Context">context of the docking</param>
        /// <returns>a ClControlItem_Generic object wrapping the specified control</returns>
        public IControlItem_Generic GenerateGeneric ( object objectToWrap , string Context )
        {
            return GenerateGeneric( objectToWrap , Context ,null );
        }

        /// <summary>
        /// this method returns a representation of the control
        /// </summary>
        /// <param name="objectToWrap">object to wrap</param>
        /// <param name="Context">context of the docking</param>
        /// <param name="Name">name to give to the representation</param>
        /// <returns>a ClControlItem_Generic object wrapping the specified control</returns>
        public IControlItem_Generic GenerateGeneric(object objectToWrap, string Context, string Name)
        {
            if (!(objectToWrap is Control) && !(objectToWrap is UserControl))
            {
                throw new ArgumentException("Not supported argument objectToWrap");
            }
			
			genericControl = objectToWrap;
			Control uCtrl = genericControl as Control;

			ID = -1;
			if ( Name != null )
				this.Name = Name;
			else 
				this.Name = uCtrl.Name;
			
			Control = uCtrl;
			if ( control.Dock == System.Windows.Forms.DockStyle.None ) control.Dock = System.Windows.Forms.DockStyle.Fill;
			
            this.Context = Context;
			this.Text = (uCtrl.Text == "" ? uCtrl.Name : uCtrl.Text );
			needsDocking = true;
            return this;
        }

        /// <summary>
        /// this method initializes this control for population
        /// </summary>
        /// <param name="location">location of the control</param>
        /// <param name="size">size of the control</param>
        public override void InitForPopulation(IPoint location, ISize size)
        {
            Location = location;
            Size = size;
        }
        #endregion
    }
}
