/*
 * Plugin object kinds, with values set explicitly from zero to two.
 */
namespace ObjectStore.pluginbase
{
    public enum PluginTypeObject
    {
        Document=0,
		Menu=1,
        Control = 2
    }
}
