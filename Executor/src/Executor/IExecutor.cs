using ObjectStore.state;
using System.Collections;
using PluginTypes;

namespace Executor
{
   public delegate void AfterExecuteDelegate(string sAction, IManagedDocument oDocument, object oData);

   public delegate UserAction PrivateUndoRedoGetHandler();

   public interface IExecutor
   {
        void Initialize(string nomeBE);
        void Dispose();
        /// <summary>
        /// Se TrxStarted è true è stata avviata una transazione manuale...
        /// </summary>
        bool TrxStarted { get;  }
        /// <summary>
        /// Avvio di una transazione manuale... utile per lavorare con l'UNDO/REDO
        /// </summary>
        /// <returns></returns>
        bool StartManualTransaction();
        /// <summary>
        /// Committo la transazione avviata con StartTransaction
        /// </summary>
        /// <returns></returns>
        bool CommitManualTransaction();
        /// <summary>
        /// Annullo la transazione avviata con StartTransaction
        /// </summary>
        /// <returns></returns>
        bool RollbackCurrentTransaction();

       /// <summary>
       /// Restituisce true se le condizioni permettono l'UNDO
       /// </summary>
       /// <param name="sContext">Path della classe che ha iniziato l'azione</param>
       /// <param name="oDocument">Documento su cui agire</param>
       /// <returns>Restituisce se l'azione può essere svolta</returns>
       bool CanUndo(string sContext, IManagedDocument oDocument);
       /// <summary>
       /// Restituisce true se le condizioni permettono il REDO
       /// </summary>
       /// <param name="sContext">Path della classe che ha iniziato l'azione</param>
       /// <param name="oDocument">Documento su cui agire</param>
       /// <returns>Restituisce se l'azione può essere svolta</returns>
       bool CanRedo(string sContext, IManagedDocument oDocument);

       /// <summary>
       /// Restituisce il path del contesto dell'azione successiva (es: model-->workflownodemodel)
       /// Impostandolo direttamente nel comportamento del controllo che utilizza l'undo-redo,
       /// risulta possibile consentire accessi del controllo al motore di undo-redo
       /// solamente per operazioni rilevanti... in questo modo undo-redo di altri
       /// documenti risulta esterno allo scenario di lavoro.
       /// </summary>
       /// <returns>Restituisce il contesto dell'azione da recuperare per Undo</returns>
       string GetContextForNextActionToUndo();
       /// <summary>
       /// Restituisce il path del contesto dell'azione successiva (es: model-->workflownodemodel)
       /// Impostandolo direttamente nel comportamento del controllo che utilizza l'undo-redo,
       /// risulta possibile consentire accessi del controllo al motore di undo-redo
       /// solamente per operazioni rilevanti... in questo modo undo-redo di altri
       /// documenti risulta esterno allo scenario di lavoro.
       /// </summary>
       /// <returns>Restituisce il contesto dell'azione da recuperare per Redo</returns>
       string GetContextForNextActionToRedo();

       /// <summary>
       /// Invia all'executor la richiesta di eseguire l'operazione di Undo
       /// </summary>
       /// <param name="sContext">Contesto in cui si trova il componente che ha richiesto l'Undo</param>
       /// <param name="oDocument">Documento su cuiVerrà svolta l'azione</param>
       /// <param name="oData">dati aggiuntivi (ad esempio Dataset)</param>
       /// <returns>Restituisce lo stato dell'esecuzione</returns>
       int Undo(string sContext, IManagedDocument oDocument, object oData);

       /// <summary>
       /// Invia all'executor la richiesta di eseguire l'operazione di REDO
       /// </summary>
       /// <param name="sContext">Contesto in cui si trova il componente che ha richiesto l'Redo</param>
       /// <param name="oDocument">Documento su cui Verrà svolta l'azione</param>
       /// <param name="oData">dati aggiuntivi (ad esempio Dataset)</param>
       /// <returns>Restituisce lo stato dell'esecuzione</returns>
       int Redo(string sContext, IManagedDocument oDocument, object oData);

