using System;
using System.Collections.Generic;
using System.Diagnostics;
using ObjectStore.state;

namespace Executor
{
  internal class PositionalStack<ObjType>
  {
     /// <summary>
     /// Stack interna in cui memorizzare gli elementi
     /// </summary>
     protected List<ObjType> m_oInternalStack = new List<ObjType>();

     ///<summary>
    /// indica la posizione della azione attualmente eseguita
    /// nella stack
    /// inizialmente è
    /// -1 perchè non c'è nessuna azione da eseguire
    /// </summary>
    protected int m_iActualPosition = -1;

    /// <summary>
    /// Costruttore
    /// </summary>
    public PositionalStack()
    {
    }

    /// <summary>
    /// Posizione attuale all'interno dello stack
    /// </summary>
    public int Position
    {
      get { return this.m_iActualPosition; }
    }

    /// <summary>
    /// Numero elementi memorizzati nello stack
    /// </summary>
    public int ElementsCount
    {
      get { return this.m_oInternalStack.Count; }
    }

    /// <summary>
    /// Permette di aggiungere l'elemento specificato allo stack
    /// in cima. Il controllo di eventuali azioni di Redo non svolte viene svolto
    /// dalla routine chiamante
    /// </summary>
    /// <param name="oAction">Elemento da aggiungere</param>
    public bool AddOnTop(ObjType oAction)
    {
      if (!this.m_oInternalStack.Contains(oAction))
      {
        m_oInternalStack.Add(oAction);
        // Sposto l'indice dell'azione corrente alla fine della lista
        this.m_iActualPosition = this.m_oInternalStack.Count - 1;
        return true;
      }
      else
      {
        return false;
      }
    }


    /// <summary>
    /// Permette di aggiungere l'azione a quelle già presenti nello stack
    /// </summary>
    /// <param name="oAction">Azione da aggiungere allo stack</param>
    public bool Add(ObjType oAction)
    {
      //Per prima cosa bisogna eliminare tutte le azioni di Redo non svolte
      //precedentemente
      RemoveAfterActualPosition();
      return AddOnTop(oAction);
    }

    /// <summary>
    /// Restituisce la lista di tutti gli oggetti contenuti all'interno dello stack
    /// </summary>
    internal List<ObjType> ObjectsList
    {
      get
      {
        return new List<ObjType>(this.m_oInternalStack);
      }
    }

    /// <summary>
    /// Permette di cancellare gli oggetti contenuti nello stack
    /// </summary>
    internal void ClearAll()
    {
      if (this.m_oInternalStack != null)
        this.m_oInternalStack.Clear();
      this.m_iActualPosition = -1;
    }

    /// <summary>
    /// Muove la posizione corrente in alto
    /// </summary>
    public void MoveNext()
    {
      if (this.m_iActualPosition < this.m_oInternalStack.Count)
        this.m_iActualPosition++;
    }

    /// <summary>
    /// Muove la posizione corrente in basso
    /// </summary>
    public void MovePrevious()
    {
      if (this.m_iActualPosition > -1)
      {
        this.m_iActualPosition--;
      }
    }
    /// <summary>
    /// Indica se la posizione attuale corrisponde alla cima dello stack (ovvero all'ultima posizione)
    /// </summary>
    public bool isOnTop()
    {
      if (this.m_iActualPosition == this.m_oInternalStack.Count - 1) return true;
      else return false;
    }
    /// <summary>
    /// Indica se la posizione attuale è oltre l'ultima azione in ordine di tempo
    /// </summary>
    public bool isBeyondTop()
    {
      if (this.m_iActualPosition >= this.m_oInternalStack.Count) return true;
      else return false;
    }
    /// <summary>
    /// Restituisce l'elemento alla posizione attuale
    /// </summary>
    /// <returns>Elemento alla posizione attuale dello stack</returns>
    public ObjType GetActual()
    {
      if (this.m_iActualPosition > -1 && this.m_iActualPosition < this.m_oInternalStack.Count)
      {
        return this.m_oInternalStack[this.m_iActualPosition];
      }
      else
      {
        return default(ObjType);
      }
    }
    /// <summary>
    /// Rimuove tutti gli elementi dall'azione attualmente in esecuzione fino alla cima dello stack
    /// </summary>
    public void RemoveAfterActualPosition()
    {
      if (this.m_iActualPosition < this.m_oInternalStack.Count)
      {
        if (this.m_iActualPosition > -1)
        {
          if (this.m_iActualPosition < this.m_oInternalStack.Count - 1)
          {
            m_oInternalStack.RemoveRange(this.m_iActualPosition + 1, this.m_oInternalStack.Count - this.m_iActualPosition - 1);
          }
          else
          {
            m_oInternalStack.RemoveRange(this.m_iActualPosition, this.m_oInternalStack.Count - this.m_iActualPosition - 1);
          }
        }
        else
        {
          m_oInternalStack.RemoveRange(0, this.m_oInternalStack.Count);
        }
      }
    }

