/*
 * Keeps named, ordered lists of variable names, called watch groups, in a dictionary keyed by
 * group name, and lets callers create, rename, remove, sort and reorder them. Watch owns the
 * dictionary and hands out its nested WatchGroup objects. Each group holds its name list and the
 * IVarManager that it passes to VarSort when sorted. SortFiltered lets a filtered list, such as
 * the one from VarFilter.GetFiltered, take on a group's order.
 */
using System;
using System.Collections.Generic;
using CommissioningCommon;

namespace LogicPCO {
    public class Watch : IWatch {
        Dictionary<string, WatchGroup> groups;
        IVarManager varManager;

        public Watch(IVarManager varManager) {
            groups = new Dictionary<string, WatchGroup>();
            this.varManager = varManager;
        }

        #region IWatch Members

        /// <summary>
        /// Indexes the dictionary directly, so an unknown name throws KeyNotFoundException;
        /// VarIsInGroup does the same.
        /// </summary>
        public IWatchGroup GetGroup(string group) {
            return groups[group];
        }

        public bool VarIsInGroup(string group, string varName) {
            return groups[group].VarList.Contains(varName);
        }

        /// <summary>
        /// Returns the new group, or null when the name is already taken, in which case the
        /// existing group is left unchanged.
        /// </summary>
        public IWatchGroup Add(string groupName) {
            WatchGroup newGroup = null;

            if (!groups.ContainsKey(groupName)) {
                newGroup = new WatchGroup(varManager, groupName);
                groups.Add(groupName, newGroup);
            }
            return newGroup;
        }

        /// <summary>
        /// The cast requires a WatchGroup instance. A name that is already used is ignored without
        /// notice.
        /// </summary>
        public void AddGroup(IWatchGroup group) {
            if (!groups.ContainsKey(group.Name)) {
                groups.Add(group.Name, (WatchGroup)group);
            }
        }

        /// <summary>
        /// Returns a copy of the group names, so changing it does not affect the groups.
        /// </summary>
        public List<string> GetGroupList(string exceptGroup) {
            List<string> list = new List<string>(groups.Keys);

            if (list.Contains(exceptGroup)) {
                list.Remove(exceptGroup);
            }

            return list;
        }

        public void RemoveGroup(string groupName) {
            if (groups.ContainsKey(groupName)) {
                groups.Remove(groupName);
            }
        }

        /// <summary>
        /// Does nothing if oldName is missing or newName already exists. The new group receives the
        /// same list object as the old one, so its entries and order carry over without copying.
        /// </summary>
        public void RenameGroup(string oldName, string newName) {
            if (groups.ContainsKey(oldName) && !groups.ContainsKey(newName)) {
                WatchGroup newGroup = new WatchGroup(varManager, newName, groups[oldName].VarList);
                groups.Remove(oldName);
                groups.Add(newName, newGroup);
            }
        }

        /// <summary>
        /// An unknown group name is ignored.
        /// </summary>
        public void SortGroup(string groupName, params VarSort.SortKey[] keys) {
            if (groups.ContainsKey(groupName)) {
                groups[groupName].Sort(keys);
            }
        }

        /// <summary>
        /// Moves the entries of outList that belong to the group to its front, in the group's
        /// order, and leaves the others after them in their relative order; last is the next front
        /// slot. Example: group [C, A] and outList [A, B, C] give [C, A, B], because C moves to
        /// slot 0 and A is then already at slot 1. An unknown group throws, as in GetGroup.
        /// </summary>
        public void SortFiltered(string groupName, ref List<string> outList) {
            WatchGroup group = (WatchGroup)GetGroup(groupName);
            int last = 0;

            foreach (string varName in group.VarList) {
                if (outList.Contains(varName)) {
                    if (outList.IndexOf(varName) != last) {
                        outList.Remove(varName);
                        outList.Insert(last, varName);
                    }
                    last++;
                }
            }
        }

