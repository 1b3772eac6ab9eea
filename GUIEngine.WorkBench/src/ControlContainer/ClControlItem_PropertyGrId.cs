using System.Windows.Forms;
using GUIEngine.WorkBench.ControlEventArgs;

namespace GUIEngine.WorkBench.ControlContainer
{
    /// <summary>
    /// This is a custom item placed in the Container Collection eg. user controls where defined within GC api.
    /// This custom item for an PropertyGrid control
    /// </summary>
    public class ClControlItem_PropertyGrid : ClControlItem, IControlItem_PropertyGrid
    {
        /// <summary>
        /// The collection of all custom properties specified for the PropertyGrid
        /// </summary>
        public WorkBench.ControlContainer.CustomPropertyGrid.CustomPropertyClass CProperties;

        #region event handling

        private EventPropertyGridClickDelegate PropertyGridClick;        // When a User clicks on a label in to PropertyGrid
        private EventPropertyGridChangedDelegate PropertyGridChanged;    // When a User changes a value in the PropertyGrid


        /// <summary>
        /// When a User clicks on a label in to PropertyGrid
        /// </summary>
        public event EventPropertyGridClickDelegate PropertyGridItem_Click
        {
            add { PropertyGridClick += value; }
            remove { PropertyGridClick -= value; }
        }

        /// <summary>
        /// When a User changes a value in the PropertyGrid
        /// </summary>
        public event EventPropertyGridChangedDelegate PropertyGridItem_Changed
        {
            add { PropertyGridChanged += value; }
            remove { PropertyGridChanged -= value; }
        }

        #endregion

        #region private event calls.

        private void Property_Click(object sender, System.EventArgs e)
        {
            EventElementParams Params = new EventElementParams();

            Params.Add("ID", ID);
            Params.Add("NAME", Name);

            if (PropertyGridClick != null) PropertyGridClick(this, new ClEventArgs(e), Params);
        }

        /// <summary>
        /// Check if a custom property with the given name exists within collection
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public bool IsCustomPropertyExist(string propertyName)
        {
            return CProperties.IsExist(propertyName);
        }

        private void Property_Changed(object sender, PropertyValueChangedEventArgs e)
        {
            EventElementParams Params = new EventElementParams();

            Params.Add("ID", ID);
            Params.Add("NAME", Name);
            if (PropertyGridChanged != null) PropertyGridChanged(this, new ClPropertyValueChangedEventArgs(e), Params);
        }

        #endregion

        #region constructors

        /// <summary>
        /// Default constructor, there are no default parameters, Control grid is already be populated
        /// </summary>
        public ClControlItem_PropertyGrid()
            : this(null, null, null, -1)
        {
            return;
        }

        /// <summary>
        /// The constructor with all PropertyGrid control and custom item generic parameters.
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="Text"></param>
        /// <param name="Context"></param>
        /// <param name="Type"></param>
        public ClControlItem_PropertyGrid(string Name, string Text, string Context, short Type)
        {
            ID = Type;
            this.Text = Text;
            this.Context = Context;
            this.Visible = true;
            this.CProperties = new WorkBench.ControlContainer.CustomPropertyGrid.CustomPropertyClass();

            // PropertyGrid
            this.Control = new PropertyGrid();
            this.PropertyGrid.Click += new System.EventHandler(Property_Click);
            this.PropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.Property_Changed);
            // Basic Properties
            this.Name = Name;
            (this.Control as PropertyGrid).Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif.Name, 8f);
            // Container settings
            needsDocking = true;

