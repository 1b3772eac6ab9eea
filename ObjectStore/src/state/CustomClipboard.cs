using System.Collections.Generic;
using System.Collections;

namespace ObjectStore.state
{
    /// <summary>
    /// standard clipboard get and push object
    /// </summary>
    public class CustomClipboard
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="persistance"></param>
        public CustomClipboard(bool persistance)
        {
            m_bPersistent = persistance; //if not persistent then object
            //loose after a get
        }

        //-------------------------------private TYPE collection
        private ArrayList m_oObjectList = new ArrayList();
        private bool m_bPersistent = true;

        /// <summary>
        /// chk if clipboard is empty
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return m_oObjectList.Count == 0;
            }
        }

        /// <summary>
        /// Set the persitance to the clipboard
        /// </summary>
        public bool Persistance
        {
            get
            {
                return m_bPersistent;
            }
            set
            {
                m_bPersistent = value;
            }
        }

        /// <summary>
        /// add one object to the clipboard
        /// </summary>
        /// <param name="obj">object to add</param>
        public void Put(object obj)
        {
            m_oObjectList.Add(obj);
        }

        /// <summary>
        /// add a collection to the clipboard
        /// </summary>
        /// <param name="collection">collection to add</param>
        public void Put(ICollection collection)
        {
            m_oObjectList.AddRange(collection);
        }

        /// <summary>
        /// get the object stored in the clipboard
        /// </summary>
        /// <returns>a collection of obect</returns>
        public ICollection Get()
        {
            ICollection oRetVal = (ICollection)m_oObjectList.Clone();//needed to make copy if
            //getter change the list item

            if (!m_bPersistent)
                m_oObjectList.Clear();

            return oRetVal;

        }

        /// <summary>
        /// Clear the collection of object
        /// </summary>
        public void Clear()
        {
            m_oObjectList.Clear();
        }

        /// <summary>
        /// get or set if the action on the clipboard is a copy (true) or a cut  (false)
        /// </summary>
        private bool m_bIsCopy = true;
        public bool IsCopy
        {
            get
            {
                return m_bIsCopy;
            }
            set
            {
                m_bIsCopy = value;
            }
        }



    }
}
