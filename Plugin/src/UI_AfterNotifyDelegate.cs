using ObjectStore.state;

namespace Plugin
{
	/// <summary>
	/// Handles UI refresh to undo, redo, cut, copy and paste calls
	/// </summary>
	public delegate void UndoRedoNotificationDelegate();

	/// <summary>
	/// Handles after operation events fired by the Plugin Manager toward some plugin
	/// </summary>
	public delegate void AfterNotifyDelegate(string sAction, IManagedDocument oDocument, object oData);
}
