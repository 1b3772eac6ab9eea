/*
 * Adapts a CustomProperty to the PropertyDescriptor contract that a PropertyGrid reads. Names,
 * flags, category and description come straight from the wrapped object, and reads and writes go
 * through its Value property. The descriptor keeps a reference to the CustomProperty, so later
 * changes to its flags or value show on the next query. Reset and serialization are switched off.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace GUIEngine.WorkBench.ControlContainer.CustomPropertyGrid
{
    // Shows one CustomProperty in the property grid; an ICustomDataType value brings its own editor and converter.
    public class CustomPropertyDescriptor : PropertyDescriptor
    {
        private CustomProperty prop;

        /// <summary>
        /// prop must not be null, because its Name is read for the base constructor before the
        /// field is set.
        /// </summary>
        public CustomPropertyDescriptor(ref CustomProperty prop, Attribute[] attrs) : base(prop.Name, attrs)
        {
            this.prop = prop;
        }

        public override Type ComponentType { get { return typeof(CustomPropertyClass); } }
        public override bool IsReadOnly { get { return prop.ReadOnly; } }
        public override bool IsBrowsable { get { return prop.Visible; } }
        /// <summary>
        /// This follows the current value's runtime type, so it can change after SetValue; a null
        /// value reports object.
        /// </summary>
        public override Type PropertyType { get { return prop.Value == null ? typeof(object) : prop.Value.GetType(); } }
        public override string DisplayName { get { return prop.DisplayName; } }
        /// <summary>
        /// An empty category falls back to the base descriptor's category.
        /// </summary>
        public override string Category { get { return prop.Category == string.Empty ? base.Category : prop.Category; } }
        public override string Description { get { return prop.Description; } }
        public override bool CanResetValue(object component) { return false; }
        public override void ResetValue(object component) { }
        public override bool ShouldSerializeValue(object component) { return false; }
        public override object GetValue(object component) { return prop.Value; }

        public override void SetValue(object component, object value)
        {
            // Assigning through CustomProperty.Value unwraps ClSize, ClPoint, ClColor and ClFont
            // before storing, and the change event is raised only after the store.
            prop.Value = value;
            OnValueChanged(component, EventArgs.Empty);
        }

        protected override void FillAttributes(IList attributeList)
        {
            base.FillAttributes(attributeList);
            attributeList.Add(new BrowsableAttribute(prop.Visible));
        }

        public override object GetEditor(Type editorBaseType)
        {
            // A new editor instance is created on each call, and only when the requested base type
            // can hold the value's editor type; otherwise the default lookup applies.
            ICustomDataType custom = prop.Value as ICustomDataType;
            if (custom != null && custom.GetGridEditorType() != null && editorBaseType.IsAssignableFrom(custom.GetGridEditorType()))
                return Activator.CreateInstance(custom.GetGridEditorType());
            return base.GetEditor(editorBaseType);
        }

        public override TypeConverter Converter
        {
            get
            {
                ICustomDataType custom = prop.Value as ICustomDataType;
                if (custom != null && custom.GetConverterType() != null)
                    return (TypeConverter)Activator.CreateInstance(custom.GetConverterType());
                return base.Converter;
            }
        }
    }
}
