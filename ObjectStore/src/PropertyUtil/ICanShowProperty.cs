/*
 * Object holding an IPropertyBag, with handlers shaped for its GetValue and SetValue events.
 */
namespace ObjectStore.PropertyUtil
{
	public interface ICanShowProperty
	{
		IPropertyBag Property { get; set; }

		void InitializeProperty();

		void Property_GetValue(object sender, PropertySpecEventArgs e);

		void Property_SetValue(object sender, PropertySpecEventArgs e);
	}
}
