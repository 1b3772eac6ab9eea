/*
 * Lets a property grid edit a whole number through a drop-down spinner. CustomNumericProperty
 * wraps the int and names NumericPropertyGridEditor as its editor and NumericConverter as its
 * converter. The editor opens a NumericUpDown in the grid's drop-down, writes the chosen value
 * into the object it was given, and returns a clone so the grid receives a new instance.
 * ComboConverter turns strings into ints with Int32.Parse.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.ComponentModel;
using System.Globalization;
using System.ComponentModel.Design;

namespace CommissioningCommon {
    /// <summary>
    /// An integer value edited in a
    /// GUIEngine.WorkBench.ControlContainer.CustomPropertyGrid
    /// through a drop-down numeric editor.
    /// </summary>
    public class CustomNumericProperty : GUIEngine.WorkBench.ControlContainer.CustomPropertyGrid.ICustomDataType, ICloneable {
        /// <summary>
        /// Public field that the editor reads before opening the spinner and writes after it
        /// closes.
        /// </summary>
        public int number = 0;

        public CustomNumericProperty(int number) {
            this.number = number;
        }

        //---------------------------------------------------------------------


        #region ICustomDataType Members

        public System.Type GetGridEditorType() {
            return typeof(NumericPropertyGridEditor);
        }

        public System.Type GetConverterType() {
            return typeof(NumericConverter);
        }

        #endregion

        /// <summary>
        /// Shown in the grid cell as the plain number, e.g. 42 displays as "42".
        /// </summary>
        public override string ToString() {
            return number + "";
        }

        #region ICloneable Members

        /// <summary>
        /// Copies only the number, so later edits to either object leave the other unchanged.
        /// </summary>
        public object Clone() {
            return new CustomNumericProperty(number);
        }

        #endregion

    }
    public class NumericPropertyGridEditor : UITypeEditor {
        private IWindowsFormsEditorService m_edSvc = null;

        public override bool GetPaintValueSupported(ITypeDescriptorContext context) {
            Type t = context.PropertyDescriptor.PropertyType;
            return false;
        }

        /// <summary>
        /// DropDown makes the grid show an arrow button whose press calls EditValue.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
            return UITypeEditorEditStyle.DropDown;
        }

        /// <summary>
        /// The value is cast to CustomNumericProperty, so any other type throws
        /// InvalidCastException. The spinner's range is widened to the full int range, so any
        /// stored number can be shown when the editor opens. DropDownControl blocks until the
        /// drop-down closes, which is why the value is read only afterwards.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            Type t = context.PropertyDescriptor.PropertyType;
            if (t != typeof(int) && t != typeof(int)) {
                if (context == null || context.Instance == null || context.PropertyDescriptor == null || provider == null) {
                    return base.EditValue(context, provider, value);
                }
            }

            m_edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            NumericUpDown control = new NumericUpDown();
            CustomNumericProperty prop = (CustomNumericProperty)value;
            control.Minimum = int.MinValue;
            control.Maximum = int.MaxValue;
            control.Value = prop.number;
            control.Location = new Point(0, 0);
            control.AutoSize = false;
            m_edSvc.DropDownControl(control);
            // Changes the given object in place and then returns its clone as the new property
            // value.
            prop.number = (int)control.Value;
            return prop.Clone();
        }

        /// <summary>
        /// Returns an empty string by passing it through the overload below, which returns its
        /// argument unchanged.
        /// </summary>
        public string EditValue() {
            return EditValue(String.Empty);
        }

        public string EditValue(string value) {
            return value;
        }

        /// <summary>
        /// Closes the drop-down opened by the last EditValue, if a service was obtained.
        /// </summary>
        private void lb_DoubleClick(object sender, EventArgs e) {
            if (m_edSvc != null) {
                m_edSvc.CloseDropDown();
            }
        }
    }




    public class ComboConverter : StringConverter {
        public ComboConverter() { }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
            if (destinationType == typeof(System.Int32) || destinationType == typeof(int))
                return true;
            return base.CanConvertTo(context, destinationType);
        }
        /// <summary>
        /// String and int targets are handled here; any other target goes to the StringConverter base.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
            if (destinationType == typeof(string))
                return value.ToString();
            if (destinationType == typeof(int))
                return Convert.ToInt32(value, culture);

            return base.ConvertTo(context, culture, value, destinationType);
        }

        // Overrides ConvertFrom since we are converting from a string.
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
            if (sourceType == typeof(string))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }
        /// <summary>
        /// Int32.Parse uses the current culture and throws FormatException on text such as "12a",
        /// and OverflowException beyond the int range.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
            if (value is string)
                return Int32.Parse((string)value);

            return base.ConvertFrom(context, culture, value);
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) {
            return true;
        }
    }
}
