/*
 * Wraps a WinForms Panel that hosts a GraphicLib.PForm and exposes that form's canvas, scrolling,
 * ruler and initialization members through the panel interfaces. Both constructors build the
 * panel, put one child control in it and call the base InitEvents. Every forwarding member goes
 * through NativeGraphicsObject, which looks up the first PForm among the panel's children on each
 * access. Canvas, ScrollControl and ScrollControlObject return null when no PForm child is found;
 * the other members dereference the result directly. PageSize is held only in this class and is
 * never passed to the PForm.
 */
using System;
using System.Windows.Forms;
using GraphicLib;
using System.Drawing;
using GraphicLib.Components;


namespace GUIEngine.WorkBench.ControlContainer
{
    public class PanelGraph : ClPanel, IPanelGraph, IPanel, IPFormCanvans
    {
        /// <summary>
        /// Backing store for PageSize, starting at 700 by 700; only the PageSize accessors read or
        /// write it.
        /// </summary>
        private SizeF pageSize = new SizeF(700F, 700F);

        public PanelGraph()
        {
            //PForm :
            internalObject = new System.Windows.Forms.Panel();
            // Drag and drop is enabled on both the outer panel and its hosted child, so drops can
            // land on either surface.
            internalObject.AllowDrop = true;
            // The PForm is the panel's only child at this point, so Controls[0] on the next line
            // is that PForm.
            internalObject.Controls.Add(new GraphicLib.PForm());
            internalObject.Controls[0].AllowDrop = true;

            InitEvents();
        }

        /// <summary>
        /// Hosts a caller-supplied child instead of a new PForm; the argument is cast with as, so
        /// an object that is not a Control becomes null. The forwarding members only find a PForm
        /// if the supplied control is one.
        /// </summary>
        public PanelGraph(object controlToAdd)
        {
            //PForm :
            internalObject = new System.Windows.Forms.Panel();
            internalObject.AllowDrop = true;
            internalObject.Controls.Add(controlToAdd as Control);
            internalObject.Controls[0].AllowDrop = true;

            InitEvents();
        }


        /// <summary>
        /// Returns the first child of the panel that is a PForm, scanning the child list again on
        /// every access, or null when none is present.
        /// </summary>
        internal GraphicLib.PForm NativeGraphicsObject
        {
            get
            {
                // The panel is created on first use only if no constructor has set it; this path
                // neither enables drag and drop nor calls InitEvents.
                if (internalObject == null)
                {
                    internalObject = new System.Windows.Forms.Panel();
                    internalObject.Controls.Add(new GraphicLib.PForm());
                }

                if (internalObject.Controls.Count > 0)
                {
                    foreach (Object c in internalObject.Controls)
                    {
                        // Children of other types are skipped, so a panel that holds a non-PForm
                        // control yields null.
                        if (c is GraphicLib.PForm) return (GraphicLib.PForm)c;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Change the autoscroll to canvas
        /// </summary>
        public bool AutoScrollCanvas
        {
            get { return NativeGraphicsObject.AutoScrollCanvas; }
            set { NativeGraphicsObject.AutoScrollCanvas = value; }
        }

        /// <summary>
        /// Set the point auto scroll to canvas
        /// </summary>
        public System.Drawing.Point AutoScrollCanvasPosition
        {
            get { return NativeGraphicsObject.AutoScrollCanvasPosition; }
            set { NativeGraphicsObject.AutoScrollCanvasPosition = value; }
        }

        /// <summary>
        /// Preparing for initializing PForm
        /// </summary>
        public void BeforeInitialize()
        {
            NativeGraphicsObject.BeforeInitialize();
        }

        /// <summary>
        /// Get a instance of PCanvas
        /// </summary>
        public PCanvas Canvas
        {
            get
            {
                // A missing PForm gives a null canvas rather than an exception.
                if (NativeGraphicsObject == null)
                    return null;

                else
                    return NativeGraphicsObject.Canvas;
            }
        }

        /// <summary>
        /// Default bounds of all Canvas
        /// </summary>
        public System.Drawing.Rectangle DefaultFormBounds
        {
            get { return NativeGraphicsObject.DefaultFormBounds; }
        }

        /// <summary>
        /// Initialize PForm class
        /// </summary>
        public void Initialize()
        {
            NativeGraphicsObject.Initialize();
        }

        /// <summary>
        /// Initialize PForm class
        /// <br />PForm class cannot initialize using Initilize method when PForm has been showed.
        /// <br />Please use this method.
        /// </summary>
        /// <param name="aCanvas">PCanvas object</param>
        public void InitializePform(PCanvas aCanvas)
        {
            NativeGraphicsObject.InitializePform(aCanvas);
        }

        /// <summary>
        /// Ref : ScrollableControl object of PForm
        /// </summary>
        public PScrollableControl ScrollControl
        {
            get
            {
                if (NativeGraphicsObject != null)
                    return NativeGraphicsObject.ScrollControl;
                else
                    return null;
            }
        }

        /// <summary>
        /// Indicates whether or not ruler shows
        /// </summary>
        public bool ShowRuleControl
        {
            get { return NativeGraphicsObject.ShowRuleControl; }
            set { NativeGraphicsObject.ShowRuleControl = value; }
        }

        #region IPFormCanvans
        /// <summary>
        /// Reads and writes only the local pageSize field; changing it does not resize the hosted
        /// PForm or its canvas.
        /// </summary>
        public System.Drawing.SizeF PageSize
        {
            get { return pageSize; }
            set
            {
                pageSize = value;
            }
        }
        #endregion

        #region IPanelGraph 成员


        /// <summary>
        /// Returns the same object as ScrollControl, typed as object for the IPanelGraph interface,
        /// and null when no PForm child exists.
        /// </summary>
        public object ScrollControlObject
        {
            get
            {
                if (NativeGraphicsObject != null)
                    return NativeGraphicsObject.ScrollControl;
                else
                    return null;
            }
        }

        #endregion
    }

}
