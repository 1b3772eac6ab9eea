/*
 * A list that adds filtering through ReflectiveFilter: each Filter overload hands a list to the
 * filter and returns what the filter produces. Otherwise it behaves as an ordinary mutable List,
 * and GenericList hands out a separate copy.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ObjectStore.datastructure.collections
{
    /// <summary>
    /// ReferenceList implemnents a List class that allows you to do
    /// SELECT-style queries on the data.
    /// It can also be assumed to be the same as default list with mutability and SQL style queries
    /// </summary>
    public sealed class ReferenceCollection<ObjType> : List<ObjType>, IFilterable<ObjType>
    {
        #region Constructors
        /// <summary>
        /// Default set constructor
        /// </summary>
        public ReferenceCollection()
            : base()
        {
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="inputList">List to be copied</param>
        public ReferenceCollection(IList<ObjType> inputList)
            : base()
        {
            // Copies the elements of inputList; a null list makes AddRange throw.
            this.AddRange(inputList);
        }
        #endregion

        #region Filtering Methods and Properties
        public ReferenceCollection<ObjType> Filter(ReflectiveFilter<ObjType> filter)
        {
            // Any exception from the filter is passed on to the caller, as with the static
            // overloads, which let exceptions through.
            try
            {
                return filter.Filter(this);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static ReferenceCollection<ObjType> Filter(ReferenceCollection<ObjType> list, ReflectiveFilter<ObjType> filter)
        {
            return filter.Filter(list);
        }

        public static IList<ObjType> Filter(IList<ObjType> list, ReflectiveFilter<ObjType> filter)
        {
            return filter.Filter(list);
        }

        /// <summary>
        /// Returns the object within the list.
        /// </summary>
        public IList<ObjType> GenericList
        {
            get
            {
                // A new list, so adding to or removing from the returned list leaves this
                // collection unchanged; the elements are the same references.
                List<ObjType> generalList = new List<ObjType>(this.Capacity);
                generalList.AddRange(this);
                return generalList;
            }
        }
        #endregion
    }
}
