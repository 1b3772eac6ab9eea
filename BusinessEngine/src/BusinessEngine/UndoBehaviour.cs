namespace BusinessEngine
{
	/// <summary>
	/// <para>This enumerative class defines the behaviour about undo, which indicates if an action can be undone.
	/// <br>Yes_CanUndo : this action can be undone</br>
	/// No_Neutral : this action can't be undone. If you execute this action, you can't undo it but you will not delete the action stack. So, a previous 
	/// action that you could take back will keep this availability through this action that is unable to be undone
	/// No_ClearStack :  this action can't be undone because undo stack will be empty. If you undo actions and after you execute this action all actions in redo stack will be lost.
	/// </para>	
	/// </summary>
	/// <seealso cref="IBusinessEngineAction"/>
	public enum UndoBehaviour
	{
		Yes_CanUndo,
		No_Neutral,
		No_ClearStack,
		// the executor's names for the same three behaviours
		Transactional = Yes_CanUndo,
		NoTransactional = No_Neutral,
		ClearUndoRedoStack = No_ClearStack
    }
}
