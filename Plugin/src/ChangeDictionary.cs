/*
 * Regroups recorded state changes, held per chain as item key to operation, into per-chain lists
 * keyed by operation kind. MakeDizStateChangeOperation folds UNLOCKED into DELETE and SETKEY into
 * SET, keeps NEW and LOAD, and drops any other operation. Each resulting GenericItemReference
 * pairs the chain with the item key.
 */
using System.Collections.Generic;
using ObjectStore.state;

namespace Plugin {
    /// <summary>
    /// The outer key is the chain number. The inner sorted list maps each item key to its
    /// operation, so each item has one operation per chain and is visited in ascending key order.
    /// </summary>
    public class ChangeDictionary : Dictionary<int, SortedList<int, StateChangeOperation>> {
        public Dictionary<int, Dictionary<StateChangeOperation, SortedList<int, GenericItemReference>>> MakeDizStateChangeOperation() {
            Dictionary<int, Dictionary<StateChangeOperation, SortedList<int, GenericItemReference>>> dizActivationState = new Dictionary<int, Dictionary<StateChangeOperation, SortedList<int, GenericItemReference>>>();
            // One counter shared across all chains and kinds gives every entry a unique,
            // increasing key. Each SortedList therefore keeps references in visiting order, and
            // Add never meets a duplicate key. Example: chain 1 with key 4 (NEW) and key 7 (SET),
            // visited before chain 2 with key 2 (DELETE), yields keys 0, 1 and 2.
            int progressiveKey = 0;
            foreach (int sChain in this.Keys) {
                // Every chain gets an entry, even one with no changes or only operations that are
                // dropped, so callers find an empty dictionary rather than a missing key.
                if (!dizActivationState.ContainsKey(sChain)) {
                    dizActivationState.Add(sChain, new Dictionary<StateChangeOperation, SortedList<int, GenericItemReference>>());
                }
                foreach (int key in this[sChain].Keys) {
                    // An operation kind's list is created only when the first change of that kind
                    // appears, so kinds absent from a chain have no key in its dictionary.
                    switch (this[sChain][key]) {
                        case StateChangeOperation.DELETE:
                        case StateChangeOperation.UNLOCKED:
                            if (!dizActivationState[sChain].ContainsKey(StateChangeOperation.DELETE)) {
                                dizActivationState[sChain].Add(StateChangeOperation.DELETE, new SortedList<int, GenericItemReference>());
                            }
                            dizActivationState[sChain][StateChangeOperation.DELETE].Add(progressiveKey++, new GenericItemReference(sChain, key));
                            break;
                        case StateChangeOperation.NEW:
                            if (!dizActivationState[sChain].ContainsKey(StateChangeOperation.NEW)) {
                                dizActivationState[sChain].Add(StateChangeOperation.NEW, new SortedList<int, GenericItemReference>());
                            }
                            dizActivationState[sChain][StateChangeOperation.NEW].Add(progressiveKey++, new GenericItemReference(sChain, key));
                            break;
                        case StateChangeOperation.SET:
                        case StateChangeOperation.SETKEY:
                            if (!dizActivationState[sChain].ContainsKey(StateChangeOperation.SET)) {
                                dizActivationState[sChain].Add(StateChangeOperation.SET, new SortedList<int, GenericItemReference>());
                            }
                            dizActivationState[sChain][StateChangeOperation.SET].Add(progressiveKey++, new GenericItemReference(sChain, key));
                            break;
                        case StateChangeOperation.LOAD:
                            if (!dizActivationState[sChain].ContainsKey(StateChangeOperation.LOAD)) {
                                dizActivationState[sChain].Add(StateChangeOperation.LOAD, new SortedList<int, GenericItemReference>());
                            }
                            dizActivationState[sChain][StateChangeOperation.LOAD].Add(progressiveKey++, new GenericItemReference(sChain, key));
                            break;
                    }
                }
            }
            return dizActivationState;
        }
    }
}
