/*
 * Holds an integer return code and a list of object states for one action run. The constructor
 * stores a clone of the given state list, and Clone builds a new result through that same
 * constructor.
 */
using System;
using ObjectStore.state;

namespace BusinessEngine
{
    public class ActionResult : ICloneable
    {
        private int myReturnCode=0;
        private ObjectStateList myStateList = new ObjectStateList();

        public ActionResult()
        {
        }

        /// <summary>
        /// When oStateList is null, neither value is set: ReturnCode stays 0 and StateList stays an
        /// empty list, whatever iReturnCode was.
        /// </summary>
        public ActionResult(int iReturnCode, ObjectStateList oStateList)
        {
            if(null != oStateList)
            {
                ReturnCode = iReturnCode;
                StateList = oStateList.Clone() as ObjectStateList;
            }
        }

        #region ICloneable Members

        public object Clone()
        {
            return new ActionResult(myReturnCode, myStateList);
        }

        #endregion

        public bool HasStateInfo()
        {
            return (myStateList.Count > 0);
        }

        public int ReturnCode
        {
            set
            {
                myReturnCode = value;
            }
            get {return myReturnCode;}
        }

        public ObjectStateList StateList
        {
            set
            {
                myStateList = value;
            }
            get{return myStateList;}
        }
    }
}
