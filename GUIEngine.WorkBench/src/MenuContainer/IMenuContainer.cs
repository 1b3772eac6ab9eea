using System;
using System.Collections.Generic;
using GUIEngine.WorkBench.ControlEventArgs;

namespace GUIEngine.WorkBench.MenuContainer
{
  // Delegados
  public delegate void EventRepaintDelegate();
  public delegate void EventCreateDelegate();

  public delegate void EventMainMenuBeforeClickDelegate (object sender, ICancelEventArgs e, IEventElementParams otherElements);

  public delegate void EventMainMenuClickDelegate(object sender, IEventArgs e, IEventElementParams otherElements);

  public delegate void EventPopupMenuClickDelegate (object sender, IEventArgs e, IEventElementParams otherElements);

  public delegate void EventMainBeforeDropDown (object sender, IEventArgs e, IEventElementParams otherElements);

  public delegate void EventToolbarClickDelegate(object sender, IEventArgs e, IEventElementParams otherElements);
  public delegate void EventToolbarSelectDelegate(object sender, IEventArgs e, IEventElementParams otherElements);
  public delegate void EventToolbarComboBoxChangeSelectedDelegate(object sender, IEventArgs e, IEventElementParams otherElements);
  public delegate void EventToolbarComboBoxKeyUpDelegate(object sender, IEventArgs e, IEventElementParams otherElements);
  public delegate void EventToolbarLeaveDelegate(object sender, IEventArgs e, IEventElementParams otherElements);

	/// <summary>
	/// Summary description for IMenuContainer.
	/// </summary>
	public interface IMenuContainer
	{ 
    event EventRepaintDelegate Repaint;
    event EventCreateDelegate Create;

		List<IMenuItem> MenuBars();
		
    int Count {get;}

		IMenuItem Search(string Name);
		
    void Show(string Context, bool Refresh);
		
    void Hide(string Context, bool Refresh);
  		
    void Show(string[] ObjectToShow);
		
    void Hide(string[] ObjectDontHide);

		void ShowToolbar(string Context, string Name, bool Visible);

		int Add(string Name, string Text, string Context, Int16 Type);

    void InitializeMainFrameBarManagement(object mdiContainer, int visualStyle);

    void Attach2MainForm(object mainMenu); 

		void RegisterControlPopup(object contextControl,string popupmenuName);

    void LockFromUpdate();

    void UnLockFromUpdate();

    bool Updating {get;}

    void RefreshIDE();

    /// Funciones para cargar o salvar el layout mediante el código
    void LoadLayout();
    void LoadLayout(string Context);

    void SaveLayout();
    void SaveLayout(string Context);

    void Dispose();
    
    void AddToExpiredList(string[] menus, string[] toolbars, string[] popups);
	}

  /// <summary>
  /// Summary description for IMenuItem.
  /// </summary>
	public interface IMenuItem
	{
    // Nombre del MenuItem asociado a la colección
		string Name {get;set;}

    // Título que se mostrará en el menú
    string Text {get;set;}
		
    // Contexto del documento
    string Context {get;set;}
		
    // Para el juego de acciones
    Int16 ID {get;set;}

    // Visible del documento asociado a la colección
		bool Visible {get;set;}

    // Manejador del MenuItem
    System.ComponentModel.Component Component{ get; set; }
  }

	public interface IMenuItem_MenuBar
	{
    event EventMainMenuClickDelegate MenuItem_Click;
    event EventMainBeforeDropDown MenuItem_BeforeDropDown;
		// Agregar items a la barra de menú pasando el key de la imagen
		int AddItem(string Context, string Name, string ImageKey);
		
    // Agregar items a la barra de menú pasando el indice de la imagen
		int AddItem(string Context, string Name, int ImageIndex);

    // Agregar items a la barra de menú pasando el key de la imagen y la info asociada de los atajos de teclado
    int AddItem(string Context, string Name, string ImageKey, string[] ShortcutInfo);

    // Agregar items a la barra de menú pasando el indice de la imagen y la info asociada de los atajos de teclado
    int AddItem(string Context, string Name, int ImageIndex, string[] ShortcutInfo);

    // Agregar items a la barra de menú con nombre, icono, texto pasando el key de la imagen
		int AddItem(string Context, string Name, string ImageKey, string Text, string Parent);
		
