/*
 * Wraps a System.Drawing.Drawing2D.RegionData so the engine can read and replace a region's raw
 * byte description through IRegionData.
 */
using System;
using System.Security.Permissions;
using System.Drawing.Drawing2D;


namespace GUIEngine.WorkBench.ControlContainer
{
    class ClRegionData : IRegionData
    {
        private RegionData internalObject;

        public ClRegionData(RegionData dat)
        {
            internalObject = dat;
        }

        internal RegionData NativeObject
        {
            get
            {
                return internalObject;
            }
        }

        public byte[] Data
        {
            get
            {
                return internalObject.Data;
            }
            set
            {
                internalObject.Data = value;
            }
        }
        /// <summary>
        /// Unwraps another ClRegionData before comparing, so two wrappers of the same RegionData
        /// are equal.
        /// </summary>
        public bool Equals(object obj)
        {
            ClRegionData other = obj as ClRegionData;
            return internalObject.Equals(other != null ? other.NativeObject : obj);
        }
    }
}
