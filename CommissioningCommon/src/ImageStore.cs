/*
 * The icons of the commissioning screens, written from their callers in CommissioningConfAccessLevel, CommissioningConfCategory, CommissioningCommon and CommissioningPCO:
 * a view over the plug-in's image list (CommissioningPCO OLPlugin: its "ImageListApplication"), where each
 * image is kept under the name of its ImageListEnum member. A missing image is a blank one.
 */
using System.Drawing;
using GUIEngine.WorkBench.ControlContainer;

namespace CommissioningCommon
{
    public class ImageStore
    {
        public enum ImageListEnum
        {
            Default, Empty, Off, On, StatusOff, StatusOn, Tick, TickAlt, Delete, GenericDelete, Modify_var, NewArrow,
            ARROWDOWN, ARROWUP, ArrowUp, up_16, CircleGray, CircleGreen, CircleOrange, checkNo, checkYes,
            WriteFail, WriteOk, writestatus_error_16, writestatus_ok_16,
            VarAll, VarAlarm, VarInput, VarOutput, VarText, VarWatched, VarLogged,
            VarAnalogic, VarAnalogicArray, VarAnalogicGreen, VarAnalogicGreenArray,
            VarDigital, VarDigitalArray, VarDigitalGreen, VarDigitalGreenArray,
            VarInteger, VarIntegerArray, VarIntegerGreen, VarIntegerGreenArray,
            WatchedPause, WatchedRun, WatchedStep, WatchedStop
        }

        readonly IControlItem_ImageList imageList;
        static readonly Image blank = new Bitmap(16, 16);

        public ImageStore(IControlItem_ImageList imageList)
        {
            this.imageList = imageList;
        }

        public Image this[ImageListEnum key]
        {
            get
            {
                IImage image = imageList == null ? null : imageList.GetImageFromKey(key.ToString());
                return image == null ? blank : (Image)image.InternalObject;
            }
        }
    }
}