    // Agregar items a la barra de menú con nombre, icono, texto pasando el indice de la imagen
		int AddItem(string Context, string Name, int ImageIndex, string Text, string Parent);

    // Agregar items a la barra de menú con nombre, icono, texto pasando el key de la imagen y la info asociada de los atajos de teclado
		int AddItem(string Context, string Name, string ImageKey, string Text, string Parent, string[] ShortcutInfo);

    // Agregar items a la barra de menú con nombre, icono, texto pasando el indice de la imagen y la info asociada de los atajos de teclado
    int AddItem(string Context, string Name, int ImageIndex, string Text, string Parent, string[] ShortcutInfo);

		// Agregar una opción principal o item de primer nivel a la barra de menú pasando el key de la imagen
    int AddNodeItem(string Context, string Name, string ImageKey, string Text);
		
    // Agregar una opción principal o item de primer nivel a la barra de menú pasando el indice de la imagen
		int AddNodeItem(string Context, string Name, int ImageIndex, string Text);

    // Agregar nodo a la barra de menú con nombre, icono, texto pasando el key de la imagen
    int AddNodeItem(string Context, string Name, string ImageKey, string Text, string Parent);

    int AddNodeItem(string Context, string Name, int ImageIndex, string Text, string Parent);

    // Agrega la lista del menú de ventanas MDI
		int AddItemMDIList(string Context, string Name, string Text, string Parent);
		
    // Borrar subnodos al nodo padre
    int RemoveSubNodes(string Parent, string nodeName);
		
    // Retorna la Barra de nodos de la Ventana actual
		object MDIListBarItem {get;}
		
    // Activar o desactivar todos los items
		void EnableAllItems(bool enable);
		
    void VisibleAllItems(string nodeId, string context, bool visible);
		
    // Insertar una linea separadora
		void AddSeparator(string FirstItem);
		
    // Insetar un item antes de un ItemID cualquiera pasando el key de la imagen
    int InsertItem (string Context, string Name, string ImageKey, string Text, string ItemID);
		
    // Insetar un item antes de un ItemID cualquiera pasando el indice de la imagen
		int InsertItem (string Context, string Name, int ImageIndex, string Text, string ItemID);
		
    // Insetar un item cualquiera pasando el key de la imagen y la posicion
    int InsertItem (string Context, string Name, string ImageKey, string Text, string ItemID, int Pos);

		// Insetar un item cualquiera pasando el indice de la imagen y la posicion
		int InsertItem (string Context, string Name, int ImageIndex, string Text, string ItemID, int Pos);

    // Insetar un item cualquiera y la info asociada de los atajos de teclado pasando el key de la imagen
    int InsertItem (string Context, string Name, string ImageKey, string Text, string ItemID, string[] ShortcutInfo);

		// Insetar un item cualquiera y la info asociada de los atajos de teclado pasando el indice de la imagen
		int InsertItem (string Context, string Name, int ImageIndex, string Text, string ItemID, string[] ShortcutInfo);

    // Insetar un item cualquiera y la info asociada de los atajos de teclado pasando el key de la imagen
    int InsertItem (string Context, string Name, string ImageKey, string Text, string ItemID, int Pos, string[] ShortcutInfo);

    // Insetar un item cualquiera y la info asociada de los atajos de teclado pasando el indice de la imagen
    int InsertItem (string Context, string Name, int ImageIndex, string Text, string ItemID, int Pos, string[] ShortcutInfo);
    
    // Eliminar item
    int DeleteItem (string menuID);

    // Habilitar-Deshabilitar
    void ItemEnable(string ItemID, bool State);

    // Habilitar-Deshabilitar los submenues
    void ItemEnableSubitems(string ItemID, bool State);

   
    // Cambiar el texto de un item
    void SetItemText(string ItemID, string ItemNewText);

    // Cambiar el texto de un item
    void SetItemText(string Context, string OldCaption, string NewCaption);
    
    // Visible
    void ItemVisible(string ItemID, bool State);
    
    // Checked
    void ItemChecked(string ItemID, bool State);
    
    // Comprueba si un item está activado
    bool IsItemEnable(string ItemID);

    // Comprueba si un item está visble
    bool IsItemVisible(string ItemID);

    // Comprueba si un item está chequeado
    bool IsItemChecked(string ItemID);

    // Busqueda en la barra principal de un item determinado
    object FindItem(string ItemID);

