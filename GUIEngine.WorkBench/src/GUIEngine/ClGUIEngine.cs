using System;

using System.Windows.Forms;

using GUIEngine.WorkBench;
using GUIEngine.WorkBench.ControlContainer;
using GUIEngine.WorkBench.DocumentContainer;


namespace GUIEngine {
	public class ClGUIEngine : IGUIEngine {
		private ClWorkBench workbench;

		public ClGUIEngine(object mainForm) {
			if (workbench == null) {
				workbench = new ClWorkBench(mainForm);
			}
		}

		public IWorkBench WorkBench { get { return workbench; } }
		public IControlContainer Controls { get { return workbench.Controls; } }

		private string ToolBarNativeEventName(string eventName) {
			switch (eventName) {
				case "Click":
					return "ToolbarItem_Click";
				case "ComboBoxChangeSelected":
					return "ToolbarItem_ComboBoxChangeSelected";
			}
			return null;
		}

		private string MenuBarNativeEventName(string eventName) {
			switch (eventName) {
				case "BeforeClick":
					return "MenuItem_BeforeClick";
				case "Click":
					return "MenuItem_Click";
			}
			return null;
		}

		private string PropertyGridNativeEventName(string eventName) {
			switch (eventName) {
				case "Click":
					return "PropertyGridItem_Click";
				case "Item_Changed":
					return "PropertyGridItem_Changed";
			}
			return null;
		}

		private string PopupMenuNativeEventName(string eventName) {
			switch (eventName) {
				case "Click":
					return "PopupMenuItem_Click";
			}
			return null;
		}

		private string TreeViewNativeEventName(string eventName) {
			switch (eventName) {
				case "DoubleClick":
					return "TreeViewItem_DoubleClick";
				case "Click":
					return "TreeViewItem_Click";
				case "AfterCollapse":
					return "TreeViewItem_AfterCollapse";
				case "AfterExpand":
					return "TreeViewItem_AfterExpand";
				case "MouseUp":
					return "TreeViewItem_MouseUp";
				case "KeyUp":
					return "TreeViewItem_KeyUp";
			}
			return null;
		}

		private string ListViewNativeEventName(string eventName) {
			switch (eventName) {
				case "DoubleClick":
					return "ListViewItem_DoubleClick";
			}
			return null;
		}

		private string GroupBarNativeEventName(string eventName) {
			switch (eventName) {
				case "Click":
					return "GroupBar_Click";
				case "ItemClick":
					return "GroupBarItem_Click";
			}
			return null;
		}

		private string GetNativeEventName(object controlToBind, string eventName) {
			if (controlToBind is GUIEngine.WorkBench.MenuContainer.IMenuItem_ToolBar) {
				return ToolBarNativeEventName(eventName);
			} else if (controlToBind is GUIEngine.WorkBench.MenuContainer.IMenuItem_MenuBar) {
				return MenuBarNativeEventName(eventName);
			} else if (controlToBind is GUIEngine.WorkBench.MenuContainer.IMenuItem_PopupMenu) {
				return PopupMenuNativeEventName(eventName);
			} else if (controlToBind is IControlItem_PropertyGrid) {
				return PropertyGridNativeEventName(eventName);
			} else if (controlToBind is IControlItem_TreeView) {
				return TreeViewNativeEventName(eventName);
			} else if (controlToBind is IControlItem_ListView) {
				return ListViewNativeEventName(eventName);
			} else if (controlToBind is IControlItem_GroupBar) {
				return GroupBarNativeEventName(eventName);
			} else {
				return null;
			}
		}

		public bool BindEventData(object pluginObject, string controlName, string eventName, string methodName) {
			string nativeEventName = string.Empty;
			object controlToBind = WorkBench.MenuContainer.Search(controlName);
			if (controlToBind == null) {
				controlToBind = WorkBench.ControlContainer.Search(controlName);
			}
			if (controlToBind == null) {
				return false;
			}
			nativeEventName = GetNativeEventName(controlToBind, eventName);
			return EventBinder.BindEventByName(pluginObject, controlToBind, nativeEventName, methodName);
		}



