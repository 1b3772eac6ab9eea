using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace CommissioningCommon
{
    /// <summary>
    /// This class contains the temporarily store for a graph
    /// </summary>
    public class GraphTempStore
    {
        private RollingPointPairList pointList = null;
        private double counter = 0.0;
        private IVarManager varManager;
        private bool attached = false;
        private VariableData var = null;

        #region Getters and Setters

        public string VarName
        {
            set
            {
                var = varManager.GetVarData(value);
            }
            get { return (var == null ? "" : var.Name); }
        }

        public RollingPointPairList PointList
        {
            set { pointList = value; }
            get { return pointList; }
        }

        public double Counter
        {
            set { counter = value; }
            get { return counter; }
        }

        public Color Color
        {
            set { color = value; }
            get { return color; }
        }
        private Color color = Color.Red;

        #endregion

        #region Constructors and XML handling

        /// <summary>
        /// This object cannot be used until the PointList has been set
        /// This object is also not XML-serializable.
        /// The graphs that will be shown will be store at the Application Level (ApplicationContainer)
        /// </summary>
        /// <param name="varManager"></param>
        public GraphTempStore(IVarManager varManager)
        {
            Util.LogIt(Util.LogLevel.RoutineDetails, "GraphTempStore Constructor");
            this.varManager = varManager;
            
            if(pointList == null)
                pointList = new RollingPointPairList(1200); //a Default value
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// This call will attach this object to a Graph and try to obtain samples
        /// </summary>
        public void Attach()
        {
            Util.LogIt(Util.LogLevel.RoutineDetails, "GraphTempStore.Attach");
            //only attach if Point List and var are set
            if ( var != null && pointList != null && !attached)
            {
                varManager.OnNewSampleArrived += new OnNewSampleArrivedDelegate(varManager_OnNewSampleArrived);
                attached = true;
            }
        }

        /// <summary>
        /// This call will detach the attached Var variable from the Graph object
        /// </summary>
        public void Detach()
        {
            Util.LogIt(Util.LogLevel.RoutineDetails, "GraphTempStore.Detach");
            varManager.OnNewSampleArrived -= new OnNewSampleArrivedDelegate(varManager_OnNewSampleArrived);
            attached = false;
        }

        /// <summary>
        /// It is recommended to call this method only before one wants to delete this point list
        /// </summary>
        /// <returns>True if the underlying var is attached to the graph </returns>
        public bool IsAttached()
        {
            return attached;
        }

        /// <summary>
        /// This method is attached to the Graph object and will be called when
        /// a new variable sample has arrived
        /// </summary>
        /// <param name="timeSample"></param>
        private void varManager_OnNewSampleArrived(int timeSample)
        {
            //may be slow 
            string varToShow = varManager.VarToShow(var.Name, true, var.ReadValueG.GetValue(var));
            double value = 0;
            double.TryParse(varToShow, out value);
            pointList.Add(counter, value);
            counter++;
        }

        #endregion 

    }

}
