/*
 * Text alignment choices and the kinds of element a diagram can hold, from buttons, labels and
 * images to LEDs, graphs and date or custom values.
 */
using System.Drawing;

namespace CommissioningCommon.Sinoptic
{
    public enum SinTextAlign
    {
        Left,
        Center,
        Right,
    };

    public enum SinTypeOption
    {
        ButtonImage,
        Button, 
        DynamicLabel, 
        Image, 
        Label, 
        NumericValue, 
        AlarmLabel, 
        Led, 
        Graph, 
        Led3State,
        Date, 
        DateValue,
        CustomHoursValue,
        Custom2VarValue,
    }
}