		public IControlItem_ListViewItem NewListViewItem() {
			return new ClControlItem_ListViewItem();
		}

		public IControlItem_ListViewSubItem NewListViewSubItem() {
			return new ClControlItem_ListViewSubItem();
		}

#if WRAPPER_CONTROLS // factories of wrapper classes that are not in the sources (ClPanel, ClButton, Document, ...) or stay out of the build; nothing calls them
		public IOTDocument NewOTDocument() {
			return new OTDocument();
		}

		public IDocument NewDocument() {
			return new Document();
		}

		public IDocument NewDocumentGraph() {
			return new DocumentGraph();
		}

		public IPanel NewPanelGraph() {
			return new PanelGraph();
		}

		public IPanel NewPanelGraph(object controlToAdd) {
			return new PanelGraph(controlToAdd);
		}
#endif

		public IBitmap NewBitmap(IImage source, ISize size) {
			return new ClBitmap(source, size);
		}

#if WRAPPER_CONTROLS
		public IControlCollection NewControlCollection(object parentControl) {
			return new ClControlCollection(parentControl);
		}

		public IPictureBox NewPictureBox(string Name, string Text, string Context) {
			return new ClPictureBox(Name, Text, Context);
		}

		public IPictureBox NewPictureBox() {
			return new ClPictureBox();
		}
#endif

		public IPoint NewPoint() {
			return new ClPoint();
		}

		public IPoint NewPoint(object objPoint) {
			return new ClPoint(objPoint);
		}

		public IPoint NewPoint(int x, int y) {
			return new ClPoint(x, y);
		}

		public IPointF NewPointF() {
			return new ClPointF();
		}

		public IPointF NewPointF(float x, float y) {
			return new ClPointF(x, y);
		}

		public IRectangle NewRectangle() {
			return new ClRectangle();
		}

		public IRectangle NewRectangle(IPoint pt, ISize sz) {
			return new ClRectangle(pt, sz);
		}

		public IRectangle NewRectangle(int x, int y, int width, int height) {
			return new ClRectangle(x, y, width, height);
		}

		public IRectangleF NewRectangleF() {
			return new ClRectangleF();
		}

		public IRectangleF NewRectangleF(IPointF pf, ISizeF sf) {
			return new ClRectangleF(pf, sf);
		}

		public IRectangleF NewRectangleF(float x, float y, float width, float height) {
			return new ClRectangleF(x, y, width, height);
		}

#if WRAPPER_CONTROLS
		public ISurface NewSurface(IDocument doc) {
			Document ot_doc = doc as Document;
			return new Surface(ot_doc.CreateGraphics());
		}
#endif

		public ISurface NewSurface(IBitmap bitmap) {
			return new Surface(bitmap);
		}

		public ISurface NewSurface(object objControl) {
			return new Surface(objControl);
		}

		public ISurface NewSurface(IImage img) {
			return new Surface(img);
		}

		public IBitmap NewBitmap(int width, int height) {
			return new ClBitmap(width, height);
		}

		public IBitmap NewBitmap(string imagePath) {
			return new ClBitmap(imagePath);
		}

		public IBitmap NewBitmap(object bitmapObj) {
			return new ClBitmap(bitmapObj);
		}

		public IBitmap NewBitmap(IImage source, int width, int height) {
			return new ClBitmap(source, width, height);
		}

		public ISize NewSize() {
			return new ClSize();
		}

		public ISize NewSize(object objSize) {
			return new ClSize(objSize);
		}

		public ISize NewSize(int width, int height) {
			return new ClSize(width, height);
		}

		public ISizeF NewSizeF() {
			return new ClSizeF();
		}

		public ISizeF NewSizeF(float width, float height) {
			return new ClSizeF(width, height);
		}

		public IColor NewColor() {
			return new ClColor();
		}

