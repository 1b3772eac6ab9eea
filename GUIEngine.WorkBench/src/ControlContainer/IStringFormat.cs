/*
 * Bundles text layout settings: format flags, horizontal and line alignment, hotkey prefix and
 * trimming are settable, while tab stops and digit substitution are read and changed only through
 * method pairs.
 */
using System;

namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IStringFormat
    {
        StringFormatFlags FormatFlags { get; set; }
        StringAlignment Alignment { get; set; }
        StringAlignment LineAlignment { get; set; }
        HotkeyPrefix HotkeyPrefix { get; set; }
        StringTrimming Trimming { get; set; }
        /// <summary>
        /// GenericDefault and GenericTypographic are instance getters, so an IStringFormat must
        /// already exist to obtain either.
        /// </summary>
        IStringFormat GenericDefault { get; }
        IStringFormat GenericTypographic { get; }
        /// <summary>
        /// Both digit-substitution values are read-only; SetDigitSubstitution changes language and
        /// method together.
        /// </summary>
        StringDigitSubstitute DigitSubstitutionMethod { get; }
        int DigitSubstitutionLanguage { get; }

        void Dispose();
        /// <summary>
        /// Clone returns object, so the caller casts the copy back to IStringFormat.
        /// </summary>
        object Clone();
        void SetTabStops(float firstTabOffset, Single[] tabStops);
        /// <summary>
        /// Returns the tab-stop array and writes the first offset through the out parameter, the
        /// reverse of SetTabStops' argument order; an out parameter is always assigned when the
        /// call returns normally.
        /// </summary>
        float[] GetTabStops(out float firstTabOffset);
        void SetDigitSubstitution(int language, StringDigitSubstitute substitute);
        bool Equals(object obj);
    }
}
