using System.Globalization;
using System.Windows.Forms;

namespace PLC
{
    /// <summary>
    /// Interface for the model
    /// </summary>
    public interface IPLCModel
    {
        /// <summary>
        /// property method
        /// </summary>
        /// <returns>System.Globalization.CultureInfo</returns>
        System.Globalization.CultureInfo Culture
        {
            get;
            set;
        }
        /// <summary>
        /// property method
        /// </summary>
        /// <returns>string</returns>
        string ResultFileNamePath
        {
            get;
            set;
        }
        /// <summary>
        /// property method
        /// </summary>
        /// <returns>string</returns>
        string LogFileNamePath
        {
            get;
            set;
        }
        /// <summary>
        /// explicit converting log file user-friendly implementation.
        /// </summary>
        /// <returns>int that show an error code.</returns>
        int convertLog();
        /// <summary>
        /// Method for observer pattern implementation.
        /// </summary>
        /// <param name="view">IPLCGui</param>
        void registerView(IPLCGui view);
        /// <summary>
        /// Method for observer pattern implementation.
        /// </summary>
        /// <param name="view">IPLCGui</param>
        void unregisterView(IPLCGui view);
        /// <summary>
        /// Method for observer pattern implementation.
        /// </summary>
        void notifyViews();
    }
}
