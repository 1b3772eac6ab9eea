/*
 * Holds a .2cd file as a header tied to a .2cf, plus dictionaries of categories, variables, access
 * levels, watch groups, setups, conditions and custom values, all keyed by name. Load reads the
 * low-level File2CD through file2CDIO.ReadFile and copies each array into the dictionaries in
 * ExtractRawData. Save goes the other way: FillRawData rebuilds every array, sized from its
 * dictionary's count, before file2CDIO.WriteFile. ExtractRawData adds to whatever the dictionaries
 * already hold, so a repeated name in the file, or a second Load on the same instance, makes Add
 * throw, which Load reports as false.
 */
using System;
using System.Collections.Generic;

namespace File2CFHelper.HighLevel
{
    /// <summary>
    /// All state lives in the header and the dictionaries below; callers may read or replace them
    /// between Load and Save.
    /// </summary>
    public class File2CD
    {
        private File2CFHelper.HighLevel.CD.Header header;
        /// <summary>
        /// Category name to category; each category lists only the names of its member variables.
        /// </summary>
        private Dictionary<string, File2CFHelper.HighLevel.CD.Category> categories;
        /// <summary>
        /// Per-variable access level and note, keyed by variable name and kept apart from category
        /// membership.
        /// </summary>
        private Dictionary<string, File2CFHelper.HighLevel.CD.Variable> variables;
        private Dictionary<string, File2CFHelper.HighLevel.CD.AccessLevel> accessLevels;
        private Dictionary<string, File2CFHelper.HighLevel.CD.WatchGroup> watchGroups;
        private Dictionary<string, File2CFHelper.HighLevel.CD.Setup> setups;
        private Dictionary<string, File2CFHelper.HighLevel.CD.Condition> conditions;
        /// <summary>
        /// Keyed by "App.Name", or by Name alone when App is "".
        /// </summary>
        private Dictionary<string, File2CFHelper.HighLevel.CD.Custom> customs;

        #region INITIALIZE

        /// <summary>
        /// Starts every collection empty, so Save on a new instance writes zero-length arrays
        /// rather than nulls.
        /// </summary>
        public File2CD()
        {
            this.header = new CD.Header();
            this.categories = new Dictionary<string, File2CFHelper.HighLevel.CD.Category>();
            this.variables = new Dictionary<string, File2CFHelper.HighLevel.CD.Variable>();
            this.accessLevels = new Dictionary<string, CD.AccessLevel>();
            this.watchGroups = new Dictionary<string, CD.WatchGroup>();
            this.setups = new Dictionary<string, CD.Setup>();
            this.conditions = new Dictionary<string, CD.Condition>();
            this.customs = new Dictionary<string, CD.Custom>();        
        }

        #endregion

        #region PROPS

        public CD.Header Header
        {
            get { return header; }
            set { header = value; }
        } 

        public Dictionary<string, File2CFHelper.HighLevel.CD.Category> Categories
        {
            get { return categories; }
            set { categories = value; }
        }

        public Dictionary<string, File2CFHelper.HighLevel.CD.Variable> Variables
        {
            get { return variables; }
            set { variables = value; }
        }

        public Dictionary<string, File2CFHelper.HighLevel.CD.AccessLevel> AccessLevels
        {
            get { return accessLevels; }
            set { accessLevels = value; }
        }

        public Dictionary<string, File2CFHelper.HighLevel.CD.WatchGroup> WatchGroups
        {
            get { return watchGroups; }
            set { watchGroups = value; }
        }

        public Dictionary<string, File2CFHelper.HighLevel.CD.Setup> Setups
        {
            get { return setups; }
            set { setups = value; }
        }

        public Dictionary<string, File2CFHelper.HighLevel.CD.Condition> Conditions
        {
            get { return conditions; }
            set { conditions = value; }
        }

        public Dictionary<string, File2CFHelper.HighLevel.CD.Custom> Customs
        {
            get { return customs; }
            set { customs = value; }
        }

        #endregion

        #region METHODS

        /// <summary>
        /// Any exception from reading or mapping is caught and turned into false. Entries added
        /// before the failure stay in the dictionaries.
        /// </summary>
        public bool Load(string filename)
        {
            try
            {
                File2CFHelper.LowLevel.File2CD.File2CD file2cd = new File2CFHelper.LowLevel.File2CD.File2CD();
                // ReadFile fills the low-level object through the ref parameter before any mapping
                // starts.
                File2CFHelper.LowLevel.File2CD.file2CDIO.ReadFile(filename, ref file2cd);                
                return this.ExtractRawData(file2cd);
            }
            catch (Exception ex)
            {                
                return false;
            }
        }

