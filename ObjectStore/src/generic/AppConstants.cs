namespace ObjectStore.generic
{
	// ======================================================================
	// begin.class ObjectStore.generic.AppConstants
	// ======================================================================
	
	/// <summary>
	///	Classe che contiene costanti per l'applicazione
	/// </summary>
	public class AppConstants
	{
		/******************************************************************
		 * Costanti pubbliche di classe
		 ******************************************************************/
		
		/**
		 * Estensione per le librerie
		 */ 
		public const System.String APP_LIBEXT = "libraryextension";
		
		/******************************************************************
		 * Costruttori pubblici */

		/// <summary>
		///	Costruttore di default
		/// </summary>
		public AppConstants()
		{
		}
	}
	// ======================================================================
	// end.class ObjectStore.generic.AppConstants
	// ======================================================================
}//end.namespace ObjectStore.generic
