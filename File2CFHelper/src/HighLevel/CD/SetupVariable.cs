/*
 * Holds one named setup variable, which is a numeric value plus three option settings for
 * visibility, uploadability and first-startup behaviour. Each is exposed as a read/write property
 * with no validation.
 */
namespace File2CFHelper.HighLevel.CD
{
    public class SetupVariable
    {
        #region Variables

        /// <summary>
        /// There is no access modifier here, so C# makes the field private, the same as the fields
        /// below it.
        /// </summary>
        string name = "";
        private double value;
        private VisibilityOption visibility;
        private UploadabilityOption uploadability;
        private FirstStartupOption firstStartup;

        #endregion

        #region Constructors

        public SetupVariable(string name)
        {
            this.name = name;
        }

        #endregion
     
        #region Properties
       
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public double Value
        {
            get { return value; }
            // The this. prefix is needed because the field has the same name as the setter's
            // implicit value parameter; without it the parameter would be assigned to itself and
            // the field would never change.
            set { this.value = value; }
        }
        public VisibilityOption Visibility
        {
            get { return visibility; }
            set { visibility = value; }
        }
        public UploadabilityOption Uploadability
        {
            get { return uploadability; }
            set { uploadability = value; }
        }
        public FirstStartupOption FirstStartup
        {
            get { return firstStartup; }
            set { firstStartup = value; }
        }

        #endregion
    }
}