        /// <summary>
        /// Exceptions from FillRawData or WriteFile are not caught here and reach the caller.
        /// </summary>
        public bool Save(string filename)
        {
            File2CFHelper.LowLevel.File2CD.File2CD file2cd = new File2CFHelper.LowLevel.File2CD.File2CD();

            if (this.FillRawData(file2cd))
            {
                File2CFHelper.LowLevel.File2CD.file2CDIO.WriteFile(filename, file2cd);
                return true;
            }
            else
                return false;
        }

        #endregion METHODS

        #region Implementations

        /// <summary>
        /// Copies each low-level array into its dictionary. An array that is null in the file is
        /// skipped, leaving that dictionary as it was.
        /// </summary>
        private bool ExtractRawData(File2CFHelper.LowLevel.File2CD.File2CD file2cd)
        {

            // Copied as they stand; FillRawData writes them back, casting Version2CF to byte.
            this.header.Filename2CF = file2cd.FILENAME2CF;
            this.header.Version2CF = file2cd.VERSION2CF;
           
            CD.Category fCategory;

            if(file2cd.CATEGORIES != null)
            {
                foreach(File2CFHelper.LowLevel.File2CD.Category c in file2cd.CATEGORIES)
                {
                    fCategory = new CD.Category(c.NAME);
                    fCategory.Hide = c.HIDE;
                    // The category is registered before its members are read, so a category with
                    // no VARIABLES array still appears, empty.
                    this.categories.Add(fCategory.Name, fCategory);
                    if (c.VARIABLES != null)
                    {
                        foreach(File2CFHelper.LowLevel.File2CD.Variable v in c.VARIABLES)
                        {
                            // Membership is stored as name to name, so a variable listed twice in
                            // one category throws.
                            fCategory.Variables.Add(v.NAME, v.NAME);
                        }
                    }
                }
            }

            CD.Variable fVariable;

            if(file2cd.VARIABLES != null)
            {
                // Only NAME, ACCESSLEVEL and NOTE are taken from each top-level variable entry.
                foreach(File2CFHelper.LowLevel.File2CD.Variable v in file2cd.VARIABLES)
                {
                    fVariable = new CD.Variable(v.NAME);
                    fVariable.AccessLevel = v.ACCESSLEVEL;
                    fVariable.Note = v.NOTE;
                    this.variables.Add(fVariable.VarName, fVariable);
                }
            }

            CD.AccessLevel fAccessLevel;

            if(file2cd.ACCESSLEVELS != null)
            {
                foreach(File2CFHelper.LowLevel.File2CD.AccessLevel al in file2cd.ACCESSLEVELS)
                {
                    fAccessLevel = new CD.AccessLevel(al.NAME);
                    fAccessLevel.Level = al.LEVEL;
                    fAccessLevel.Password = al.PASSWORD;
                    this.accessLevels.Add(fAccessLevel.Name, fAccessLevel);
                }
            }

            CD.WatchGroup fWatchGroup;
            CD.WatchVariable fWatch;
            
            if(file2cd.WATCHGROUPS != null)
            {
                foreach(File2CFHelper.LowLevel.File2CD.WatchGroup wg in file2cd.WATCHGROUPS)
                {
                    fWatchGroup = new CD.WatchGroup(wg.NAME);
                    if (wg.VARIABLES != null)
                    {
                        foreach (File2CFHelper.LowLevel.File2CD.Variable wv in wg.VARIABLES)
                        {
                            fWatch = new CD.WatchVariable(wv.NAME);
                            // A flag byte of exactly 1 means true; 0 or any other value means
                            // false.
                            fWatch.Logged = wv.LOG == 1 ? true : false;
                            fWatch.Watched = wv.WATCH == 1 ? true : false;
                            fWatch.Graphed = wv.GRAPH == 1 ? true : false;
                            fWatch.EventWatched = wv.EVENT == 1 ? true : false;
                            fWatchGroup.Variables.Add(fWatch.Name, fWatch);
                        }
                    }
                    // The group is added after its variables, so a duplicate variable inside it
                    // throws before the group is registered.
                    this.watchGroups.Add(fWatchGroup.Name, fWatchGroup);
                }
            }

            CD.Setup fSetup;
            CD.SetupVariable fSetVar;

            if(file2cd.SETUPS != null)
            {
                foreach(File2CFHelper.LowLevel.File2CD.Setup setup in file2cd.SETUPS)
                {
                    fSetup = new CD.Setup(setup.NAME);
                    if(setup.VARIABLES != null)
                    {
                        foreach (File2CFHelper.LowLevel.File2CD.SetupVariable sv in setup.VARIABLES)
                        {
                            fSetVar = new CD.SetupVariable(sv.NAME);
                            fSetVar.Value = sv.VALUE;
                            // The integer is cast to VisibilityOption without a range check, so an
                            // unknown code is kept as an unnamed enum value.
                            fSetVar.Visibility = (CD.VisibilityOption)sv.VISIBILITY;
                            fSetup.Variables.Add(fSetVar.Name, fSetVar);
                        }
                    }
                    this.setups.Add(fSetup.Name, fSetup);
                }
            }

            CD.Condition fCondition;

            if(file2cd.CONDITIONS != null)
            {
                foreach(File2CFHelper.LowLevel.File2CD.Condition cnd in file2cd.CONDITIONS)
                {
                    fCondition = new CD.Condition(cnd.NAME);
                    fCondition.Var1 = cnd.VAR1;
                    fCondition.Op = cnd.OP;
                    fCondition.Var2a = cnd.VAR2A;
                    fCondition.Var2b = cnd.VAR2B;
                    fCondition.ConstA = cnd.CONST_A;
                    fCondition.ConstB = cnd.CONST_B;
                    this.conditions.Add(fCondition.Name, fCondition);
                }
            }

            CD.Custom fCustom;
            string customKey;

            if(file2cd.CUSTOMS != null)
            {
                foreach(File2CFHelper.LowLevel.File2CD.Custom cust in file2cd.CUSTOMS)
                {
                    fCustom = new CD.Custom();
                    fCustom.App = cust.APP;
                    fCustom.Name = cust.NAME;
                    fCustom.Value = cust.VALUE;                   
                    
                    // Builds the lookup key: App "ui" with Name "lang" gives "ui.lang", while App
                    // "" gives just "lang". Two customs with the same App and Name collide on Add.
                    if(fCustom.App != "")
                        customKey = fCustom.App + "." + fCustom.Name;
                    else
                        customKey = fCustom.Name;

                    this.customs.Add(customKey, fCustom);
                }
            }



            return true;
        }