    // Retorna un array con los IDs de la barra principal
    string[] GetItemsIDs();

    // Retorna array de Contextos
    List<string> Contexts();

    // Imagenes asociadas a los items
    GUIEngine.WorkBench.ControlContainer.IControlItem_ImageList ImageList {get; set;}
    
    // Objeto de la barra de menús dependiente de la plataforma
    object MenuBarObject {get; set;}

		// Visibilidad de la barra
		void Show(string Context);
		
    // Visibilidad de la barra
		void Hide(string Context);

		// Mostrar barra
		bool ShowMenu {set;}
	}

  public interface IMenuItem_PopupMenu
  {
    event EventPopupMenuClickDelegate PopupMenuItem_Click;
    event EventPopupMenuClickDelegate PopupMenuItem_BeforePopup;
    event EventPopupMenuClickDelegate PopupMenuItem_PopupClosed;

    bool IsBlockPopup {get; set;}

    // Agregar items a la barra de menú
		int AddItem(string Context, string Name, string ImageKey, string Text);
		
    int AddItem(string Context, string Name, int ImageIndex, string Text);
		
    // Agregar items a la barra de menú
		int AddItem(string Context, string Name, string ImageKey, string Text, string Parent);
		
    int AddItem(string Context, string Name, int ImageIndex, string Text, string Parent);
		
    // Agregar una opción principal o item de primer nivel a la barra de menú
    int AddNodeItem(string Context, string Name, string ImageKey, string Text);
		
    int AddNodeItem(string Context, string Name, int ImageIndex, string Text);

    // Agregar nodo a la barra de menú
    int AddNodeItem(string Context, string Name, string ImageKey, string Text, string Parent);

    int AddNodeItem(string Context, string Name, int ImageIndex, string Text, string Parent);

    // Insertar una linea separadora
    void AddSeparator(string FirstItem);

    // Insetar un item antes de un ItemID cualquiera
    int InsertItem (string Context, string Name, string ImageKey, string Text, string ItemID);

    int InsertItem (string Context, string Name, int ImageIndex, string Text, string ItemID);
		
    // Insetar un item cualquiera
    int InsertItem (string Context, string Name, string ImageKey, string Text, string ItemID, int Pos);

    int InsertItem (string Context, string Name, int ImageIndex, string Text, string ItemID, int Pos);

    // Habilitar-Deshabilitar
    void ItemEnable(string ItemID, bool State);
    
    // Visible
		void ItemVisible(string ItemID, bool State);
    
    // Checked
    void ItemChecked(string ItemID, bool State);
    
    // Comprueba si un item está activado
    bool IsItemEnable(string ItemID);

    // Comprueba si un item está visble
    bool IsItemVisible(string ItemID);

    // Comprueba si un item está chequeado
    bool IsItemChecked(string ItemID);

    // Busqueda en la barra principal de un item determinado
    object FindItem(string ItemID);

    // Eliminar item
    int DeleteItem (string ItemID);

    GUIEngine.WorkBench.ControlContainer.IControlItem_ImageList ImageList {get; set;}
    
    void EnableAllItems(bool bEnable);
    
    void VisibleAllItems(bool visible);

    void Show(GUIEngine.WorkBench.ControlContainer.IControlItem item, GUIEngine.WorkBench.ControlContainer.IPoint p);

    void Close();

    /// Comparte la misma logica de show del item
    void Show(object item, GUIEngine.WorkBench.ControlContainer.IPoint p);

    object OwnerControlObj {get;}
    
    /// Establece el texto del item con ItemName y devuelve el anterior
    string SetItemText(string ItemName, string NewItemText);
    
    /// Retorna el valor actual de texto que tiene el item ItemName
    string GetItemText(string ItemName);
  }

	public interface IMenuItem_ToolBar
	{
    event EventToolbarClickDelegate ToolbarItem_Click;
    event EventToolbarSelectDelegate ToolbarItem_Select;
    event EventToolbarComboBoxChangeSelectedDelegate ToolbarItem_ComboBoxChangeSelected;
    event EventToolbarComboBoxKeyUpDelegate ToolbarItem_ComboBoxKeyUp;

    int AddItem(string Context, string Name, string ImageKey);
		
    int AddItem(string Context, string Name, int ImageIndex);
		