            return;
        }

        /// <summary>
        /// Special Population initialization, user needs to supply location and size information ... When not available, G/C API
        /// will use initialization in atom methods!, keep in mind, all params use integer values!
        /// Use the following class to supply the parameters IPoint for location, ISize for size
        /// </summary>
        /// <param name="location"></param>
        /// <param name="size"></param>
        public override void InitForPopulation(IPoint location, ISize size)
        {
            this.Location = location;
            this.Size = size;
            return;
        }

        #endregion

        internal PropertyGrid PropertyGrid { get { return Control as PropertyGrid; } set { this.Control = value; } }


        /// <summary>
        /// Sets the selected object for the PropertyGrid
        /// </summary>
        /// <param name="Value"></param>
        public int SetSelectedObject(object Value)
        {
            try
            {
                PropertyGrid.SelectedObject = Value;
            }
            catch (System.Exception)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Adds a custom property specification to the PropertyGrid
        /// </summary>
        /// <param name="CategoryName"></param>
        /// <param name="PropertyName"></param>
        /// <param name="Value"></param>
        /// <param name="Description"></param>
        /// <param name="ReadOnly"></param>
        /// <param name="Visible"></param>
        /// <returns></returns>
        public int AddCustomProperty(string CategoryName, string PropertyName, object Value,
            string Description, bool ReadOnly, bool Visible)
        {
            WorkBench.ControlContainer.CustomPropertyGrid.CustomProperty Property = new WorkBench.ControlContainer.CustomPropertyGrid.CustomProperty(CategoryName, PropertyName, Value, Description, ReadOnly, Visible);
            CProperties.Add(Property);
            this.PropertyGrid.SelectedObjects = new object[] { CProperties };
            return 0;
        }

        /// <summary>
        /// Adds a custom property specification to the PropertyGrid
        /// </summary>
        /// <param name="PropertyName"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public int AddCustomProperty(string PropertyName, object Value)
        {
            CProperties.Add(new WorkBench.ControlContainer.CustomPropertyGrid.CustomProperty(PropertyName, Value));
            this.PropertyGrid.SelectedObjects = new object[] { CProperties };
            return 0;
        }

        /// <summary>
        /// Adds a custom property specification to the PropertyGrid
        /// </summary>
        /// <param name="CategoryName"></param>
        /// <param name="PropertyName"></param>
        /// <param name="PropertyDisplayName"></param>
        /// <param name="Value"></param>
        /// <param name="Description"></param>
        /// <param name="ReadOnly"></param>
        /// <param name="Visible"></param>
        /// <returns></returns>
        public int AddCustomProperty(string CategoryName, string PropertyName, string PropertyDisplayName, object Value,
            string Description, bool ReadOnly, bool Visible)
        {
            WorkBench.ControlContainer.CustomPropertyGrid.CustomProperty Property =
                new WorkBench.ControlContainer.CustomPropertyGrid.CustomProperty(CategoryName, PropertyName,
                PropertyDisplayName, Value, Description, ReadOnly, Visible);
            CProperties.Add(Property);
            this.PropertyGrid.SelectedObjects = new object[] { CProperties };
            return 0;
        }

        /// <summary>
        /// Adds a custom property specification to the PropertyGrid
        /// </summary>
        /// <param name="PropertyName"></param>
        /// <param name="PropertyDisplayName"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public int AddCustomProperty(string PropertyName, string PropertyDisplayName, object Value)
        {
            CProperties.Add(new WorkBench.ControlContainer.CustomPropertyGrid.CustomProperty(PropertyName, PropertyDisplayName, Value));
            this.PropertyGrid.SelectedObjects = new object[] { CProperties };
            return 0;
        }

        /// <summary>
        /// Removes a custom property specification to the PropertyGrid
        /// </summary>
        /// <param name="PropertyName"></param>
        public void RemoveCustomProperty(string PropertyName)
        {
            CProperties.Remove(PropertyName);
            this.PropertyGrid.SelectedObjects = new object[] { CProperties };
            return;
        }

        /// <summary>
        /// Removes a custom property specification from the PropertyGrid
        /// </summary>
        /// <param name="Index"></param>
        public void RemoveCustomProperty(int Index)
        {
            CProperties.RemoveAt(Index);
            this.PropertyGrid.SelectedObjects = new object[] { CProperties };
            return;
        }

        /// <summary>
        /// Sets a Custom property as Read only in the PropertyGrid
        /// </summary>
        /// <param name="Index"></param>
        /// <param name="ReadOnly"></param>
        public void SetPropertyReadOnly(int Index, bool ReadOnly)
        {
            CProperties[Index].ReadOnly = ReadOnly;
            this.PropertyGrid.SelectedObjects = new object[] { CProperties };
            return;
        }

        /// <summary>
        /// Sets a Custom property as Read only in the PropertyGrid
        /// </summary>
        /// <param name="PropertyName"></param>
        /// <param name="ReadOnly"></param>
        public void SetPropertyReadOnly(string PropertyName, bool ReadOnly)
        {
            foreach (WorkBench.ControlContainer.CustomPropertyGrid.CustomProperty cProperty in CProperties)
            {
                if (cProperty.Name == PropertyName)
                {
                    cProperty.ReadOnly = ReadOnly;
                }
            }
            this.PropertyGrid.SelectedObjects = new object[] { CProperties };
            return;
        }

        /// <summary>
        /// Sets a Custom property as Visible in the PropertyGrid
        /// </summary>
        /// <param name="Index"></param>
        /// <param name="Visible"></param>
        public void SetPropertyVisible(int Index, bool Visible)
        {
            CProperties[Index].Visible = Visible;
            this.PropertyGrid.SelectedObjects = new object[] { CProperties };
        }

        /// <summary>
        /// Sets a Custom property value in the PropertyGrid
        /// </summary>
        /// <param name="PropertyName"></param>
        /// <param name="value"></param>
        public void SetPropertyValue(string PropertyName, object value)
        {
            foreach (WorkBench.ControlContainer.CustomPropertyGrid.CustomProperty cProperty in CProperties)
            {
                if (cProperty.Name == PropertyName)
                {
                    cProperty.Value = value;
                }
            }
            this.PropertyGrid.SelectedObjects = new object[] { CProperties };
        }

        /// <summary>
        /// Sets a Custom property as Visible in the PropertyGrid
        /// </summary>
        /// <param name="PropertyName"></param>
        /// <param name="Visible"></param>
        public void SetPropertyVisible(string PropertyName, bool Visible)
        {
            foreach (WorkBench.ControlContainer.CustomPropertyGrid.CustomProperty cProperty in CProperties)
            {
                if (cProperty.Name == PropertyName)
                {
                    cProperty.Visible = Visible;
                }
            }
            this.PropertyGrid.SelectedObjects = new object[] { CProperties };
        }

        /// <summary>
        /// Clears out any Custom Properties
        /// </summary>
        public void Reset()
        {
            CProperties.Clear();
            this.PropertyGrid.SelectedObjects = new object[] { CProperties }; ;
        }

        /// <summary>
        /// Gets a Custom Property value from the PropertyGrid
        /// </summary>
        /// <param name="PropertyName"></param>
        /// <returns></returns>
        public object GetPropertyValue(string PropertyName)
        {
            foreach (WorkBench.ControlContainer.CustomPropertyGrid.CustomProperty cProperty in CProperties)
            {
                if (cProperty.Name == PropertyName)
                {
                    return cProperty.Value;
                }
            }
            return null;
        }

        public object SelectedObject { get { return PropertyGrid.SelectedObject; } set { PropertyGrid.SelectedObject = value; } }

        public IControlItem_PropertyTab SelectedTab { get { return new ClControlItem_PropertyTab(this.PropertyGrid.SelectedTab); } }

        public IControlItem_GridItem SelectedGridItem { get { return new ClControlItem_GridItem(this.PropertyGrid.SelectedGridItem); } set { ClControlItem_GridItem new_value = value as ClControlItem_GridItem; this.PropertyGrid.SelectedGridItem = new_value.NativeObject; } }

        public void ExpandAllGridItems() { PropertyGrid.ExpandAllGridItems(); }

        public void ExpandProperty(string property)
        {
            PropertyGrid g = Control as PropertyGrid;
            if (g == null) return;
            GridItem parent = g.SelectedGridItem;
            while (parent != null && parent.Parent != null)
                parent = parent.Parent;
            if (parent == null)
                return;
            bool finded = false;
            InternalExpandProperty(parent, property, ref finded);
        }

        private void InternalExpandProperty(GridItem g, string property, ref bool finded)
		{
                if (finded)
                    return;
				foreach (GridItem info in g.GridItems)
				{
                    if (info.PropertyDescriptor != null && info.PropertyDescriptor.Name == property)
                    {
                        if (info.Expandable)
                            info.Expanded=true;
                        finded = true;
                        return;
                    }
                    else
                    {
                        if (info.GridItems.Count > 0)
                            InternalExpandProperty(info,property,ref finded);
                        if (finded)
                            return;
                    }
				}
		}

        public bool UseCompatibleTextRendering { get { return PropertyGrid.UseCompatibleTextRendering; } set { PropertyGrid.UseCompatibleTextRendering = value; } }

        public bool LargeButtons { get { return PropertyGrid.LargeButtons; } set { PropertyGrid.LargeButtons = value; } }

        public bool CommandsVisibleIfAvailable { get { return PropertyGrid.CommandsVisibleIfAvailable; } set { PropertyGrid.CommandsVisibleIfAvailable = value; } }

        public IControlItem_PropertyTabCollection PropertyTabs { get { return new ClControlItem_PropertyTabCollection(PropertyGrid.PropertyTabs); } }

        public bool ToolBarVisible { get { return PropertyGrid.ToolbarVisible; } set { PropertyGrid.ToolbarVisible = value; } }

        public PropertySort PropertySort { get { return EnumPropertySort.I2W_PropertySort(PropertyGrid.PropertySort); } set { PropertyGrid.PropertySort = EnumPropertySort.W2I_PropertySort(value); } }

        public bool Enabled { get { return PropertyGrid != null && PropertyGrid.Enabled; } set { if (PropertyGrid != null) PropertyGrid.Enabled = value; } }
    }
}
