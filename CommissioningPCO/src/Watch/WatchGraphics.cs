/*
 * Panel that fills itself with a multi-variable graph and connects it to a plugin's variable
 * manager and graph stores. Plugin must be set before InitUserControls dereferences it; the other
 * methods pass highlight toggles and sample times straight to the graph.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using ZedGraph;
using CommissioningCommon;
using CommissioningCommon.Controls;
namespace CommissioningPCO.Watch
{
    public partial class WatchGraphics : Panel
    {
        public WatchGraphics()
        {
            InitializeComponent();
        }

        public OLPlugin Plugin
        {
            get { return plugin; }
            set { plugin = value; }
        }

        /// <summary>
        /// Resets the current filter and enables its graphics filter before reading names, so the
        /// graph receives only variables that pass that filter, copied into a new list.
        /// </summary>
        public void InitUserControls()
        {
            plugin.VarManager.CurrentFilter.ResetFilters();
            plugin.VarManager.CurrentFilter.FilterGraphics = true;
            List<string> list = new List<string>(plugin.VarManager.GetFiltered());

            multipleGraph.VarList = list;
            multipleGraph.VarManager = plugin.VarManager;
            multipleGraph.Initialize(plugin.GraphStoreList);
            multipleGraph.setStores(plugin.GraphStoreList);
        }

        public void enableHighLightDigital()
        {
            multipleGraph.enableHighLightDigital();
        }

        public void disableHighLightDigital()
        {
            multipleGraph.disableHighLightDigital();
        }

        public void NewSampleArrived(int timeSample)
        {
            multipleGraph.NewSampleArrived(timeSample);
        }


    }
}
