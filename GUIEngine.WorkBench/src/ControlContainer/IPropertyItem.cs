/*
 * Describes a property record as settable Id, Len, short Type and raw byte[] Value; nothing here
 * keeps Len equal to Value.Length.
 */
using System;

namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IPropertyItem
    {
        bool Equals(object obj);

        int Id {get; set; }
        int Len {get; set; }
        short Type {get; set; }
        byte[] Value { get; set; }
    }
}
