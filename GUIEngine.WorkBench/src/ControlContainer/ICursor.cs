/*
 * Mouse-pointer image contract. It exposes a native handle, hotspot, size, tag, and the settable
 * Current, Clip and Position members. It can also copy its handle, draw itself into a target
 * rectangle normally or stretched, and be disposed.
 */
using System;
using System.Security;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using System.Drawing;

namespace GUIEngine.WorkBench.ControlContainer
{
    // Summary:
    //     Represents the image used to paint the mouse pointer.
    public interface ICursor
    {
        ICursor Current { get; set; }
        IntPtr Handle { get; }
        IRectangle Clip { get; set; }
        IPoint HotSpot { get; }
        IPoint Position { get; set; }
        ISize Size { get; }
        object Tag { get; set; }

        /// <summary>
        /// Returns a separate IntPtr from the Handle property.
        /// </summary>
        IntPtr CopyHandle();
        void Dispose();
        /// <summary>
        /// Draw and DrawStretched take the same arguments and differ only in how the image fills
        /// targetRect.
        /// </summary>
        void Draw(ISurface sur, IRectangle targetRect);
        void DrawStretched(ISurface sur, IRectangle targetRect);
        bool Equals(object obj);
    }
}