    int AddItem(string Context, string Name, string ImageKey, string Text, string Tooltip);
		
    int AddItem(string Context, string Name, int ImageIndex, string Text, string Tooltip);

		int AddDropDown(string Context, string Name, string ImageKey, string Text, string Tooltip);
		
    int AddDropDown(string Context, string Name, int ImageIndex, string Text, string Tooltip);
		
    void AddDropDownItem(string parentDropDownId, string Name, int ImageIndex, string Text, string Tooltip);
		
    void AddDropDownItem(string parentDropDownId, string Name, string ImageKey, string Text, string Tooltip);
		
    void ItemToolTip(string ItemID, string toolTip);

    void ItemText(string ItemID, string text);
    
    string GetItemText(string ItemID);

    // Combo box access
    int AddCombo(string Context, string Name, int ImageIndex, string Text, string Tooltip);
		
    int AddCombo(string Context, string Name, string ImageKey, string Text, string Tooltip);
		
    void ComboSetAutocompleteMode(string Name, bool bAutocompleteMode);
		
    int ComboGetItemsCount(string name);

    string ComboGetToolTip(string name);
    
    void ComboSetToolTip(string name, string toolTipToSet);
		
    bool ComboItemSetListBox(string Name, GUIEngine.WorkBench.ControlContainer.IListBox lb);
		
#if WRAPPER_CONTROLS // ClListBox, the IListBox wrapper, is not in the sources; nothing calls this
    GUIEngine.WorkBench.ControlContainer.IListBox ComboItemGetListBox(string Name);
#endif
		
    void ComboSetSelectedItem(string name, int itemID);
		
    void ComboSetByItemValue(string name, object itemObject);
		
    void ComboSetText(string name, string text);
		
    string ComboGetSelectedItem(string name);
		
    object ComboGetSelectedObjectItem(string name);
		
    void ComboEditable(string name, bool editable);
		
    void ComboSetChoiceList(string name, string[] choiceList);
		
    void ComboSetMinWidth(string name, int minWidth);
		
    string[] ComboGetChoiceList(string name);
		
    void ComboSetDisplayMember(string name, string displayMember);
		
    void ComboSuspendLayout(string name);
		
    void ComboResumeLayout(string name, bool performLayout);
		
    void ComboAddChoiceItem(string name, string simpleItem);
		
    void ComboAddChoiceItem(string name, object simpleItem, string displayMember);
		
    void ComboAddRangeChoiceItems(string name, object[] simpleItems, string displayMember);
		
    void ComboRemoveChoiceItem(string name, string simpleItem);
		
    void ComboRemoveChoiceItem(string name, int index);
		
    void ComboClearAllItem(string name);
		
    void ComboSetBackgroundColor(string name, System.Drawing.Color bkgndColor);
		
    void ComboSetForegroundColor(string name, System.Drawing.Color fgndColor);

    void ExclusiveCheck(string itemID);

    int InsertItem (string Context, string Name, int ImageIndex, string Text, string Tooltip, Int16 Pos);

    // Insertar un item antes de
    int InsertItem (string Context, string Name, int ImageIndex, string Text, string Tooltip, string NextItemID);

    void AddSeparator(string FirstItem);

    // Eliminar item
    int DeleteItem (string ItemID);

    // Habilitar-Deshabilitar
    void ItemEnable(string ItemID, bool State);
    
    // Visible
    void ItemVisible(string ItemID, bool State);
    
    // Checked
    void ItemChecked(string ItemID, bool State);

    // A veces una imagen es la pulsada y la otra la despulsada
    bool ItemSetImageByCode(string ItemID, string imageCode);
    
    // Comprueba si un item está activado
    bool IsItemEnable(string ItemID);

    // Comprueba si un item está visble
    bool IsItemVisible(string ItemID);

    // Comprueba si un item está chequeado
    bool IsItemChecked(string ItemID);

    // Busqueda en la barra principal de un item determinado
    object FindItem(string ItemID);

    // Imagenes asociadas a los items
    GUIEngine.WorkBench.ControlContainer.IControlItem_ImageList ImageList {get; set;}

    void Show(string Context);
		
    void Hide(string Context);

		// Mostrar barra
		bool ShowToolBar {set;}

		// Activar o desactivar los items
		bool EnableAllItem {set;}

		bool Visible {get; set;}
	}
}
