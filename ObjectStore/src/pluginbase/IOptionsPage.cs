/*
 * Options page contract: a write-only container link, context strings, XML configuration data, a
 * modify event and a reset to defaults.
 */
using ObjectStore.xml;

namespace ObjectStore.pluginbase
{
	/// <param name="sender">OptionsPageContainer</param>
	public delegate void OptionModifyHandler(object sender);

	public interface IOptionsPage
	{
		event OptionModifyHandler OptionModify;

		IOptionsContainer Container { set; }

		string Context { get; set; }

		string Contextlabel { get; set; }

		IXMLNode ConfigData { get; set; }

		void ResetDefaultValues();
	}

}
