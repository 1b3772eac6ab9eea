namespace ObjectStore.pluginbase
{
    using System;

    /// <summary>
    /// Entry of plugin in the plugin dictionary
    /// </summary>
    public class PluginEntry
    {
        /// <summary>
        /// The plugin name.
        /// </summary>
        public string Name;

        /// <summary>
        /// The assembly name
        /// </summary>
        public string Assembly;

        /// <summary>
        /// The plugin type.
        /// </summary>
        public Type PluginType;

        /// <summary>
        /// Initializes a new instance of the <see cref="PluginEntry"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="assembly">The assembly.</param>
        public PluginEntry(string name, string assembly)
        {
            this.Name = name;
            this.Assembly = assembly;
        }

        /// <summary>
        /// Converts To String().
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            return string.Format("Name:{0} Assembly:{1}", this.Name, this.Assembly);
        }
    }
}
