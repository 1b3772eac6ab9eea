using System;
using System.Collections.Generic;

namespace GUIEngine.WorkBench.DocumentContainer
{
  public delegate void EventPageChangedDelegate(object sender, IEventElementParams otherElements);
  public delegate void EventPageLoadedDelegate(IEventElementParams otherElements);
  public delegate void EventPageGotFocusDelegate(object sender, System.EventArgs e);
  public delegate void EventPageCloseRequestDelegate(object sender, ControlEventArgs.ITabControlCancelEventArgs e, IEventElementParams otherElements);

	/// <summary>
	/// Summary description for IDocumentContainer.
	/// </summary>
	public interface IDocumentContainer
	{ 
    event EventPageCloseRequestDelegate PageCloseRequest;
    event EventPageChangedDelegate PageChanged;
    event EventPageLoadedDelegate PageLoaded;
    event EventPageGotFocusDelegate PageGotFocus;

    // Retorna una colección con todos los documentos
		List<IDocumentItem> Documents();
		
    // Retorna una colección con todos los documentos asociados a un contexto
		List<IDocumentItem> Documents(string context);

    // Dice si existen documentos con dicho contexto
    bool HasDocuments(string context);

    // Retorna una colección con todos los contextos disponibles
    List<string> Contexts();

    // Número de documentos
    int Count {get;}

    // Busca el documento asociado con name
    IDocumentItem Search(string Name);

    IDocumentItem SearchByText(string Name);

    // Retorna el documento seleccionado dentro de la colección, excepto los documentos de la ide
    IDocumentView Selected();

    // Retorna el documento seleccionado dentro del contexto
    IDocumentItem Selected(string Context);

		// Muestra los documentos asociados a un determinado contexto
		void Show(string Context, bool Refresh);
    // Muestra los documentos asociados a un determinado contexto, pero sólo selecciona 1
    void ShowEx(string Context, bool Refresh);

    // Muestra el documento (si éste está dentro de la colección)
    void ShowItem(IDocumentItem item);

    // Muestra el documento (si éste está dentro de la colección), haciendo que se seleccione su tab
    void ShowItemEx(IDocumentItem item);

    void ShowForceItemEx(IDocumentItem item);

    // Oculta los documentos asociados al contexto
		void Hide(string Context, bool Refresh);
		
    void Remove(string Context, string Name);
    void RemoveEx(string Context, string FullName);

    int Add(string Name, string Text, string Context, IDocumentView Document);
    int Add(string Name, string Text, string Context, IDocumentView Document, bool Hidden);

		void InitializeTabbedMDIManagement(object mdiContainer, int visualStyle);
		
    void LockFromUpdate();
    void UnLockFromUpdate();
    bool Updating {get;}

		void RefreshIDE();

    // Funciones para cargar o salvar el layout mediante el código
    void LoadLayout(string context);
    void SaveLayout(string context);

		void Dispose();
		
    bool TabbedMDIOn {get; set;}

    bool SetTabFocus(string Context,string docname);
    void Rebalance();

    void ShowGlobalDocs();

    bool HasFocusTabPage(string Text);

    object MDIManagerControl {get;}
    object DockingManagerControl {get;set;}

    void UpdateTitleDocument (string docName, string title);
  }

  /// <summary>
  /// Summary description for IDocumentItem.
  /// </summary>
	public interface IDocumentItem
	{
    // Nombre del documento asociado a la colección
		string Name {get;set;}

    // Texto asociado a la propiedad visible, si multilanguage -> vacio
    string Text {get;set;}
		
    // Contexto del documento
    string Context {get;set;}
		
    // Visible del documento asociado a la colección
		bool Visible {get;set;}

    // Manejador del documento
    IDocumentView Document {get;set;}

    // Dice si el documento se ve por defecto o no (sirve para documentos globales)
    bool Hidden { get; set;}
	}

	public interface IDocumentView
	{
		// Dice si el documento está visible
		bool Visible {get;set;}

		// Títlo
		string Text {get;set;}

		// Asocia el GUIEngine
		IGUIEngine SetGUIEngine {set;}

    // Objeto manejador de documento
    object InnerForm {get;}
	}
}
