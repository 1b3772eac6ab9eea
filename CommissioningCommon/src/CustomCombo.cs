/*
 * Property-grid support for a string property chosen from a fixed list. CustomComboProperty holds
 * the current value and the allowed Values, and reports which editor and converter types the
 * custom grid should use. ComboPropertyGridEditor shows Values in a drop-down list box, writes the
 * picked entry into the property object and returns a clone of it. NumericConverter is a string
 * converter that parses strings into Int32.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using Microsoft.Win32;
using System.Security.Permissions;
using System.Security;

namespace CommissioningCommon
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;

    using System.Windows.Forms.Design;
    using System.Drawing.Design;
    using System.ComponentModel;
    using GUIEngine.WorkBench.ControlContainer;

    public class CustomComboProperty : GUIEngine.WorkBench.ControlContainer.CustomPropertyGrid.ICustomDataType, ICloneable
    {
        /// <summary>
        /// Clone passes this same array to the copy, so clones share one Values array.
        /// </summary>
        public string[] Values;
        private string value = "";

        public CustomComboProperty(string value, string[] optvalues)
        {
            this.value = value;
            this.Values = optvalues;
        }

        /// <summary>
        /// Leaves Values null, so Values must be assigned before the drop-down editor opens.
        /// </summary>
        public CustomComboProperty(string value)
        {
            this.value = value;
        }


        #region ICustomDataType Members

        /// <summary>
        /// The custom grid instantiates this UITypeEditor for properties of this type.
        /// </summary>
        public System.Type GetGridEditorType()
        {
            return typeof(CommissioningCommon.ComboPropertyGridEditor);
        }

        public System.Type GetConverterType()
        {
            return typeof(CommissioningCommon.ComboConverter);
        }

        #endregion

        /// <summary>
        /// The grid displays the object through ToString, which shows the plain value.
        /// </summary>
        public override string ToString()
        {
            return value;
        }

        public string Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
            }
        }

        #region ICloneable Members

        /// <summary>
        /// Creates a new object with the same value and the same Values array reference.
        /// </summary>
        public object Clone()
        {
            return new CustomComboProperty(this.value, this.Values);
        }

        #endregion
    }

    public class ComboPropertyGridEditor : UITypeEditor
    {
        private IWindowsFormsEditorService m_edSvc = null;


        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            Type propType = context.PropertyDescriptor.PropertyType;

            return false;
        }

        //Indicates whether the UITypeEditor provides a form-based (modal) dialog, 
        //drop down dialog, or no UI dialog.
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // DropDown makes the grid show an arrow button that calls EditValue.
            return UITypeEditorEditStyle.DropDown;
        }
 
       
        /// <summary>
        /// Builds a borderless list of Values with the current value preselected. It shows the list
        /// through the editor service and blocks until the drop-down closes. The selected entry is
        /// written into the passed object, and a clone of that object is returned.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            Type propType = context.PropertyDescriptor.PropertyType;

            if (propType != typeof(int) && propType != typeof(Int32))
            {
                if (context == null || context.Instance == null || context.PropertyDescriptor == null || provider == null)
                    return base.EditValue(context, provider, value);
            }

            //Uses the IWindowsFormsEditorService to display a drop-down UI in the Properties window.
            m_edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            ListBox lst = new ListBox();
            // Any value that is not a CustomComboProperty throws InvalidCastException here.
            CustomComboProperty custValue = (CustomComboProperty)value;

            lst.BorderStyle = System.Windows.Forms.BorderStyle.None;
            lst.Items.AddRange(custValue.Values);
            // Room is made for at most 11 rows. With ItemHeight 13, 4 items give 15*4+6 = 66 and
            // 20 items give 15*11+6 = 171.
            lst.Height = ((lst.ItemHeight + 2) * (lst.Items.Count > 10 ? 11 : lst.Items.Count) + 6);

            lst.SelectedItem = custValue.Value;
            lst.Location = new Point(0, 0);
            lst.AutoSize = false;
            lst.Click += new EventHandler(lst_Click);
            // DropDownControl returns only after CloseDropDown is called or the drop-down is
            // dismissed.
            m_edSvc.DropDownControl(lst);

            // If nothing is selected, the previous value is kept.
            if (lst.SelectedItem != null)
            {
                custValue.Value = lst.SelectedItem.ToString();
            }

            lst.Dispose();

            return custValue.Clone();

        }

        /// <summary>
        /// A single click on an entry closes the drop-down, which ends the wait in EditValue.
        /// </summary>
        private void lst_Click(object sender, EventArgs e)
        {
            m_edSvc.CloseDropDown();
        }


        /// <summary>
        /// Returns an empty string.
        /// </summary>
        public string EditValue()
        {
            return EditValue(String.Empty);
        }

        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        public string EditValue(string value)
        {
            return value;
        }

        private void lb_DoubleClick(object sender, EventArgs e)
        {
            if (m_edSvc != null)
            {
                m_edSvc.CloseDropDown();
            }
        }
 

    }


    /// <summary>
    /// StringConverter subclass that parses strings to Int32 and writes values back as strings.
    /// </summary>
    public class NumericConverter : StringConverter
    {
        public NumericConverter()
        {
        }

        /// <summary>
        /// Determina se il convertitore può convertire un valore nel tipo specificato
        /// </summary>
        /// <param name="context">Un oggetto ITypeDescriptorContext</param>
        /// <param name="destinationType">Il tipo nel quale convertire</param>
        /// <returns>True se il convertitore può creare il valore di destinazione</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if ((destinationType == typeof(int)) || (destinationType == typeof(int)))
                return true;

            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Converte un oggetto specificato nel tipo destinazione
        /// </summary>
        /// <param name="context">Un oggetto IserviceProvider</param>
        /// <param name="culture">Un oggetto CultureInfo</param>
        /// <param name="value">Il valore da convertire</param>
        /// <param name="destinationType">Il tipo destinazione</param>
        /// <returns>L'oggetto convertito</returns>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
                return value.ToString();
            else if (destinationType == typeof(int))
                return Convert.ToInt32(value, culture);
            else
                return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Determina se il convertitore può creare un valore nel tipo sorgente corrente specificato
        /// </summary>
        /// <param name="context">Un oggetto ITypeDescriptorContext</param>
        /// <param name="sourceType">Il tipo sorgente</param>
        /// <returns>True se il convertitore può creare il valore di destinazione</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // stiamo verificando solo da stringa
            if (sourceType == typeof(string))
                return true;

            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Converte un oggetto specificato nel tipo destinazione
        /// </summary>
        /// <param name="context">Un oggetto IserviceProvider</param>
        /// <param name="culture">Un oggetto CultureInfo</param>
        /// <param name="value">Il valore da convertire</param>
        /// <returns>L'oggetto convertito</returns>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value is string)
            {
                // Int32.Parse uses the current culture, not the culture argument, and throws on
                // input such as "12a" or on values outside the Int32 range.
                return Int32.Parse((string)value);
            }

            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Determina se la ricerca di lista standard contiene la lista di valori standard
        /// </summary>
        /// <param name="context">Un oggetto ITypeDescriptorContext</param>
        /// <returns>L'oggetto convertito</returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Returning true marks any standard value list as exclusive, so entries outside it are
            // not accepted.
            return true;
        }
    }


}
