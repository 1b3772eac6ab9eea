namespace GUIEngine
{
    using System;
    using GUIEngine.WorkBench.ControlContainer;
    using GUIEngine.WorkBench;

    public interface IGUIEngine
    {
        #region Properties

        IWorkBench WorkBench
        {
            get;
        }

        IControlContainer Controls
        {
            get;
        }

        #endregion

        #region Methods

        bool BindEventData(object pluginObject, string controlName, string eventName, string methodName);

        IDocument NewDocument();

        IOTDocument NewOTDocument();

        IDocument NewDocumentGraph();

        IPanel NewPanelGraph();

        IPanel NewPanelGraph(object controlToAdd);

        IPictureBox NewPictureBox(string Name, string Text, string Context);

        IPictureBox NewPictureBox();

        IPanel NewPanel(string Name, string Text, string Context);

        IControlCollection NewControlCollection(object parentControl);

        IPoint NewPoint();

        IPoint NewPoint(int x, int y);

        IPoint NewPoint(object objPoint);

        IPointF NewPointF();

        IPointF NewPointF(float x, float y);

        IRectangle NewRectangle();

        IRectangle NewRectangle(IPoint pt, ISize sz);

        IRectangle NewRectangle(int x, int y, int width, int height);

        IRectangleF NewRectangleF();

        IRectangleF NewRectangleF(IPointF pf, ISizeF sf);

        IRectangleF NewRectangleF(float x, float y, float width, float height);

        ISurface NewSurface(IDocument doc);

        ISurface NewSurface(IBitmap bitmap);

        ISurface NewSurface(object objControl);

        ISurface NewSurface(IImage img);

        IBitmap NewBitmap(int width, int height);

        IBitmap NewBitmap(string imagePath);

        IBitmap NewBitmap(object bitmapObj);

        IBitmap NewBitmap(IImage source, ISize size);

        IBitmap NewBitmap(IImage source, int width, int height);

        ISize NewSize();

        ISize NewSize(int width, int height);

        ISize NewSize(object objSize);

        ISizeF NewSizeF();

        ISizeF NewSizeF(float width, float height);

        IColor NewColor();

        IColor NewColor(object objColor);

        IControl NewControl();

        IFont NewFont(string fontName, float fontSize);

        IFont NewFont(string fontName, float fontSize, FontStyle style);

        IFont NewFont(object objFont);

        IPen NewPen(IColor col, float penWidth);

        IRegion NewRegion();

        IGraphicsPath NewGraphicsPath();

        ISolidBrush NewSolidBrush(IColor col);

        IIcon NewIcon(string fileName);

        IMainMenu NewMainMenu();

        IMenuItem NewMenuItem(string menuItemText);

        IControlPaint NewControlPaint();

        IImageAttributes NewImageAttributes();

        IColorMatrix NewColorMatrix(float[][] ptsArray);

        IBrush NewBrush(ISolidBrush br);

        ICursor NewCursor(IntPtr handle);

        ICursor NewCursor();

        ICursors NewCursorsCollection();

        IColorConverter NewColorConverter();

        IStatusBarPanel NewStatusBarPanel();

        IStatusBar NewStatusBar();

        IBox NewBox();

        IScreen NewScreen();

        IPluginApplication NewPluginApplication();

        IDocumentControl NewDocumentControl();

        ITextBox NewTextBox();

        IFontConverter NewFontConverter();

        ISystemInformation NewSystemInformation();

        IButton NewButton();

        IComboBox NewComboBox();

        IGroupBox NewGroupBox();

        IControlItem_PropertyGrid NewPropertyGrid();

        ILabel NewLabel();

        IColorDialog NewColorDialog();

        IOpenFileDialog NewFileDialog();

        IControlItem_TreeView NewTreeView();

        IControlItem_TreeNode NewTreeNode();

        IListBox NewListBox();

        IControlItem_ListViewItem NewListViewItem();

        IControlItem_ListViewSubItem NewListViewSubItem();

        #endregion
    }
}
