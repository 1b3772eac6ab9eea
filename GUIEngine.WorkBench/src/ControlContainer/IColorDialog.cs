/*
 * Exposes a color picker dialog: settings are assigned, ShowDialog runs it and returns a
 * DialogResult, and the chosen IColor is read back from Color, while CustomColors holds further
 * colors as plain integers.
 */
using System;


namespace GUIEngine.WorkBench.ControlContainer
{
    /// <summary>
    /// Abstraction interface for the Color Dialog
    /// </summary>
    public interface IColorDialog 
    {
        System.Boolean AllowFullOpen { get; set; }

        System.Boolean AnyColor { get; set; }

        IColor Color { get; set; }

        System.Int32[] CustomColors { get; set; }

        void Dispose();

        System.Boolean FullOpen { get; set; }

        void Reset();

        DialogResult ShowDialog();

        System.Boolean ShowHelp { get; set; }

        System.Boolean SolidColorOnly { get; set; }

        System.Object Tag { get; set; }

        System.String ToString();
    }
}
