/*
 * Holds string keys shared across the engine: two context names, names prefixed with the global
 * context, and plugin property keys.
 */
namespace GUIEngine
{
	public class IGUIEngineConstants
	{
		public const string GLOBAL_CONTEXT = "GLOBAL";
		
		public const string SHARED_CONTEXT = "SHARED";
		
		/// <summary>
		/// These values begin with GLOBAL_CONTEXT, followed by a dot and the item name.
		/// </summary>
		public const string GLOBAL_TOOLBARAPP = "GLOBAL.ToolBarApp";
		
		public const string GLOBAL_MAINBAR = "GLOBAL.MainBar";
		
		public const string GLOBAL_STATUSSTRIP_1 = "GLOBAL.StatusStrip1";
		
		public const string GLOBAL_PLUGINIMAGELIST = "GLOBAL.PluginImageList";
		
		public const string PLUGIN_ICONFILE = "PluginIconFile";
		
		public const string PLUGIN_BARID = "PluginBarID";
		
		public const string PLUGIN_BARTEXT = "PluginBarText";
		
		public const string GLOBAL_ICON = "GLOBAL.ico";
	}
}
