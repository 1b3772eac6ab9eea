using System;
using System.Drawing.Design;
using System.ComponentModel.Design;

namespace GUIEngine.WorkBench.ControlContainer
{
    /// <summary>
    /// Inteface d'abstraction du Buttons 
    /// </summary>
    public interface IButton
    {
        System.Boolean AllowDrop { get; set; }

        AnchorStyles Anchor { get; set; }

        System.Boolean AutoEllipsis { get; set; }

        GraphicLib.IPoint AutoScrollOffset { get; set; }

        System.Boolean AutoSize { get; set; }

        event EventAutoSizeChanged AutoSizeChanged;

        AutoSizeMode AutoSizeMode { get; set; }

        GraphicLib.IColor BackColor { get; set; }

        event EventBackColorChanged BackColorChanged;

        GraphicLib.IImage BackgroundImage { get; set; }

        event EventBackgroundImageChanged BackgroundImageChanged;

        ImageLayout BackgroundImageLayout { get; set; }

        event EventBackgroundImageLayoutChanged BackgroundImageLayoutChanged;

        System.Int32 Bottom { get; }

        GraphicLib.IRectangle Bounds { get; set; }

        void BringToFront();

        System.Boolean CanFocus { get; }

        System.Boolean CanSelect { get; }

        System.Boolean Capture { get; set; }

        System.Boolean CausesValidation { get; set; }

        event EventClick Click;

        GraphicLib.IRectangle ClientRectangle { get; }

        GraphicLib.ISize ClientSize { get; set; }

        event EventClientSizeChanged ClientSizeChanged;

        System.String CompanyName { get; }

        System.Boolean ContainsFocus { get; }

        IControlCollection Controls { get; }

        void CreateControl();

        System.Boolean Created { get; }

        GraphicLib.ISurface CreateGraphics();

        GraphicLib.ICursor Cursor { get; set; }

        event EventCursorChanged CursorChanged;

        DialogResult DialogResult { get; set; }

        GraphicLib.IRectangle DisplayRectangle { get; }

        void Dispose();

        event EventDisposed Disposed;

        System.Boolean Disposing { get; }

        DockStyle Dock { get; set; }

        event EventDockChanged DockChanged;

        event EventDoubleClick DoubleClick;

        event EventDragDrop DragDrop;

        event EventDragEnter DragEnter;

        event EventDragLeave DragLeave;

        event EventDragOver DragOver;

        void DrawToBitmap(GraphicLib.IBitmap bitmap, GraphicLib.IRectangle targetBounds);

        System.Boolean Enabled { get; set; }

        event EventEnabledChanged EnabledChanged;

        event EventEnter Enter;

        FlatStyle FlatStyle { get; set; }

        System.Boolean Focus();

        System.Boolean Focused { get; }

        GraphicLib.IFont Font { get; set; }

        event EventFontChanged FontChanged;

        GraphicLib.IColor ForeColor { get; set; }

        event EventForeColorChanged ForeColorChanged;

        GraphicLib.IControl GetChildAtPoint(GraphicLib.IPoint pt);

        GraphicLib.ISize GetPreferredSize(GraphicLib.ISize proposedSize);

        event EventGotFocus GotFocus;

        IntPtr Handle { get; }

        System.Boolean HasChildren { get; }

        System.Int32 Height { get; set; }

        void Hide();

        GraphicLib.IImage Image { get; set; }

        ContentAlignment ImageAlign { get; set; }

        System.Int32 ImageIndex { get; set; }

        System.String ImageKey { get; set; }

        IControlItem_ImageList ImageList { get; set; }

        void Invalidate();

        void Invalidate(GraphicLib.IRegion region);

        void Invalidate(GraphicLib.IRegion region, System.Boolean invalidateChildren);

        void Invalidate(GraphicLib.IRectangle rc, System.Boolean invalidateChildren);

        void Invalidate(GraphicLib.IRectangle rc);

        void Invalidate(System.Boolean invalidateChildren);

        System.Object Invoke(System.Delegate method);

        System.Boolean InvokeRequired { get; }