        /// <summary>
        /// Add refuses a name that is already present, and each bool result reports whether the
        /// list was changed.
        /// </summary>
        public class WatchGroup : IWatchGroup {
            List<string> varList;
            IVarManager varManager;

            string name = "";

            public WatchGroup(IVarManager varManager, string name) {
                this.varList = new List<string>();
                this.name = name;
                this.varManager = varManager;
            }

            /// <summary>
            /// Stores the given list itself rather than a copy, so the caller and the group share
            /// it.
            /// </summary>
            public WatchGroup(IVarManager varManager, string name, List<string> varList) {
                this.varList = varList;
                this.name = name;
                this.varManager = varManager;
            }

            public bool Add(string varName) {
                if (!varList.Contains(varName)) {
                    varList.Add(varName);
                    return true;
                }
                else return false;
            }

            /// <summary>
            /// An empty beforeVarName appends. Otherwise the name goes just before beforeVarName,
            /// which must already be in the list, because IndexOf gives -1 for a missing name and
            /// Insert then throws.
            /// </summary>
            public bool Add(string varName, string beforeVarName) {
                if (!varList.Contains(varName)) {
                    if (beforeVarName == "") {
                        Add(varName);
                    }
                    else {
                        varList.Insert(varList.IndexOf(beforeVarName), varName);
                    }
                    return true;
                }
                else return false;
            }

            public bool Remove(string varName) {
                if (varList.Contains(varName)) {
                    varList.Remove(varName);
                    return true;
                }
                else return false;
            }

            /// <summary>
            /// Both names must be present and differ. The moved name lands just before the target
            /// when the target was earlier and just after it when it was later. Example: [A, B, C,
            /// D] with Move(A, C) gives [B, C, A, D], and Move(D, B) gives [A, D, B, C].
            /// </summary>
            public bool Move(string varName, string beforeVarName) {
                if (varList.Contains(varName) && varList.Contains(beforeVarName) && varName != beforeVarName) {
                    if (beforeVarName == "") {
                        Remove(varName);
                        Add(varName);
                    }
                    else {
                        if (varList.IndexOf(beforeVarName) < varList.IndexOf(varName)) {
                            if (Remove(varName)) {
                                varList.Insert(varList.IndexOf(beforeVarName), varName);
                            }
                        }
                        else {
                            if (Remove(varName)) {
                                // The target index is read again after the removal has shifted it
                                // down one, and +1 places the name after the target.
                                varList.Insert(varList.IndexOf(beforeVarName) + 1, varName);
                            }
                        }
                    }
                    return true;
                }
                else return false;
            }

            /// <summary>
            /// Swaps with the previous entry. Returns false for the first entry or for a missing
            /// name, since IndexOf then gives 0 or -1.
            /// </summary>
            public bool MoveUp(string varName) {
                int index = varList.IndexOf(varName);

                if (index > 0) {
                    string tmp = varList[index - 1];
                    varList[index - 1] = varName;
                    varList[index] = tmp;
                    return true;
                }
                else return false;
            }

            /// <summary>
            /// Swaps with the next entry. Returns false for the last entry or for a missing name.
            /// </summary>
            public bool MoveDown(string varName) {
                int index = varList.IndexOf(varName);

                if (index >= 0 && index < varList.Count - 1) {
                    string tmp = varList[index + 1];
                    varList[index + 1] = varName;
                    varList[index] = tmp;
                    return true;
                }
                else return false;
            }

            /// <summary>
            /// Replaces the list reference with the result of VarSort.Sort, which receives the
            /// group's IVarManager along with the keys.
            /// </summary>
            public void Sort(params VarSort.SortKey[] keys) {
                this.varList = VarSort.Sort(varManager, varList, keys);
            }

            #region IWatchGroup Members

            /// <summary>
            /// Returns the live list, so any change a caller makes alters the group directly.
            /// </summary>
            public List<string> VarList {
                get {
                    return this.varList;
                }
            }

            public string Name {
                get {
                    return name;
                }
            }

            #endregion
        }
        #endregion
    }
}
