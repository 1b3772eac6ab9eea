/*
 * Dictionary keyed by GenericItemReference whose keys are matched through
 * GenericItemReferenceComparer, not default equality.
 */
using System.Collections.Generic;

using ObjectStore;
using ObjectStore.state;


namespace ObjectStore.util
{
    public class GIRDictionary<TValue> :
        Dictionary<GenericItemReference, TValue>
    {
        public GIRDictionary() : base(new GenericItemReferenceComparer())
        {
        }
    }
}
