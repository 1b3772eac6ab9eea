namespace ObjectStore.pluginbase
{
   /// <summary>
   /// Define to allow a plugin to inject content to display in the start page
   /// </summary>
   public class StartPageContribution
   {
      /// <summary>
      /// If true the plugin has an entry in the start page
      /// </summary>
      public bool HasContribution = false;
      
      /// <summary>
      /// Tooltip
      /// </summary>
      public string Description = string.Empty;

      /// <summary>
      /// The plugin managed extension
      /// </summary>
      public string ManagedExtension = string.Empty;

      /// <summary>
      /// The Id of the action mapped to the open function
      /// </summary>
      public string OpenAction = string.Empty;

      /// <summary>
      /// The Id of the action mapped to the create function
      /// </summary>
      public string CreateAction = string.Empty;

      /// <summary>
      /// The name of the icon in the manifest file to use
      /// </summary>
      public string IconName = string.Empty;

      /// <summary>
      /// The name of the parameter of the create function that represents the filename to create
      /// </summary>
      public string FilenameParam = string.Empty;

      /// <summary>
      /// The name of the plugin to call up on "more" in the start page
      /// </summary>
      public string PluginToShow = string.Empty;

      /// <summary>
      /// If true instructs the shell to 
      /// show this page in startpage (false hides the page and may
      /// have its own icon in the mail bar. False has the main purpose 
      /// to allow plugins to be splitted in different plugins 
      /// when the start page grows larger )
      /// </summary>
      public bool DoShow = true;
   }
}
