/*
 * Describes one screen through read-only Bounds, DeviceName, Primary and WorkingArea, and lets a
 * caller find the screen for a window handle, point or rectangle, or list AllScreens.
 */
using System;

namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IScreen
    { 
        IRectangle Bounds
        {
            get;
        }

        string DeviceName
        {
            get;
        }

        bool Equals(object obj);
                
        /// <summary>
        /// FromHandle, FromPoint, FromRectangle and AllScreens are instance members, so a caller
        /// needs some IScreen in hand before it can look up any other.
        /// </summary>
        IScreen FromHandle(IntPtr hwnd);

        IScreen FromPoint(IPoint point);

        IScreen FromRectangle(IRectangle rect);
                
        IRectangle GetBounds(IRectangle rect);

        IRectangle GetBounds(IPoint pt);

        IRectangle GetWorkingArea(IPoint pt);

        IRectangle GetWorkingArea(IRectangle rect);
                
        bool Primary
        {
            get;
        }

        IScreen[] AllScreens
        {
            get;
        }

        IRectangle WorkingArea
        {
            get;
        }
    }
}