      /// <summary>
      /// Applica i filtri contenuti nel documento per restituire la lista degli elementi
      /// validi
      /// </summary>
      /// <param name="sContext">Contesto in cui è stata formulata la richiesta. Es: line.graphic</param>
      /// <param name="oDocument">Documento da modificare</param>
      void Filter(string sContext, IManagedDocument oDocument);
       /// <summary>
       /// Permette di verificare se il Paste può avvenire sul contesto al di fuori
       /// dell'executor. 
       /// </summary>
       /// <param name="sBusinessEngine">Business Engine a cui appartiene l'azione</param>
       /// <returns>Restituisce true se l'operazione Paste può essere svolta</returns>
       bool CanPaste(string sBusinessEngine);
       /// <summary>
       /// Invia all'executor la richiesta di eseguire l'operazione di Cut
       /// </summary>
       /// <param name="sContext">Contesto in cui si trova il componente che ha richiesto un Cut</param>
       /// <param name="oDocument">Documento su cui Verrà svolta l'azione</param>
       /// <param name="sBusinessEngine">Nome della business engine che deve eseguire l'azione</param>
       /// <param name="oData">dati aggiuntivi (ad esempio Dataset)</param>
       /// <returns>Restituisce lo stato dell'esecuzione</returns>
       int Cut(string sContext, IManagedDocument oDocument, string sBusinessEngine, object oData);

       /// <summary>
       /// Invia all'executor la richiesta di eseguire l'operazione di Copy
       /// </summary>
       /// <param name="sContext">Contesto in cui si trova il componente che ha richiesto la Copy</param>
       /// <param name="oDocument">Documento su cui Verrà svolta l'azione</param>
       /// <param name="sBusinessEngine">Nome della business engine che deve eseguire l'azione</param>
       /// <param name="oData">dati aggiuntivi (ad esempio Dataset)</param>
       /// <returns>Restituisce lo stato dell'esecuzione</returns>
       int Copy(string sContext, IManagedDocument oDocument, string sBusinessEngine, object oData);

       /// <summary>
       /// Invia all'executor la richiesta di eseguire l'operazione di Paste
       /// </summary>
       /// <param name="sContext">Contesto in cui si trova il componente che ha richiesto la Paste</param>
       /// <param name="oDocument">Documento su cui Verrà svolta l'azione</param>
       /// <param name="sBusinessEngine">Nome della business engine che deve eseguire l'azione</param>
       /// <param name="oData">dati aggiuntivi (ad esempio Dataset)</param>
       /// <param name="newClonedCopy">Se true deve clonare anche l'ID della risorsa (se applicabile). In genere false</param>
       /// <returns>Restituisce lo stato dell'esecuzione</returns>
       int Paste(string sContext, IManagedDocument oDocument, string sBusinessEngine, object oData, bool newClonedCopy);

       /// <summary>
       /// L'action: consente di eseguire operazioni non soggette a Undo:es: Import di modello
       /// </summary>
       /// <param name="sBusinessEngine">Nome della Be che deve eseguire l'azione</param>
       /// <param name="oDocument">Documento sul quale lavorare</param>
       /// <param name="sContext">Context: contesto in cui eseguire l'operazione</param>
       /// <param name="sAction">Azione da eseguire</param>
       /// <param name="sData">Dati relativi all'azione da eseguire</param>
       /// <returns>OK se la chiamata ha avuto esito positivo KO in caso contrario</returns>
       int Execute(string sContext, IManagedDocument oDocument, string sBusinessEngine, string sAction, Hashtable sData);

       /// <summary>
       /// Propaga l'azione di after Execute all'interno del sistema; il prototipo della chiamata
       /// prevede che venga restituito: sAction: il comando da eseguire;
       /// sDocument: Documento sul quale si sta lavorando; oData Eventuali dati aggiuntivi....
       /// </summary>
       event AfterExecuteDelegate AfterExecute;

       /// <summary>
       /// Consente di cancellare tutti gli stack di undo-redo
       /// </summary>
       void ClearUndoResdoStack();

       /// <summary>
       /// Consente di cancellare tutti gli stack di undo-redo che siano legati ad un contesto specifico
       /// L'Executor infatti deve poter cancellare il contesto RelatedDocument alla chiusura di un documento
       /// e tutti i contesti di un tipo specifico di documento in caso aggiornamento delle APPLIANCE
       /// </summary>
       /// <param name="callFromContext"></param>
       void ClearUndoResdoStack(string callFromContext);

       /// <summary>
       /// Restituisce la lista delle business engine disponibili sottoforma di chiave e valore nel dizionario
       /// la chiave è il nome della Business Engine, il valore è il path
       /// Per ognuna delle business engine disponibili viene creato un istanza...
       /// si ha l'accesso alla BE attraverso la funzione GetBE...
       /// </summary>
       AvailableBusinessEngines AvailableBusinessEngine { get; }
       
       /// <summary>
       /// Imposta la propagazione degli eventi effettuati da questa istanza di Executor alle istanze che eseguono il monitoring
       /// (operazione non consentita dalle istanze che eseguono il monitoring)
       /// </summary>
       bool CanBeMonitor { get; set; }

    }
}
