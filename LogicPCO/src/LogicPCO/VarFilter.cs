/*
 * Selects the names of variables from a shared variable dictionary that pass every active
 * criterion; a caller sets criteria through the IVarFilter properties and then calls GetFiltered.
 * Each criterion has a bool flag. The text properties Category, StartWith, Contain and WatchGroup
 * turn their flag on when given non-empty text and off when given empty text, while the other
 * flags and AccessLevel, Volatile and Father are set directly. GetFiltered walks varList once,
 * drops a variable at the first criterion it fails, checks membership in the categories dictionary
 * and the IWatch groups, and finally lets the watch reorder the result to a group's order.
 * ResetFilters clears the flags between uses.
 */
using System;
using System.Collections.Generic;
using CommissioningCommon;

namespace LogicPCO {
    public class VarFilter : IVarFilter {
        //Filtros variables
        bool filterAnalogic = false;
        bool filterDigital = false;
        bool filterInteger = false;
        bool filterSelected = false;
        bool filterUnselected = false;
        bool filterCategory = false;
        bool filterStartWith = false;
        bool filterContain = false;
        bool filterVolatile = false;
        bool filterAnalogicOrDigital = false;
        bool filterVirtual = false;
        bool filterInput = false;
        bool filterOutput = false;
        bool filterInOut = false;
        bool filterLogged = false;
        bool filterWatched = false;
        bool filterWatchGroup = false;
        bool filterAlarm = false;
        bool filterGraphics = false;
        bool filterFather = false;
        bool filterEvented = false;

        /// <summary>
        /// Criterion values that GetFiltered reads only while their matching flag is on.
        /// </summary>
        string category = "";
        string startWith = "";
        string contain = "";
        /// <summary>
        /// Minimum access level a variable must have, and 0 turns the check off. The default of 255
        /// keeps only variables at level 255 or above until a caller lowers it.
        /// </summary>
        int accessLevel = 255;
        /// <summary>
        /// Expected Volatile value. When FilterVolatile is on, a variable passes only if its
        /// Volatile equals this, so false selects the non-volatile ones.
        /// </summary>
        bool @volatile = false;
        IWatch watch;
        string watchGroup = "";
        string father = "";

        /// <summary>
        /// References supplied by the owner; this class only reads them and never adds or removes
        /// entries.
        /// </summary>
        Dictionary<string, VariableData> varList;
        Dictionary<string, Category> categories;

        /// <summary>
        /// categories may be null, which turns the category test into a pass; watch is used for
        /// group membership and for the final ordering.
        /// </summary>
        public VarFilter(Dictionary<string, VariableData> varList, Dictionary<string, Category> categories, IWatch watch) {
            this.varList = varList;
            this.categories = categories;
            this.watch = watch;
        }

        /// <summary>
        /// Restaura los filtros a no filtrado
        /// </summary>
        public void ResetFilters() {
            // Clears every flag plus the category and father text. AccessLevel, Volatile and the
            // StartWith, Contain and WatchGroup text stay as they were, so their getters still
            // return the old values.
            Util.LogIt(Util.LogLevel.Debug, "VarManager.Filter.ResetFilters");
            this.filterAnalogic = false;
            this.filterDigital = false;
            this.filterInteger = false;
            this.filterSelected = false;
            this.filterUnselected = false;
            this.filterCategory = false;
            this.category = "";
            this.filterStartWith = false;
            this.filterContain = false;
            this.filterVolatile = false;
            this.filterAnalogicOrDigital = false;
            this.filterVirtual = false;
            this.filterInput = false;
            this.filterOutput = false;
            this.filterInOut = false;
            this.filterLogged = false;
            this.filterWatched = false;
            this.filterWatchGroup = false;
            this.filterAlarm = false;
            this.filterGraphics = false;
            this.filterFather = false;
            this.filterEvented = false;
            this.father = "";
        }

