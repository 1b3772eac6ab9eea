/*
 * Property bag contract: a spec collection, property descriptors, a default property name, a
 * logical object, and events raised to read or write values.
 */
using System.ComponentModel;

namespace ObjectStore.PropertyUtil
{
	public delegate void PropertySpecEventHandler(object sender, PropertySpecEventArgs e);

	public interface IPropertyBag
	{
		string DefaultProperty { get; set; }

		event PropertySpecEventHandler GetValue;

		PropertyBag.PropertySpecCollection Properties { get; }

		event PropertySpecEventHandler SetValue;

        System.ComponentModel.PropertyDescriptorCollection GetPropertyDescriptorCollection { get; }

		object LogicalObject { get; set; }
	}
}
