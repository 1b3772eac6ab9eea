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

#if WRAPPER_CONTROLS // factories of wrapper classes that are not in the sources (ClPanel, ClButton, Document, ...) or stay out of the build; nothing calls them
        IDocument NewDocument();

        IOTDocument NewOTDocument();

        IDocument NewDocumentGraph();

        IPanel NewPanelGraph();

        IPanel NewPanelGraph(object controlToAdd);

        IPictureBox NewPictureBox(string Name, string Text, string Context);

        IPictureBox NewPictureBox();

        IPanel NewPanel(string Name, string Text, string Context);

        IControlCollection NewControlCollection(object parentControl);
#endif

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

#if WRAPPER_CONTROLS
        ISurface NewSurface(IDocument doc);
#endif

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

#if WRAPPER_CONTROLS
        IControl NewControl();
#endif

        IFont NewFont(string fontName, float fontSize);

        IFont NewFont(string fontName, float fontSize, FontStyle style);

        IFont NewFont(object objFont);

        IPen NewPen(IColor col, float penWidth);

        IRegion NewRegion();

        IGraphicsPath NewGraphicsPath();

        ISolidBrush NewSolidBrush(IColor col);

        IIcon NewIcon(string fileName);

#if WRAPPER_CONTROLS
        IMainMenu NewMainMenu();

        IMenuItem NewMenuItem(string menuItemText);
#endif

        IControlPaint NewControlPaint();

        IImageAttributes NewImageAttributes();

        IColorMatrix NewColorMatrix(float[][] ptsArray);

        IBrush NewBrush(ISolidBrush br);

        ICursor NewCursor(IntPtr handle);

        ICursor NewCursor();

        ICursors NewCursorsCollection();

        IColorConverter NewColorConverter();

#if WRAPPER_CONTROLS
        IStatusBarPanel NewStatusBarPanel();

        IStatusBar NewStatusBar();
#endif

        IBox NewBox();

        IScreen NewScreen();

#if WRAPPER_CONTROLS
        IPluginApplication NewPluginApplication();

        IDocumentControl NewDocumentControl();

        ITextBox NewTextBox();
#endif

        IFontConverter NewFontConverter();

        ISystemInformation NewSystemInformation();

#if WRAPPER_CONTROLS
        IButton NewButton();

        IComboBox NewComboBox();

        IGroupBox NewGroupBox();
#endif

        IControlItem_PropertyGrid NewPropertyGrid();

#if WRAPPER_CONTROLS
        ILabel NewLabel();
#endif

        IColorDialog NewColorDialog();

        IOpenFileDialog NewFileDialog();

        IControlItem_TreeView NewTreeView();

        IControlItem_TreeNode NewTreeNode();

#if WRAPPER_CONTROLS
        IListBox NewListBox();
#endif

        IControlItem_ListViewItem NewListViewItem();

        IControlItem_ListViewSubItem NewListViewSubItem();

        #endregion
    }
}