        /// <summary>
        /// Rebuilds every low-level array from scratch in the enumeration order of the
        /// dictionaries, replacing whatever arrays the passed object held.
        /// </summary>
        private bool FillRawData(File2CFHelper.LowLevel.File2CD.File2CD file2cd)
        {

            file2cd.FILENAME2CF = this.header.Filename2CF;
            file2cd.VERSION2CF = (byte)this.header.Version2CF;

            file2cd.CATEGORIES = new File2CFHelper.LowLevel.File2CD.Category[this.categories.Count];
            int i = 0;
            int v = 0;
            foreach (CD.Category cat in this.categories.Values)
            {
                
                // i walks the categories and v their member names; each array is sized exactly
                // from the dictionary counts.
                file2cd.CATEGORIES[i] = new File2CFHelper.LowLevel.File2CD.Category();
                file2cd.CATEGORIES[i].NAME = cat.Name;
                file2cd.CATEGORIES[i].HIDE = cat.Hide;
                file2cd.CATEGORIES[i].VARIABLES = new File2CFHelper.LowLevel.File2CD.Variable[cat.Variables.Count];
                v = 0;
                // Only names are written inside categories; access level and note go out once in
                // the top-level VARIABLES array.
                foreach (string varName in cat.Variables.Values)
                {
                    file2cd.CATEGORIES[i].VARIABLES[v] = new File2CFHelper.LowLevel.File2CD.Variable();
                    file2cd.CATEGORIES[i].VARIABLES[v].NAME = varName;
                    v++;
                }

                i++;
            }

            file2cd.VARIABLES = new File2CFHelper.LowLevel.File2CD.Variable[this.variables.Count];
            i = 0;
            foreach (CD.Variable var in this.variables.Values)
            {
                file2cd.VARIABLES[i] = new File2CFHelper.LowLevel.File2CD.Variable();
                file2cd.VARIABLES[i].NAME = var.VarName;
                file2cd.VARIABLES[i].ACCESSLEVEL = var.AccessLevel;
                file2cd.VARIABLES[i].NOTE = var.Note;
                i++;
            }

            file2cd.ACCESSLEVELS = new File2CFHelper.LowLevel.File2CD.AccessLevel[this.accessLevels.Count];
            i = 0;
            foreach (CD.AccessLevel alevel in this.accessLevels.Values)
            {
                file2cd.ACCESSLEVELS[i] = new File2CFHelper.LowLevel.File2CD.AccessLevel();
                file2cd.ACCESSLEVELS[i].NAME = alevel.Name;
                file2cd.ACCESSLEVELS[i].LEVEL = alevel.Level;
                file2cd.ACCESSLEVELS[i].PASSWORD = alevel.Password;
                i++;
            }

            // j is reused as the inner index for both watch-group variables and setup variables.
            int j = 0;
            file2cd.WATCHGROUPS = new File2CFHelper.LowLevel.File2CD.WatchGroup[this.watchGroups.Count];
            
            i = 0;
            foreach (CD.WatchGroup wg in this.watchGroups.Values)
            {
                file2cd.WATCHGROUPS[i] = new File2CFHelper.LowLevel.File2CD.WatchGroup();
                file2cd.WATCHGROUPS[i].NAME = wg.Name;
                file2cd.WATCHGROUPS[i].VARIABLES = new File2CFHelper.LowLevel.File2CD.Variable[wg.Variables.Count];
                j = 0;
                foreach (CD.WatchVariable wv in wg.Variables.Values)
                {
                    file2cd.WATCHGROUPS[i].VARIABLES[j] = new File2CFHelper.LowLevel.File2CD.Variable();
                    file2cd.WATCHGROUPS[i].VARIABLES[j].NAME = wv.Name;
                    // Each flag is written back as 1 or 0, mirroring the test on load.
                    file2cd.WATCHGROUPS[i].VARIABLES[j].LOG = wv.Logged == true ? (byte)1 : (byte)0;
                    file2cd.WATCHGROUPS[i].VARIABLES[j].WATCH = wv.Watched == true ? (byte)1 : (byte)0;
                    file2cd.WATCHGROUPS[i].VARIABLES[j].GRAPH = wv.Graphed == true ? (byte)1 : (byte)0;
                    file2cd.WATCHGROUPS[i].VARIABLES[j].EVENT = wv.EventWatched == true ? (byte)1 : (byte)0;
                    j++;
                }
                i++;
            }

            file2cd.SETUPS = new File2CFHelper.LowLevel.File2CD.Setup[this.setups.Count];
            i = 0;
            foreach (CD.Setup setup in this.setups.Values)
            {
                file2cd.SETUPS[i] = new File2CFHelper.LowLevel.File2CD.Setup();
                file2cd.SETUPS[i].NAME = setup.Name;
                file2cd.SETUPS[i].VARIABLES = new File2CFHelper.LowLevel.File2CD.SetupVariable[setup.Variables.Count];
                j = 0;
                foreach (CD.SetupVariable var in setup.Variables.Values)
                {
                    file2cd.SETUPS[i].VARIABLES[j] = new File2CFHelper.LowLevel.File2CD.SetupVariable();
                    file2cd.SETUPS[i].VARIABLES[j].NAME = var.Name;
                    file2cd.SETUPS[i].VARIABLES[j].VALUE = var.Value;
                    // The enum goes back as its integer value, the same number that was cast on
                    // load.
                    file2cd.SETUPS[i].VARIABLES[j].VISIBILITY = (int)var.Visibility;
                    j++;
                }
                i++;
            }

            file2cd.CONDITIONS = new File2CFHelper.LowLevel.File2CD.Condition[this.conditions.Count];
            i = 0;
            foreach (CD.Condition cond in this.conditions.Values)
            {
                file2cd.CONDITIONS[i] = new File2CFHelper.LowLevel.File2CD.Condition();
                file2cd.CONDITIONS[i].NAME = cond.Name;
                file2cd.CONDITIONS[i].VAR1 = cond.Var1;
                file2cd.CONDITIONS[i].OP = cond.Op;
                file2cd.CONDITIONS[i].VAR2A = cond.Var2a;
                file2cd.CONDITIONS[i].VAR2B = cond.Var2b;
                file2cd.CONDITIONS[i].CONST_A = cond.ConstA;
                file2cd.CONDITIONS[i].CONST_B = cond.ConstB;
                i++;
            }

            file2cd.CUSTOMS = new File2CFHelper.LowLevel.File2CD.Custom[this.customs.Count];
            i = 0;
            foreach (CD.Custom c in this.customs.Values)
            {
                file2cd.CUSTOMS[i] = new File2CFHelper.LowLevel.File2CD.Custom();
                // App and Name are written separately; the composite dictionary key is not stored.
                file2cd.CUSTOMS[i].APP = c.App;
                file2cd.CUSTOMS[i].NAME = c.Name;
                file2cd.CUSTOMS[i].VALUE = c.Value;
                i++;
            }


            return true;
        }

        #endregion
    }
}