    /// <summary>
    /// Rimuove la prima azione dallo stack per liberare spazio
    /// </summary>
    public void RemoveFirstAction()
    {
      if (this.m_oInternalStack.Count > 0)
      {
        m_oInternalStack.RemoveAt(0);
        this.m_iActualPosition--;
      }
    }
    /// <summary>
    /// Resituisce l'elemento alla posizione indicata
    /// </summary>
    /// <param name="index">Posizione nello stack contente l'elemento da restituire</param>
    /// <returns>Oggetto puntato dall'indice</returns>
    internal ObjType this[int index]
    {
      get
      {
        if (index > -1 && this.m_oInternalStack.Count > index)
        {
          return this.m_oInternalStack[index];
        }
        else
        {
          return default(ObjType);
        }
      }

    }
  }
  /// <summary>
  /// Gestore di Undo/Redo
  /// </summary>
  public class UndoRedoStack
  {
    /// <summary>
    /// La stack è caricata
    /// </summary>
    public const int STACK_OK = 0;
    /// <summary>
    /// Non si trova la stack
    /// </summary>
    public const int STACK_UNKNOWN = -1;

    private PositionalStack<UserAction> myStack = new PositionalStack<UserAction>();

    private UInt64 memLimit = UInt64.MaxValue;
    private int iActionCounter = 0;
    private UInt64 memUsage = 0;
    private static int stackLimit = Int32.MaxValue;
    private static int stackMin = 0;
    private static PerformanceCounter RamCounter = null;

    static UndoRedoStack()
    {
        try
        {
            if (!PerformanceCounterCategory.CounterExists("Available MBytes", "Memory"))
            {
                // a counter created here is never written: it reads 0 free MBytes, which would drop
                // every pushed action (Mono has no Windows "Memory" category), so no counter is read
                return;
            }

            RamCounter = new PerformanceCounter("Memory", "Available MBytes");
        }
        catch (Exception)
        {
            // impossibile leggere il contatore di memoria libera
        }
    }

    /// <summary>
    /// Costruisce il gestore di UNDO/REDO
    /// </summary>
    public UndoRedoStack()
    {
    }

    /// <summary>
    /// Restituisce se un'azione può essere annullata
    /// </summary>
    public bool CanUndo
    {
      get
      {
        if ((myStack.ElementsCount > 0) &&
            (myStack.Position > -1))
          return true;
        else return
          false;
      }
    }
    /// <summary>
    /// Restituisce se un'azione può essere ripetuta
    /// </summary>
    public bool CanRedo
    {
      get
      {
        if ((myStack.ElementsCount > 0) &&
            (!myStack.isOnTop()))
          return true;
        else return
          false;
      }
    }
    /// <summary>
    /// Cancella tutta la stack
    /// </summary>
    internal void ClearAll()
    {
        myStack.ClearAll();
    }

    /// <summary>
    /// Restituisce un nuovo ID valido utilizzabile per le 'azioni 'atomiche
    /// </summary>
    /// <returns>ID valido utilizzabile per le azioni 'atomiche</returns>
    public int GetNewActionID()
    {
      iActionCounter++;
      return iActionCounter;
    }

    /// <summary>
    /// Aggiunge un'azione all'interno dello stack
    /// </summary>
    /// <param name="oAction">Azione da aggiungere</param>
    /// <param name="isRedo">Parametro che indica se l'azione
    /// è di Undo o di Redo </param>
    /// <returns>Restituisce lo stato dello stack</returns>
    public int Push(UserAction oAction, bool isRedo)
    {
        if (isRedo)
        {
            //bisogna incrementare l'indice in quanto in precedenza
            //sarà stata fatta un'operazione di pop
            myStack.MoveNext();
            
        }
        else
        {
            if (!myStack.isOnTop())
                RemoveAfterActualPosition();
            if (this.myStack.Add(oAction))
            {
                //verifico se il numero di azioni ha raggiunto il limite...
                CheckLimits(oAction);
            }
            return STACK_OK;
        }
        return STACK_UNKNOWN;
    }
    /// <summary>
    /// Restituisce l'elemento relativo all'azione da eseguire. L'elemento restituito verrà eseguito 
    /// solo chiamando il metodo PoUndo/PopRedo relativo in base all'operazione svolta
    /// </summary>
    /// <param name="undo">true-->undo altrimenti redo</param>
    /// <returns>Elemento relativo all'azione da svolgere</returns>
    public UserAction PreviewUndoRedoAction(bool undo)
    {
      UserAction oAction = null;
      if (undo)
      {
        if (myStack.isBeyondTop())
          myStack.MovePrevious();
        oAction = myStack.GetActual();
      }
      else
      {
        myStack.MoveNext();
        oAction = myStack.GetActual();
        myStack.MovePrevious();
      }
      return oAction;
    }
    /// <summary>
    /// Restituisce l'azione in cima allo stack e la cancella
    /// </summary>
    /// <returns>Elemento in cima allo stack</returns>
    public UserAction PopUndo()
    {
      if (myStack.isBeyondTop())
        myStack.MovePrevious();
      UserAction oAction = myStack.GetActual();
      //muovo l'indice alla posizione precedente
      myStack.MovePrevious();
      return oAction;
    }
    /// <summary>
    /// Ritorna l'elemento che l'azione Redo deve ripristinare
    /// </summary>
    /// <returns>Elemento che l'azione Redo deve ripristinare</returns>
    public UserAction PopRedo()
    {
      myStack.MoveNext();
      return myStack.GetActual();
    }

