/*
 * Options container that raises cancel and apply events, each passing only the sender.
 */
namespace ObjectStore.pluginbase
{
	public delegate void OptionCancelHandler(object sender);

	public delegate void OptionApplyHandler(object sender);

	public interface IOptionsContainer
	{
		event OptionCancelHandler OptionCancel;

		event OptionApplyHandler OptionApply;
	}

}
