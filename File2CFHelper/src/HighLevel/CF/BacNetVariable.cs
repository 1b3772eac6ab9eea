/*
 * Describes how one variable is exposed as a BACnet object: its object type, instance number,
 * name, description, units, communication direction and COV increment. These are tied to the
 * variable's real name, which is passed in at construction. Every member is plain get/set storage
 * with no validation.
 */
namespace File2CFHelper.HighLevel.CF
{
    public class BacNetVariable
    {
        #region enum's

        /// <summary>
        /// The members have no explicit values, so they are numbered 0 to 3 in order, and Analog is
        /// what an unset objectType holds.
        /// </summary>
        public enum BacNetObjectType
        {
            Analog,
            Binary,
            Multistate,
            Integer
        }
        
        #endregion

        #region Vars

        /// <summary>
        /// Only realName is set by the constructor; the other string fields stay null until they
        /// are assigned.
        /// </summary>
        private string realName;
        private BacNetObjectType objectType;
        private int objectInstance;
        private string objectName;
        private string objectDescription;
        /// <summary>
        /// Units and communication direction are stored as raw ints, and this class does not map
        /// them to named values.
        /// </summary>
        private int units;
        private int communicationDirection;
        /// <summary>
        /// The COV increment is kept as a string rather than a number, so any parsing or formatting
        /// is left to the code that uses it.
        /// </summary>
        private string covIncrement;

        #endregion

        #region constructors

        public BacNetVariable(string realName)
        {
            this.realName = realName;
        }

        #endregion

        #region properties

        public BacNetObjectType ObjectType
        {
            get { return objectType; }
            set { objectType = value; }
        }
        public int ObjectInstance
        {
            get { return objectInstance; }
            set { objectInstance = value; }
        }
        public string ObjectName
        {
            get { return objectName; }
            set { objectName = value; }
        }
        public string ObjectDescription
        {
            get { return objectDescription; }
            set { objectDescription = value; }
        }
        public int Units
        {
            get { return units; }
            set { units = value; }
        }
        public int CommunicationDirection
        {
            get { return communicationDirection; }
            set { communicationDirection = value; }
        }
        public string COVIncrement
        {
            get { return covIncrement; }
            set { covIncrement = value; }
        }
        public string RealName
        {
            get { return realName; }
            set { realName = value; }
        }
        #endregion
    }
}