        /// <summary>
        /// Return a list with variables that verify current filters
        /// </summary>
        public List<string> GetFiltered() {
            // Builds a new list each call. A variable is added only after it passes every enabled
            // test in turn, and a parent name may also be added by the father step.
            Util.LogIt(Util.LogLevel.Debug, "VarManager.Filter.GetFiltered");
            List<string> listFiltered = new List<string>();

            #region If no filters are active
            // Null, rather than an empty list, means that nothing filters. It is returned only
            // when every flag is off and AccessLevel is 0, so at the default level of 255 a list
            // is always built.
            if (!filterAnalogic && !filterDigital && !filterInteger && !filterSelected && !filterUnselected && !filterCategory && !filterStartWith && !filterContain && accessLevel == 0 && !filterVolatile && !filterAnalogicOrDigital && !filterVirtual && !filterInput && !filterOutput && !filterInOut && !filterVolatile && !filterWatched && !filterLogged && !filterWatchGroup && !filterAlarm && !filterGraphics && !filterFather && !filterEvented) {
                return null;
            } 
            #endregion

            #region Black filter magic
            // Result order follows the enumeration of varList.Values, unless the watch-group sort
            // at the end reorders it.
            foreach (VariableData var in varList.Values) {
                // Example: with AccessLevel 3, a variable at level 2 is skipped, while one at
                // level 3 or 5 is kept.
                if (accessLevel > 0 && accessLevel > var.AccessLevel)
                    continue;
                if (filterAnalogic && var.Type != VariableData.VarType.analogic)
                    continue;
                if (filterDigital && var.Type != VariableData.VarType.digital)
                    continue;
                if (filterInteger && var.Type != VariableData.VarType.integer)
                    continue;
                // Turning on both Selected and Unselected leaves no variable, because each test
                // drops what the other keeps.
                if (filterSelected && !var.Selected)
                    continue;
                if (filterUnselected && var.Selected)
                    continue;
                // The test only excludes variables when the category exists. A null categories
                // dictionary or an unknown category name lets every variable through this step.
                if (filterCategory && categories != null && categories.ContainsKey(category) && !categories[category].Variables.Contains(var.Name))
                    continue;
                // Both text tests compare ordinally and ignore case, so StartWith "temp" matches
                // "TEMP_1".
                if (filterStartWith && !var.Name.StartsWith(startWith, StringComparison.OrdinalIgnoreCase))
                    continue;
                if (filterContain && var.Name.IndexOf(contain, 0, StringComparison.OrdinalIgnoreCase) == -1)
                    continue;
                if (filterVolatile && var.Volatile != @volatile)
                    continue;
                // Keeps analogic and digital variables and drops integer ones.
                if (filterAnalogicOrDigital && var.Type != VariableData.VarType.analogic && var.Type != VariableData.VarType.digital)
                    continue;
                if (filterVirtual && !var.Virtual)
                    continue;
                if (filterInput && var.InOut != VariableData.IODef.input)
                    continue;
                if (filterOutput && var.InOut != VariableData.IODef.output)
                    continue;
                // Keeps both inputs and outputs and drops only variables marked unused.
                if (filterInOut && var.InOut == VariableData.IODef.unused)
                    continue;
                if (filterWatched && !var.Watched)
                    continue;
                // An empty group name skips this test. With the Watch class in this program,
                // GetGroup indexes its dictionary directly, so a name that is not a group throws
                // KeyNotFoundException.
                if (filterWatchGroup && watchGroup != "" && !watch.GetGroup(watchGroup).VarList.Contains(var.Name))
                    continue;
                if (filterLogged && !var.Logged)
                    continue;
                // Any alarm type other than none passes.
                if (filterAlarm && var.Alarm == VariableData.AlarmType.none)
                    continue;
                if (filterGraphics && !var.Graphed)
                    continue;
                // When the father filter is on together with the watched or logged filter, the
                // parent name of each variable that has passed the tests so far is added once.
                // This happens before the father test below rules on the variable itself, so the
                // parent stays in the list even when its child is then skipped.
                if (filterFather && var.Father != null && var.Father.Length > 0) {
                    if (filterWatched || filterLogged) {
                        if (!listFiltered.Contains(var.Father))
                            listFiltered.Add(var.Father);
                    }
                }
                // Only variables whose Father equals the Father property pass. Setting Father
                // alone does not enable this; FilterFather must also be set.
                if (filterFather && var.Father != father)
                    continue;
                if (filterEvented && !var.EventWatched)
                    continue;
                #endregion

                listFiltered.Add(var.Name);

            }
            // Moves the group's members to the front of the result in the group's own order, as
            // done by Watch.SortFiltered.
            if (filterWatchGroup && watchGroup != "" && watch != null) {
                watch.SortFiltered(watchGroup, ref listFiltered);
            }
            return listFiltered;
        }

        #region IVarFilter Members

        public bool FilterAnalogic {
            get {
                return this.filterAnalogic;
            }
            set {
                this.filterAnalogic = value;
            }
        }

