namespace ObjectStore.factory
{
	// ======================================================================
	// begin.class ObjectStore.factory.ObjectCreator 
	// ======================================================================
	
	/// <summary>
	/// Classe che crea oggetti
	/// </summary>
	public class ObjectCreator
	{
		/******************************************************************
		 * Costruttori privati */ 
		
		/// <summary>Per rendere la classe non istanziabile</summary>
		private ObjectCreator()
		{
		}
		
		/******************************************************************
		 * Metodi di classe pubblici */
		
		/// <summary>
		/// Crea un oggetto con il nome della classe sClassName; se la creazione
		/// non riesce, crea un oggetto della classe sDefaulClassName
		/// </summary>
		/// <param name="sClassName">Nome della classe da creare</param>
		/// <param name="sDefaulClassName">Nome della classe di default</param>
		/// <returns>Il nuovo oggetto</returns>
		public static System.Object createObject(System.String sClassName, System.String sDefaulClassName)
		{
			System.Object oTmp = null;
			try
			{
				oTmp = System.Activator.CreateInstance(System.Type.GetType(sClassName));
				return oTmp;
			}
			catch(System.Exception e) 
			{
				SupportClass.WriteStackTrace(e, System.Console.Error);
			}
			return System.Activator.CreateInstance(System.Type.GetType(sDefaulClassName));
		}
		
		/// <summary>
		/// Crea un oggetto con il nome della classe.
		/// </summary>
		/// <param name="sClassName">Nome della classe da creare</param>
		/// <returns>Il nuovo oggetto</returns>
		public static System.Object createObject(System.String sClassName)
		{
			return System.Activator.CreateInstance(System.Type.GetType(sClassName));
		}
		
		/// <summary>Crea un oggetto con il nome della classe specificata nella property sPropertyName.
		/// Se la property non è specificata, prende la classe indicata in sDefaulPropertyValue.
		/// </summary>
		/// <param name="sPropertyName">Proprietà dalla quale è ricavato il nome della classe</param>
		/// <param name="sDefaulPropertyValue">Proprietà di default valorizzata</param>
		///	<returns>Oggetto appena creato</returns>
		public static System.Object createObjectFromProperty(System.String sPropertyName, System.String sDefaulPropertyValue)
		{
			return ObjectCreator.createObject(ObjectStore.configuration.ConfigLoader.findMainProperty(sPropertyName, sDefaulPropertyValue), sDefaulPropertyValue);
		}
	}
	// ======================================================================
	// end.class ObjectStore.factory.ObjectCreator 
	// ======================================================================
	
}//end.namespace ObjectStore.factory
