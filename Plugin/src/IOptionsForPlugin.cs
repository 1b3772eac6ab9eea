using ObjectStore.xml;

namespace Plugin
{
	/// <summary>
	/// Aggregation interface to group all methods and properties that
	/// relate to a plugin and its respective Option Window.
	/// </summary>
	public interface IOptionsForPlugin
	{
		/// <summary>
		/// Should return an instance of IOptionsPageView
		/// </summary>
		IOptionsPageView GetOptionWindow();

		/// <summary>
		/// Should set and return the XML stored node, in a format RuleData defines.
		/// </summary>
		IXMLNode OptionsData 
		{
			get;
			set;
		}
	}
}
