using ICSharpCode.SharpZipLib.Zip;

namespace ObvaZo.CommonLibraries.ZipLibraryWrapper
{
    /// <summary>
    /// Stores information about progress in current operation for exporting into someting
    /// is going to present it to somebody :)
    /// Predefined intervals should be set as 0 to allow INITIAL_STEP_VALUE to be
    /// used in progress bars as minimum step value.
    /// </summary>
    public class ProgressInfo
    {
        #region PredefinedConstatns
        public const int INITIAL_STEP_VALUE = 0;
        #endregion

        private int step;
        private string infoProgress;
        private string infoError;
        private string targetFile;

        /// <summary>
        /// Constructor will initialize all the steps to 0
        /// and the all the string to the values of string.Empty
        /// </summary>
        public ProgressInfo()
        {
            step = 0;
            infoProgress = string.Empty;
            infoError = string.Empty;
            targetFile = string.Empty;
        }

        /// <summary>
        /// Reset step to 0
        /// </summary>
        public void ResetStep()
        {
            step = 0;
        }

        /// <summary>
        /// Reset all values to the ones set by the constructor.
        /// </summary>
        public void ResetAll()
        {
            step = 0;
            infoProgress = string.Empty;
            infoError = string.Empty;
            targetFile = string.Empty;
        }

        /// <summary>
        /// Increment the step count by 1
        /// </summary>
        public void StepIncrement()
        {
            step++;
        }

        /// <summary>
        /// Increment the step count by any numerical value
        /// </summary>
        /// <param name="val">value to increment current value</param>
        public void StepIncrement(int val)
        {
            step += val;
        }

        #region Properties
        public int Step
        {
            get
            {
                return step;
            }
            set
            {
                step = value;
            }
        }

        public string InfoProgress
        {
            get
            {
                return infoProgress;
            }
            set
            {
                infoProgress = value;
            }
        }

        public string InfoError
        {
            get
            {
                return infoError;
            }
            set
            {
                infoError = value;
            }
        }

        public string TargetFile
        {
            get
            {
                return targetFile;
            }
            set
            {
                targetFile = value;
            }
        }
        #endregion
    }
}
