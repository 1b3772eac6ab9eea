/*
 * Wraps a WinForms Control.ControlCollection so that it can hold both native controls and
 * IBaseControl objects, with a list of Indexer records giving a sequential order over them. A
 * static dictionary, keyed by the native collection's hash code, holds one CollectionManager per
 * native collection. Every wrapper built over the same collection, by any of the three
 * constructors, therefore shares one base-control list and one indexer list. Add appends to the
 * native collection, and for an IBaseControl also to the base list, then records both positions in
 * a new Indexer. Remove and RemoveAt drop the entry and shift the stored positions down. The
 * integer indexer reads through the record at a sequential position, and BringToFront and
 * SendToBack only reorder records, which changes what that indexer returns.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using GUIEngine.WorkBench.Interfaces;
using GUIEngine.WorkBench.Components;

namespace GUIEngine.WorkBench.ControlContainer
{
    internal class ClControlCollection : IControlCollection
    {
        /// <summary>
        /// Entries are only added by this class; Clear empties the manager's lists but leaves the
        /// manager in the dictionary.
        /// </summary>
        private static Dictionary<int, CollectionManager> hash = new Dictionary<int, CollectionManager>();

        /// <summary>
        /// Same list object as the shared manager's bases, not a copy, so changes made through any
        /// wrapper of this native collection show up here.
        /// </summary>
        private List<IBaseControl> baseControls=null;

        /// <summary>
        /// Order in this list is the sequential position used by this[int]; each record stores
        /// positions in the native collection and in baseControls.
        /// </summary>
        private List<Indexer> indexers = null;

        private System.Windows.Forms.Control.ControlCollection internalObject;

        /// <summary>
        /// Position of the last record, or -1 when there are none; with three records it returns 2.
        /// </summary>
        private int LastSequentialIndex
        {
            get
            {
                if (indexers.Count > 0)
                {
                    int val1 = 0;
                    val1 = indexers.Count-1;
           
                    return val1;
                }
                return -1;
            }
        }

        /// <summary>
        /// Searches by stored position, not by list position: it compares naturalIndexBaseControl
        /// when isBaseControl is true and naturalIndex otherwise, and returns the first match in
        /// record order or null. For example, (2, false) finds the record whose native position is
        /// 2.
        /// </summary>
        private Indexer GetIndexer(int seqIndex,bool isBaseControl)
        {
            foreach (Indexer ind in indexers)
            {
                if ((ind.naturalIndexBaseControl == seqIndex) && isBaseControl)
                {
                    return ind;
                }
                else if ((ind.naturalIndex == seqIndex) && !(isBaseControl))
                {
                    return ind;
                }
            }
            return null;
        }

        /// <summary>
        /// Looks a record up by its place in indexers; an out-of-range position gives null, which
        /// this[int] treats as a plain native index.
        /// </summary>
        private Indexer GetIndexer(int seqIndex)
        {
            if (seqIndex >= 0 && seqIndex < indexers.Count)
                return indexers[seqIndex] ;
            return null;
        }

        /// <summary>
        /// One record per item added through Add. naturalIndexBaseControl is set only for
        /// base-control records and stays 0 otherwise; base records also carry a native position
        /// because Add places the inner document's control in the native collection.
        /// </summary>
        private class Indexer
        {
            public int naturalIndex;
            public int naturalIndexBaseControl;
            public bool IsBaseControlCollecttion;//both naturalindex and naturbase 

            /// <summary>
            /// Field-by-field copy, so BringToFront and SendToBack reinsert a new record object
            /// rather than the removed one.
            /// </summary>
            public static Indexer CloneIndexer(Indexer indToClone)
            {
                Indexer retInd = new Indexer();
                retInd.IsBaseControlCollecttion = indToClone.IsBaseControlCollecttion;
                retInd.naturalIndex = indToClone.naturalIndex;
                retInd.naturalIndexBaseControl = indToClone.naturalIndexBaseControl;
                return retInd;
            }
        }

        /// <summary>
        /// Pair of lists shared by every wrapper whose native collection has the same hash code.
        /// </summary>
        private class CollectionManager
        {
            
            public List<IBaseControl> bases;

            public List<Indexer> indexs;

            public CollectionManager()
            {
                bases = new List<IBaseControl>();
                indexs = new List<Indexer>();
            }
        }

        /// <summary>
        /// Reuses the manager stored for this collection's hash code or registers a new one, then
        /// takes its lists by reference.
        /// </summary>
        public ClControlCollection(System.Windows.Forms.Control.ControlCollection col)
        {
            internalObject = col;
            CollectionManager manager = null;
             if (hash.ContainsKey(internalObject.GetHashCode()))
            {
                manager = hash[internalObject.GetHashCode()];
            }
            if (manager == null)
            {
                manager = new CollectionManager();
                hash.Add(internalObject.GetHashCode(),manager );
            }

            baseControls = manager.bases;
            indexers = manager.indexs;
        }

        /// <summary>
        /// Resolves the object's position in baseControls for an IBaseControl, or in the native
        /// collection for a DocumentControl (through NativeObject) or a UserControl; any other type
        /// returns with nothing changed. IndexOf gives -1 when the object is absent.
        /// </summary>
        public void BringToFront(object objToBring)
        {
            Box aBox = new Box();
            int naturalIndex = 0;
            bool isBaseCont=false;
            if (objToBring is IBaseControl)
            {
                naturalIndex = baseControls.IndexOf(objToBring as IBaseControl);
                isBaseCont = true;
            }
            else if (objToBring is DocumentControl)
            {
                DocumentControl doc = objToBring as DocumentControl;
                naturalIndex =internalObject.IndexOf((Control)doc.NativeObject);
            }
            else if (objToBring is System.Windows.Forms.UserControl)
            {
                naturalIndex = internalObject.IndexOf(objToBring as System.Windows.Forms.Control);
            }
            else
            {
                return;
            }

            // Removing record i and inserting at 0 leaves every later record at its old list
            // index, so the loop carries on over the rest without skipping any.
            for (int i = 0; i < indexers.Count; i++)
            {
                if (isBaseCont)
                {
                    if (indexers[i].naturalIndexBaseControl == naturalIndex)
                    {
                        Indexer toMove = Indexer.CloneIndexer(indexers[i]);
                        indexers.Remove(indexers[i]);
                        int baseInd = baseControls.IndexOf(objToBring as IBaseControl);
                        // Putting the copy first makes this[0] return this item.
                        indexers.Insert(0, toMove);
                        indexers[0].naturalIndexBaseControl = baseInd;
                    }
                }
                else
                {
                    if (indexers[i].naturalIndex == naturalIndex)
                    {
                        Indexer toMove = Indexer.CloneIndexer(indexers[i]);
                        indexers.Remove(indexers[i]);
                        if (objToBring is DocumentControl)
                        {
                            DocumentControl doc = objToBring as DocumentControl;
                            if (doc != null)
                            {
                                internalObject.IndexOf((Control)doc.NativeObject);
                            }
                        }
                        else if (objToBring is System.Windows.Forms.UserControl)
                        {
                            internalObject.IndexOf((Control)(objToBring as System.Windows.Forms.UserControl));
                        }
                        indexers.Insert(0, toMove);
                    }
                }
            }

        }

        /// <summary>
        /// Same position lookup as BringToFront, but it also accepts any Control and a
        /// ClControlItem, which is located through its Control.
        /// </summary>
        public void SendToBack(object objToSend)
        {
            int naturalIndex = 0;
            bool isBaseCont = false;
            if (objToSend is IBaseControl)
            {
                naturalIndex = baseControls.IndexOf(objToSend as IBaseControl);
                isBaseCont = true;
            }
            else if (objToSend is DocumentControl)
            {
                DocumentControl doc = objToSend as DocumentControl;
                naturalIndex =internalObject.IndexOf((Control)doc.NativeObject);
            }
            else if (objToSend is System.Windows.Forms.Control)
            {
                naturalIndex = internalObject.IndexOf(objToSend as System.Windows.Forms.Control);
            }
            else if (objToSend is ClControlItem)
            {
                naturalIndex = internalObject.IndexOf((objToSend as ClControlItem).Control);
            }
            else
            {
                return;
            }

            for (int i = 0; i < indexers.Count; i++)
            {

                if (isBaseCont)
                {
                    if (indexers[i].naturalIndexBaseControl == naturalIndex)
                    {
                        Indexer toMove = Indexer.CloneIndexer(indexers[i]);
                        indexers.Remove(indexers[i]);
                        int baseInd = baseControls.IndexOf(objToSend as IBaseControl);
                        // Appending moves the base-control record to the last sequential position.
                        indexers.Insert(indexers.Count, toMove);
                    }
                }
                else
                {
                    if (indexers[i].naturalIndex == naturalIndex)
                    {
                        Indexer toMove = Indexer.CloneIndexer(indexers[i]);
                        indexers.Remove(indexers[i]);

                        if (objToSend is DocumentControl)
                        {
                            DocumentControl doc = objToSend as DocumentControl;
                            if (doc != null)
                            {
                                internalObject.IndexOf((Control)doc.NativeObject);
                            }
                        }
                        else if (objToSend is System.Windows.Forms.UserControl)
                        {
                            internalObject.IndexOf((Control)(objToSend as System.Windows.Forms.UserControl));
                        }

                        // The insert position comes from the native count. When every native
                        // control has a record, the shortened list holds Count - 1 entries, so
                        // this appends at the end.
                        indexers.Insert(internalObject.Count - 1, toMove);
                    }
                }
            }

        }

        /// <summary>
        /// Wraps the child collection of the item's control and attaches the shared manager for it,
        /// as the first constructor does.
        /// </summary>
        public ClControlCollection(ClControlItem cont)
        {
            this.internalObject = cont.Control.Controls;

            CollectionManager manager = null;
            hash.TryGetValue(internalObject.GetHashCode(), out manager);

            if (manager == null)
            {
                manager = new CollectionManager();
                hash.Add(internalObject.GetHashCode(), manager);
            }

            baseControls = manager.bases;
            indexers = manager.indexs;
        }

        /// <summary>
        /// Accepts a Control or a ClControlItem; any other argument leaves internalObject null, so
        /// the hash lookup below throws NullReferenceException.
        /// </summary>
        public ClControlCollection(object parentControl)
        {
            if (parentControl is System.Windows.Forms.Control)
            {
                System.Windows.Forms.Control vcl = parentControl as System.Windows.Forms.Control;
                internalObject = vcl.Controls;
            }
            else if (parentControl is ClControlItem)
            {
                System.Windows.Forms.Control vcl = (parentControl as ClControlItem).Control;
                internalObject = vcl.Controls;
            }
          
            CollectionManager manager = null;
            hash.TryGetValue(internalObject.GetHashCode(), out manager);

            if (manager == null)
            {
                manager = new CollectionManager();
                hash.Add(internalObject.GetHashCode(), manager);
            }

            baseControls = manager.bases;
            indexers = manager.indexs;
        }

        /// <summary>
        /// Exposes the wrapped collection; changes made directly on it create or update no records.
        /// </summary>
        internal System.Windows.Forms.Control.ControlCollection NativeObject
        {
            get
            {
                return internalObject;
            }
        }

        /// <summary>
        /// Runs after a base control has been removed at startIndex, so each record keeps pointing
        /// at the same base control. For example, with base list [A,B,C], removing B (1) turns C's
        /// stored 2 into 1; the &gt;= test works because the caller has already dropped B's record.
        /// </summary>
        private void ShiftIndexersLeft(int startIndex)
        {
            Box aBox = new Box();

            if (indexers.Count == 0)
            {
                return;
            }

            lock (indexers)
            {
                for (int i = 0; i < indexers.Count; i++)
                {
                    Indexer ind = indexers[i];
                    if (ind.naturalIndexBaseControl >= startIndex)
                    {
                        ind.naturalIndexBaseControl--;
                    }
                }
            }
        }

        /// <summary>
        /// Uses &gt; rather than &gt;= because the record at startIndex was already removed by the
        /// caller. With native positions 0,1,2, removing 1 turns 2 into 1. A negative start,
        /// meaning the control was not found, changes nothing.
        /// </summary>
        private void ShiftNativeIndexersLeft(int startIndex)
        {
            if (startIndex < 0)
            {
                return;
            }
            foreach (Indexer ind in indexers)
            {
                if (ind.naturalIndex > startIndex)
                {
                    ind.naturalIndex--;
                }
            }
        }
 
        /// <summary>
        /// index is a sequential position in indexers, not a native position. With no record there,
        /// the native collection is indexed directly.
        /// </summary>
        public object this[int index]
        {
            get
            {
                Indexer ind = GetIndexer(index);
                if (ind==null) return internalObject[index];

                try
                {
                    // A base record returns the IBaseControl itself. A stored base position past
                    // the end of the list is clamped and written back; for example, 4 with three
                    // base controls becomes 2.
                    if (ind !=null&&ind.IsBaseControlCollecttion )
                    {
                        //check for invalid indexes

                        if (ind.naturalIndexBaseControl > baseControls.Count - 1)
                        {
                            ind.naturalIndexBaseControl = baseControls.Count - 1;
                        }
                        return baseControls[ind.naturalIndexBaseControl];
                    }
                    else
                    {
                        // Native records are returned wrapped in a new ClControl on each read.
                        return new ClControl(internalObject[ind.naturalIndex]);
                    }
                }
                catch (Exception e)
                {
                    // Any failure is rethrown as ArgumentException carrying the stored base
                    // position and the original exception text.
                    throw new ArgumentException("Index is :" + ind.naturalIndexBaseControl + " , " + e.ToString() );
                }
            }
        }

        /// <summary>
        /// Counts native controls only; a base control is counted through the document control that
        /// Add placed in the native collection.
        /// </summary>
        public int Count
        {
            get
            {
                return internalObject.Count;
            }
        }

        /// <summary>
        /// Every branch appends exactly one record at the end of indexers, so the new item takes
        /// the last sequential position.
        /// </summary>
        public void Add(object value)
        {
            int naturalindex = 0;
            int naturalIndexBaseControl = 0;
            bool isBaseControl = false;

            if (value is ClControlItem)
            {
                internalObject.Add((value as ClControlItem).Control);
                naturalindex = internalObject.Count - 1;
                int lastIndex = LastSequentialIndex;

                Indexer newIndexer = new Indexer();
                newIndexer.naturalIndex = naturalindex;
                newIndexer.IsBaseControlCollecttion = isBaseControl;
                indexers.Add(newIndexer);

            }
            else if (value is IBaseControl)
            {
                // Example: with 2 native controls and 1 base control, the new record gets base
                // position 1 and, after the native add below, native position 2.
                baseControls.Add(value as IBaseControl);
                naturalindex = baseControls.Count - 1;
                isBaseControl = true;

                Indexer newIndexer = new Indexer();

                int lastIndex = LastSequentialIndex;
                newIndexer.naturalIndexBaseControl = naturalindex;
                newIndexer.IsBaseControlCollecttion = isBaseControl;
                // InnerControl must be a DocumentControl whose NativeObject is a Control; that
                // native control is what represents the base control in the native collection.
                DocumentControl myDoc = ((value as IBaseControl).InnerControl) as DocumentControl;
                internalObject.Add((Control)myDoc.NativeObject);
                naturalindex = internalObject.Count - 1;

                newIndexer.naturalIndex = naturalindex;

                indexers.Add(newIndexer);
            }
            else
            {
                // Anything that is neither a ClControlItem nor an IBaseControl is treated as a
                // Control.
                internalObject.Add(value as Control);
                naturalindex = internalObject.Count - 1;
                int lastIndex = LastSequentialIndex;

                Indexer newIndexer = new Indexer();
                newIndexer.naturalIndex = naturalindex;
                newIndexer.IsBaseControlCollecttion = isBaseControl;
                indexers.Add(newIndexer);


            }
        
        }

        /// <summary>
        /// Items are added in array order, so their records follow one another in that order.
        /// </summary>
        public void AddRange(object[] controls)
        {
            foreach (object item in controls)
            {
                Add(item);
            }
        }

        /// <summary>
        /// The lists are shared, so every wrapper of this native collection sees them emptied.
        /// </summary>
        public void Clear()
        {
            internalObject.Clear();
            baseControls.Clear();
            indexers.Clear();
        }

        /// <summary>
        /// An IBaseControl is looked up in the base list, not in the native collection.
        /// </summary>
        public bool Contains(object con)
        {
            if (con is ClControlItem)
            {
                return internalObject.Contains((con as ClControlItem).Control);
            }
            else if (con is IBaseControl)
            {
                return baseControls.Contains(con as IBaseControl);
            }
            else
            {
                return internalObject.Contains(con as System.Windows.Forms.Control);
            }
        }

        /// <summary>
        /// Copies only the base controls, not the native ones.
        /// </summary>
        public void CopyTo(IBaseControl[] array, int index)
        {
            baseControls.CopyTo(array, index);
        }

        /// <summary>
        /// Copies the raw native controls, not ClControl wrappers.
        /// </summary>
        public void CopyTo(Array array, int index)
        {
            internalObject.CopyTo(array, index);
        }

        /// <summary>
        /// Returns a native position or a base-list position depending on the argument type, never
        /// the sequential position used by this[int].
        /// </summary>
        public int IndexOf(object cont)
        {
            if (cont is ClControlItem)
            {
               return internalObject.IndexOf((cont as ClControlItem).Control);
            }
            else if (cont is IBaseControl)
            {
               return  baseControls.IndexOf(cont as IBaseControl);
            }
            else
            {
                return internalObject.IndexOf(cont as Control);
            }
        }

        public void Remove(object value)
        {
            if (value is ClControlItem)
            {
                // The native position is read before removal, since IndexOf would give -1
                // afterwards; the record is then found by that position and later native positions
                // are shifted down.
                int nIndex = internalObject.IndexOf((value as ClControlItem).Control);
                internalObject.Remove((value as ClControlItem).Control);
                Indexer ind = GetIndexer(nIndex, false);
                indexers.Remove(ind);
                ShiftNativeIndexersLeft(nIndex);
            }
            else if (value is IBaseControl)
            {
                
                // All positions are captured first: the base position finds the record, and the
                // record's list index shows whether one existed.
                int nIndex = baseControls.IndexOf(value as IBaseControl);
                
                Indexer ind = GetIndexer(nIndex, true);
                
                int index = indexers.IndexOf(ind);

                DocumentControl doc = ((value as IBaseControl).InnerControl)as DocumentControl;

                int natIndex = internalObject.IndexOf((Control)doc.NativeObject);
                internalObject.Remove((Control)doc.NativeObject);
                indexers.Remove(ind);
                
                if(nIndex>=0)
                    baseControls.RemoveAt(nIndex);
                // Base positions are shifted only when a record was found. Native positions are
                // shifted in any case, since the document control left the native collection.
                if (index >= 0)
                {
                    ShiftIndexersLeft(nIndex);
                }
                ShiftNativeIndexersLeft(natIndex);
            }
            else
            {
                int nIndex = internalObject.IndexOf(value as Control);
                internalObject.Remove(value as Control);
                Indexer ind = GetIndexer(nIndex, false);
                indexers.Remove(ind);
                ShiftNativeIndexersLeft(nIndex);
            }
        }

        /// <summary>
        /// index is a sequential position and must have a record; the stored positions decide which
        /// base entry and which native control are removed before both kinds of positions are
        /// shifted down.
        /// </summary>
        public void RemoveAt(int index)
        {
            Indexer ind = GetIndexer(index);
            indexers.Remove(ind);
            if (ind.IsBaseControlCollecttion)
            {
                baseControls.RemoveAt(ind.naturalIndexBaseControl);
                ShiftIndexersLeft(ind.naturalIndexBaseControl);
            }
            internalObject.RemoveAt(ind.naturalIndex);
            ShiftNativeIndexersLeft(ind.naturalIndex);
        }
    }
}