        System.Boolean IsAccessible { get; set; }

        System.Boolean IsDisposed { get; }

        System.Boolean IsHandleCreated { get; }

        System.Boolean IsMirrored { get; }

        event EventKeyDown KeyDown;

        event EventKeyPress KeyPress;

        event EventKeyUp KeyUp;

        event EventLeave Leave;

        System.Int32 Left { get; set; }

        GraphicLib.IPoint Location { get; set; }

        event EventLocationChanged LocationChanged;

        event EventLostFocus LostFocus;

        GraphicLib.ISize MaximumSize { get; set; }

        GraphicLib.ISize MinimumSize { get; set; }

        event EventMouseCaptureChanged MouseCaptureChanged;

        event EventMouseClick MouseClick;

        event EventMouseDoubleClick MouseDoubleClick;

        event EventMouseDown MouseDown;

        event EventMouseEnter MouseEnter;

        event EventMouseHover MouseHover;

        event EventMouseLeave MouseLeave;

        event EventMouseMove MouseMove;

        event EventMouseUp MouseUp;

        event EventMouseWheel MouseWheel;

        event EventMove Move;

        System.String Name { get; set; }

        void NotifyDefault(System.Boolean value);

        event EventPaint Paint;

        IControl Parent { get; set; }

        event EventParentChanged ParentChanged;

        void PerformClick();

        void PerformLayout(GraphicLib.IControl affectedControl, System.String affectedProperty);

        void PerformLayout();

        GraphicLib.IPoint PointToClient(GraphicLib.IPoint p);

        GraphicLib.IPoint PointToScreen(GraphicLib.IPoint p);

        GraphicLib.ISize PreferredSize { get; }

        System.String ProductName { get; }

        System.String ProductVersion { get; }

        System.Boolean RecreatingHandle { get; }

        GraphicLib.IRectangle RectangleToClient(GraphicLib.IRectangle r);

        GraphicLib.IRectangle RectangleToScreen(GraphicLib.IRectangle r);

        void Refresh();

        GraphicLib.IRegion Region { get; set; }

        event EventRegionChanged RegionChanged;

        void ResetBackColor();

        void ResetBindings();

        void ResetCursor();

        void ResetFont();

        void ResetForeColor();

        void ResetImeMode();

        void ResetRightToLeft();

        void ResetText();

        event EventResize Resize;

        void ResumeLayout();

        void ResumeLayout(System.Boolean performLayout);

        System.Int32 Right { get; }

        RightToLeft RightToLeft { get; set; }

        event EventRightToLeftChanged RightToLeftChanged;

        void Scale(GraphicLib.ISizeF factor);

        void Scale(System.Single ratio);

        void Scale(System.Single dx, System.Single dy);

        void Select();

        void SendToBack();

        void SetBounds(System.Int32 x, System.Int32 y, System.Int32 width, System.Int32 height);

        void Show();

        System.ComponentModel.ISite Site { get; set; }

        GraphicLib.ISize Size { get; set; }

        event EventSizeChanged SizeChanged;

        event EventStyleChanged StyleChanged;

        void SuspendLayout();

        event EventSystemColorsChanged SystemColorsChanged;

        System.Int32 TabIndex { get; set; }

        event EventTabIndexChanged TabIndexChanged;

        System.Boolean TabStop { get; set; }

        event EventTabStopChanged TabStopChanged;

        System.Object Tag { get; set; }

        System.String Text { get; set; }

        ContentAlignment TextAlign { get; set; }

        event EventTextChanged TextChanged;

        System.Int32 Top { get; set; }

        GraphicLib.IControl TopLevelControl { get; }

        System.String ToString();

        void Update();

        System.Boolean UseCompatibleTextRendering { get; set; }

        System.Boolean UseMnemonic { get; set; }

        System.Boolean UseVisualStyleBackColor { get; set; }

        System.Boolean UseWaitCursor { get; set; }

        event EventValidated Validated;

        System.Boolean Visible { get; set; }

        event EventVisibleChanged VisibleChanged;

        System.Int32 Width { get; set; }
    }
}
