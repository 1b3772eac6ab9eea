using System;
using System.Collections.Generic;
using BusinessEngine;
using System.ComponentModel;

namespace Executor
{
   /// <summary>
   /// Oggetto che descrive una singola azione all'interno di un'azione di più alto livello
   /// </summary>
   /// <remarks>
   /// Esempio trasformazione di un box in una regione: 
   /// cancellazione del box originario e inserimento nella regione
   /// </remarks>
   public class UserActionItem
   {
    private int myMacroAction = 0;
    private string myAction = string.Empty;
    private string myBusinessEngine = string.Empty;
    private ActionResult myActionResult = null;
    
    public int MacroAction
    {
        get { return myMacroAction; }
        set { myMacroAction = value; }
    }
    public string Action
    {
        get { return myAction; }
        set { myAction = value; }
    }
    public string BusinessEngine
    {
        get { return myBusinessEngine; }
        set { myBusinessEngine = value; }
    }
    public ActionResult ActionResult
    {
        get { return myActionResult; }
        set { myActionResult = value; }
    }

    public UserActionItem(string sBusinessEngine, int iMacroAction, string sAction, ActionResult oActionResult)
    {
        myMacroAction = iMacroAction;
        myAction = sAction;
        myActionResult = oActionResult;
        myBusinessEngine = sBusinessEngine;
    }
    public UserActionItem()
    {
    }

    public bool isValid()
    {
        return (!myAction.Trim().Equals("") && myActionResult!=null);
    }

    override public string ToString()
    {
        if (!string.IsNullOrEmpty(myAction))
            return myAction;
        else
            return null;
    }
   }

   /// <summary>
   /// Classe che identifica una determinata azione di più alto livello composta in alcuni casi 
   /// da più azioni di basso livello.
   /// </summary>
   /// <remarks>
   /// Esempio trasformazione di un box in una regione: 
   /// cancellazione del box originario e inserimento nella regione
   /// </remarks>
   public class UserAction
   {
      // ID dell'azione. Generato dal classe UndoRedoStack
      int myMacroAction = 0;
      private ObjectStore.state.GenericItemReference docID = null;

      //lista delle azioni elementari
      private List<UserActionItem> myUserActionItemList = new List<UserActionItem>();
      /// <summary>
      /// Viene memorizzato il contesto di validità 
      /// dell'azione
      /// (es. ModelWorkflowModel ecc.)
      /// </summary>
      private string context = string.Empty;
      private string description = string.Empty;

      public String Description
      {
         get { return description; }
         set { description = value; }
      }

      /// <summary>
      /// Costruttore
      /// </summary>
      public UserAction()
      {
         
      }

      /// <summary>
      /// Costruttore
      /// </summary>
      /// <param name="iMacroAction">ID dell'azione. Generato dal classe UndoRedoStack.GetNewActionID()</param>
      public UserAction(int iMacroAction)
      {
         this.myMacroAction = iMacroAction;
      }

      /// <summary>
      /// ID dell'azione. Generato dal classe UndoRedoStack
      /// </summary>
      public int MacroAction
      {
         get { return myMacroAction; }
         set { myMacroAction = value; }
      }

      /// <summary>
      /// Restituisce/Imposta il documento 
      /// </summary>
      public ObjectStore.state.GenericItemReference DocumentRef
      {
         get
         {
            return docID;
         }
         set
         {
            docID = value;
         }
      }
      /// <summary>
      /// Viene memorizzato il contesto di validità 
      /// dell'azione
      /// (es. ModelWorkflowModel ecc.)
      /// </summary>
      public string Context
      {
         get { return context; }
         set { context = value; }
      }
      /// <summary>
      /// Restituisce la lista delle azioni elementari
      /// </summary>
      public List<UserActionItem> UserActionItems
      {
         get { return myUserActionItemList; }
      }
      /// <summary>
      /// Restituisce l'azione elementare relativa all'indice specificato
      /// </summary>
      /// <param name="index">Indice</param>
      /// <returns>UserActionItem elementare</returns>
      public UserActionItem this[int index]
      {
         get { return myUserActionItemList[index]; }
      }

      /// <summary>
      /// Permette di aggiungere un'azione elementare alla lista delle azioni
      /// </summary>
      /// <param name="oItem">Azione elementare da aggiungere</param>
      public void Add(UserActionItem oItem)
      {
         this.myUserActionItemList.Add(oItem);
      }

      /// <summary>
      /// Funzione di controllo per verificare se la lista delle azioni è stata riempita o meno
      /// </summary>
      public bool IsEmpty
      {
         get { return myUserActionItemList.Count == 0; }
      }
   }
}
