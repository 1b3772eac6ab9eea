using ObjectStore.log;

namespace Plugin
{
	/// <summary>
	/// An interface containing all methods necessary to be implemented by the IClosable
	/// application, that is, the application holding the plugin manager.
	/// By implementing this interface, an application can reuse the plugin manager.
	/// </summary>
	public interface IClosableApplication
	{
        /// <summary>
        /// Closes the current aplication
        /// </summary>
        /// <param name="pluginManager">
        /// The plugin manager holding the application to close
        /// </param>
		void CloseApplication(IPluginManager pluginManager);

        /// <summary>
        /// Show any error message to the user, using a message box.
        /// </summary>
        /// <param name="text">The message to display in the window</param>
        /// <param name="caption">The message box caption</param>
		void ShowErrorMessageBox(string text, string caption);

        /// <summary>
        /// Associate an image to some menu item.
        /// </summary>
        /// <param name="toolbarItem">Coded menu item name.</param>
        /// <param name="context">Menu context.</param>
		void AddIconAssociation(string toolbarItem, string context);

		/// <summary>
		/// Retrieves the application's StartupPath
		/// </summary>
		string ApplicationStartupPath { get; }

		/// <summary>
		/// Retrieves the application's Dictionary Path
		/// </summary>
		string ApplicationDictionaryPath { get; }

		/// <summary>
		/// Retrieves the application's executable path...
		/// </summary>
		string ApplicationExecutablePath { get; }

		LogWrapper Logger { get; }

        /// <summary>
        /// Associate a menu with some item preventing it to be seen.
        /// </summary>
        /// <param name="menu">Menu to enable/disable.</param>
        /// <param name="item">Item that must be inactive.</param>
		void AddMenuItemAssociation(string menu, string item);

        void VerifyMenuItemAssociation(string itemName);

        /// <summary>
        /// Remove the menu blocking the control var.
        /// </summary>
        /// <param name="menu">Menu to remove.</param>
		void RemoveMenuItemAssociation(string menu);

        /// <summary>
        /// Associates an item to existing menus. This item'll be visible only at the menus
        /// you define here. Menu names separated by semicolon.
        /// </summary>
        /// <param name="menu">
        /// Menu names, separated by semicolon.
        /// </param>
		void AddItemMenuAssociation(string item, string menu);


		void RemoveItemMenuAssociation(string item);
	}
}