    /// <summary>
    /// Rimuove tutte le azioni successive all'azione attualmente in esecuzione. Attenzione tale
    /// modifica è permanente e non è reversibile in quanto elimina definitivamente numero buffer dalla lista
    /// di Redo.
    /// </summary>
    public void RemoveAfterActualPosition()
    {
        myStack.RemoveAfterActualPosition();
        //risetto la memoria...
        memUsage = 0;
        for (int i = 0; i < myStack.ElementsCount; i++)
        {
            memUsage += this.MemUsageForItem(this.myStack[i]);
        }
    }

    /// <summary>
    /// Cancella tutti gli azioni in relazione all'identificativo indicato da MacroAction
    /// </summary>
    /// <param name="iMacroAction">Identificativo dell'azione</param>
    public void Remove(int iMacroAction)
    {
      bool resetNeeded = false;
      UserAction oAction = null;
      oAction = this.myStack.GetActual();
      while (oAction != null && oAction.MacroAction == iMacroAction)
      {
        resetNeeded = true;
        //cancello tutti le azioni aventi lo stesso MacroAction
        oAction = this.PopUndo();
      }
      if (resetNeeded)
      {
        this.RemoveAfterActualPosition();
      }
    }

    internal System.Collections.Generic.List<UserAction > ActionsList
    {
      get
        {
          return myStack.ObjectsList;
        }
    }
    /// <summary>
    /// Imposta i limiti per lo stack
    /// </summary>
    /// <param name="aAction"></param>
    private void CheckLimits(UserAction aAction)
    {
        bool stackEcceeding = false;
        this.memUsage += this.MemUsageForItem(aAction);

        // controllo numero azioni...
        while (this.myStack.ElementsCount > StackLimit && this.myStack.ElementsCount > 0)
        {
            // cancello la prima azione dalla stack
            UInt64 mem = this.MemUsageForItem(this.myStack[0]);
            this.myStack.RemoveFirstAction();

            this.memUsage -= mem;
            stackEcceeding = true;
        }

        // controllo limite di memoria fisico...
        if (this.memUsage > this.memLimit)
        {
            while (this.memUsage > this.memLimit)
            {
                // pulisco header del path None NecessariaAzioni fino al raggiungimento
                // dello spazio necessario
                if (this.myStack.ElementsCount > StackMinimum)
                {
                    UInt64 mem = this.MemUsageForItem(this.myStack[0]);
                    this.myStack.RemoveFirstAction();
                    this.memUsage -= mem;
                }
                stackEcceeding = true;
            }
        }
        else if (this.FreePhysicalMemory <= 0)
        {
            // qui dando una occhiata alla ram disponibile del sistema operativo
            // visto che non lo faccio ogni volta

            // pulisco header del path None NecessariaAzioni fino al raggiungimento
            // dello spazio necessario
            if (this.myStack.ElementsCount > StackMinimum)
            {
                UInt64 mem = this.MemUsageForItem(this.myStack[0]);
                this.myStack.RemoveFirstAction();
                this.memUsage -= mem;
            }
            stackEcceeding = true;
        }
        else
        {
            stackEcceeding = false;
        }
        if (stackEcceeding)
        {
            GC.Collect(0);
        }
    }

    private UInt64 MemUsageForItem(UserAction oAction) 
    {
        return 0;
    }

    /// <summary>
    /// Restituisce il valore del limite imposto per la memoria in uso
    /// </summary>
    public UInt64 MemLimit
    {
      get { return this.memLimit; }
      set { this.memLimit = value; }
    }

    /// <summary>
    /// Restituisce il valore del limite imposto agli elementi dello stack
    /// </summary>
    public static int StackLimit
    {
        get { return UndoRedoStack.stackLimit; }
        set { UndoRedoStack.stackLimit = value; }
    }

    /// <summary>
    /// Restituisce il numero minimo di elementi che devono sempre essere nello stack.
    /// </summary>
    public static int StackMinimum
    {
        get { return UndoRedoStack.stackMin; }
        set { UndoRedoStack.stackMin = value; }
    }

    /// <summary>
    /// Returns the number of Megabytes of free physical memory installed on the machine.
    /// (that's why it's an unsigned integer; it should never be less than zero!)
    /// </summary>
    public UInt64 FreePhysicalMemory
    {
        get
        {
            if (UndoRedoStack.RamCounter != null)
            {
                return Convert.ToUInt64(UndoRedoStack.RamCounter.NextValue());
            }
            else
            {
                return UInt64.MaxValue;
            }
        }
    }
  }
}