        public bool FilterDigital {
            get {
                return this.filterDigital;
            }
            set {
                this.filterDigital = value;
            }
        }

        public bool FilterInteger {
            get {
                return this.filterInteger;
            }
            set {
                this.filterInteger = value;
            }
        }

        public bool FilterSelected {
            get {
                return this.filterSelected;
            }
            set {
                this.filterSelected = value;
            }
        }

        public bool FilterUnselected {
            get {
                return this.filterUnselected;
            }
            set {
                this.filterUnselected = value;
            }
        }



        /// <summary>
        /// Enables the comparison against the Volatile value rather than requiring volatile
        /// variables.
        /// </summary>
        public bool FilterVolatile {
            get {
                return this.filterVolatile;
            }
            set {
                this.filterVolatile = value;
            }
        }
        /// <summary>
        /// Non-empty text turns the category test on and empty text turns it off, so the flag and
        /// the text always change together.
        /// </summary>
        public string Category {
            get {
                return this.category;
            }
            set {
                if (value == "") {
                    this.filterCategory = false;
                }
                else {
                    this.filterCategory = true;
                }

                this.category = value;
            }
        }

        /// <summary>
        /// Same switching rule as Category: empty text disables the prefix test.
        /// </summary>
        public string StartWith {
            get {
                return this.startWith;
            }
            set {
                if (value == "") {
                    this.filterStartWith = false;
                }
                else {
                    this.filterStartWith = true;
                }
                this.startWith = value;
            }
        }

        public string Contain {
            get {
                return this.contain;
            }
            set {
                if (value == "") {
                    this.filterContain = false;
                }
                else {
                    this.filterContain = true;
                }
                this.contain = value;
            }
        }

        /// <summary>
        /// Same switching rule, and the group name is also used to sort the result at the end of
        /// GetFiltered.
        /// </summary>
        public string WatchGroup {
            get {
                return this.watchGroup;
            }
            set {
                if (value == "") {
                    this.filterWatchGroup = false;
                }
                else {
                    this.filterWatchGroup = true;
                }
                this.watchGroup = value;
            }
        }

        /// <summary>
        /// 0 disables the access-level check, and any positive value becomes the minimum a variable
        /// needs.
        /// </summary>
        public int AccessLevel {
            get {
                return this.accessLevel;
            }
            set {
                this.accessLevel = value;
            }
        }

        public bool Volatile {
            get {
                return this.@volatile;
            }
            set {
                this.@volatile = value;
            }
        }

        /// <summary>
        /// Plain setter: unlike the text properties above, it does not toggle FilterFather.
        /// </summary>
        public string Father {
            get {
                return this.father;
            }
            set {
                this.father = value;
            }
        }

        public bool FilterAnalogicOrDigital {
            get {
                return this.filterAnalogicOrDigital;
            }
            set {
                this.filterAnalogicOrDigital = value;
            }
        }

        public bool FilterVirtual {
            get {
                return this.filterVirtual;
            }
            set {
                this.filterVirtual = value;
            }
        }

        /// <summary>
        /// Turning on both Input and Output leaves no variable, since a variable cannot be both.
        /// </summary>
        public bool FilterInput {
            get {
                return this.filterInput;
            }
            set {
                this.filterInput = value;
            }
        }

        public bool FilterOutput {
            get {
                return this.filterOutput;
            }
            set {
                this.filterOutput = value;
            }
        }

        public bool FilterInOut {
            get {
                return this.filterInOut;
            }
            set {
                this.filterInOut = value;
            }
        }

        public bool FilterLogged {
            get {
                return this.filterLogged;
            }
            set {
                this.filterLogged = value;
            }
        }

        public bool FilterWatched {
            get {
                return this.filterWatched;
            }
            set {
                this.filterWatched = value;
            }
        }

        public bool FilterAlarm {
            get {
                return this.filterAlarm;
            }
            set {
                this.filterAlarm = value;
            }
        }

        public bool FilterGraphics {
            get {
                return this.filterGraphics;
            }
            set {
                this.filterGraphics = value;
            }
        }

        public bool FilterFather {
            get {
                return this.filterFather;
            }
            set {
                this.filterFather = value;
            }
        }

        public bool FilterEvented {
            get {
                return this.filterEvented;
            }
            set {
                this.filterEvented = value;
            }
        }
        #endregion
    }
}
