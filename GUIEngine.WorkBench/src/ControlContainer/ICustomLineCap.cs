using System;

namespace GUIEngine.WorkBench.ControlContainer
{
    public interface ICustomLineCap
    {
        //
        // Summary:
        //     Gets or sets the System.Drawing.Drawing2D.LineJoin style for this System.Drawing.Drawing2D.CustomLineCap.
        //
        // Returns:
        //     A System.Drawing.Drawing2D.LineJoin object that represents the line join style
        //     for this System.Drawing.Drawing2D.CustomLineCap.
        LineJoin StrokeJoin { get; set; }
        //
        // Summary:
        //     Gets or sets a System.Drawing.Drawing2D.LineCap enumeration that specifies the
        //     cap style on which to base this System.Drawing.Drawing2D.CustomLineCap.
        //
        // Returns:
        //     A System.Drawing.Drawing2D.LineCap object that represents the base cap for this
        //     System.Drawing.Drawing2D.CustomLineCap.
        LineCap BaseCap { get; set; }
        //
        // Summary:
        //     Gets or sets the distance between the beginning of the line and the base cap.
        //
        // Returns:
        //     A System.Single that represents the distance between the beginning of the line
        //     and the base cap.
        float BaseInset { get; set; }
        //
        // Summary:
        //     Gets or sets a value determining the relative width of this System.Drawing.Drawing2D.CustomLineCap
        //     with respect to the width of the associated System.Drawing.Pen.
        //
        // Returns:
        //     A System.Single representing the relative width of this System.Drawing.Drawing2D.CustomLineCap.
        //     With a default setting of 1.0, the width of the System.Drawing.Drawing2D.CustomLineCap
        //     depends on the width of the System.Drawing.Pen used to draw a line.
        float WidthScale { get; set; }

        //
        // Summary:
        //     Releases all resources used by this System.Drawing.Drawing2D.CustomLineCap.
        void Dispose();
        //
        // Summary:
        //     Creates an exact copy of this System.Drawing.Drawing2D.CustomLineCap.
        //
        // Returns:
        //     The System.Drawing.Drawing2D.CustomLineCap this method creates, cast as an object.
        object Clone();
        //
        // Summary:
        //     Sets the System.Drawing.Drawing2D.CustomLineCap to use as a line cap.
        //
        // Parameters:
        //   startCap:
        //     A System.Drawing.Drawing2D.LineCap that represents the style of line cap to
        //     use at the beginning of lines drawn with this System.Drawing.Drawing2D.CustomLineCap.
        //
        //   endCap:
        //     A System.Drawing.Drawing2D.LineCap that represents the style oflLine cap to
        //     use at the end of lines drawn with this System.Drawing.Drawing2D.CustomLineCap.
        void SetStrokeCaps(LineCap startCap, LineCap endCap);
        //
        // Summary:
        //     Returns the caps used to start and end lines that make up this System.Drawing.Drawing2D.CustomLineCap.
        //
        // Parameters:
        //   startCap:
        //     When this method returns, contains the cap style used to start lines that make
        //     up this System.Drawing.Drawing2D.CustomLineCap.
        //
        //   endCap:
        //     When this method returns, contains the cap style used to end lines that make
        //     up this System.Drawing.Drawing2D.CustomLineCap.
        void GetStrokeCaps(ref LineCap startCap, ref LineCap endCap);

        bool Equals(object obj);
    }
}