		public IColor NewColor(object objColor) {
			return new ClColor(objColor);
		}

#if WRAPPER_CONTROLS
		public IControl NewControl() {
			return new ClControl();
		}
#endif

		public IFont NewFont(string fontName, float fontSize) {
			return new ClFont(fontName, fontSize);
		}

		public IFont NewFont(object objFont) {
			return new ClFont(objFont);
		}

		public IFont NewFont(string fontName, float fontSize, FontStyle style) {
			return new ClFont(fontName, fontSize, style);
		}

		public IPen NewPen(IColor col, float penWidth) {
			ClPen pen = new ClPen(col);
			pen.Width = penWidth;
			return pen;
		}

		public IRegion NewRegion() {
			return new ClRegion();
		}

		public IGraphicsPath NewGraphicsPath() {
			return new ClGraphicsPath();
		}

		public ISolidBrush NewSolidBrush(IColor col) {
			return new ClSolidBrush(col);
		}

		public IIcon NewIcon(string fileName) {
			return new ClIcon(fileName);
		}

#if WRAPPER_CONTROLS
		public IMainMenu NewMainMenu() {
			return new ClMainMenu();
		}

		public IMenuItem NewMenuItem(string menuItemText) {
			return new ClMenuItem(menuItemText);
		}
#endif

		public IControlPaint NewControlPaint() {
			return new ClControlPaint();
		}

		public IImageAttributes NewImageAttributes() {
			return new ClImageAttributes();
		}

		public IColorMatrix NewColorMatrix(float[][] ptsArray) {
			return new ClColorMatrix(ptsArray);
		}

		public IBrush NewBrush(ISolidBrush br){
			return new ClBrush(br);
		}

		public ICursor NewCursor(IntPtr handle){
			return new ClCursor(handle);

		}

		public ICursor NewCursor(){
			return new ClCursor();
		}

		public ICursors NewCursorsCollection(){
			return new ClCursors();
		}

#if WRAPPER_CONTROLS
		public IPanel NewPanel(string Name, string Text, string Context){
			return new ClPanel(Name, Text, Context);
		}
#endif

		public IColorConverter NewColorConverter(){
			return new ClColorConverter();
		}

#if WRAPPER_CONTROLS
		public IStatusBarPanel NewStatusBarPanel(){
			return new ClStatusBarPanel();
		}
#endif

		public IScreen NewScreen(){
			return new ClScreen();
		}

#if WRAPPER_CONTROLS
		public IStatusBar NewStatusBar(){
			return new ClStatusBar();
		}
#endif

		public IBox NewBox(){
			return new Box();
		}

#if WRAPPER_CONTROLS
		public IPluginApplication NewPluginApplication(){
			return new ClPluginApplication();
		}

		public IDocumentControl NewDocumentControl(){
			return new DocumentControl();
		}

		public ITextBox NewTextBox(){
			return new ClTextBox();
		}
#endif

		public IFontConverter NewFontConverter(){
			return new ClFontConverter();
		}

		public ISystemInformation NewSystemInformation(){
			return new ClSystemInformation();
		}

#if WRAPPER_CONTROLS
		public IButton NewButton(){
			return new ClButton();
		}

		public IComboBox NewComboBox(){
			return new ClComboBox();
		}

		public IGroupBox NewGroupBox(){
			return new ClGroupBox();
		}

		public ILabel NewLabel(){
			return new ClLabel();
		}
#endif

		public IControlItem_PropertyGrid NewPropertyGrid(){
			return new ClControlItem_PropertyGrid();
		}

		public IColorDialog NewColorDialog(){
			return new ClColorDialog();
		}

		public IOpenFileDialog NewFileDialog(){
			return new ClOpenFileDialog();
		}

		public IControlItem_TreeView NewTreeView(){
			return new ClControlItem_TreeView();
		}

		public IControlItem_TreeNode NewTreeNode(){
			return new ClControlItem_TreeNode();
		}	

#if WRAPPER_CONTROLS
		public IListBox NewListBox(){
			return new ClListBox();
		}			
#endif
		

	}
}
