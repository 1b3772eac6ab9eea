/*
 * Zoom steps kept as percentage strings from 25% to 300%, plus an Int64 fit-page duration of 400.
 */
using System;

namespace Zoom.Constant
{
    public class ZoomFactor
    {
        public const string ZOOM_MINUS3 = "25%";
        public const string ZOOM_MINUS2 = "50%";
        public const string ZOOM_NORMAL = "100%";
        public const string ZOOM_PLUS2 = "200%";
        public const string ZOOM_PLUS3 = "300%";
        public const Int64 DURATION_FITPAGE = 400;
    }
}
