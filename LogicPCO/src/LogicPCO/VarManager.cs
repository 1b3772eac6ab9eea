/*
 * Keeps an in-memory table of variables built from a File2CF configuration, together with
 * categories, user rights, watch groups and conditions, and drives a PLC through IDriver. Init
 * builds the tables in a fixed order: variables, then categories, access levels, the Watch, the
 * VarFilter sharing varList and categories, the default I/O watch group and the Logger.
 * ApplyWorkspace re-runs Init and then layers a File2CD on top. FillWorkspace writes back only
 * entries marked NEW_FROM_WORKSPACE. Live sampling runs through WatchChangeStatus, which registers
 * variables with the driver on leaving STOPPED. Driver callbacks hop onto one-shot timers before
 * sampled bits are copied into each variable's ReadValueG.
 */
using CommissioningCommon;
using File2CFHelper.HighLevel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace LogicPCO
{
    public class VarManager : IVarManager
    {
        /// <summary>
        /// Keyed by variable name, including array element names such as "Name[1,2]". The same
        /// dictionary object is handed to VarFilter and returned by GetVariables, so every holder
        /// edits the same live VariableData entries.
        /// </summary>
        Dictionary<string, VariableData> varList;
        File2CF file2CF;
        File2CD file2CD;
        File2CFHelper.HighLevel.File2CT file2CT;
        /// <summary>
        /// Starts at -1. InitAccessLevels raises it to the highest level found in the workspace.
        /// AccessLevelCanModify compares against it, and the AccessLevel property setter also
        /// pushes it into the filter.
        /// </summary>
        int accessLevel = -1;
        IVarFilter filter;
        IWatch watch;
        /// <summary>
        /// Name-to-Category map. Entries loaded from the 2CF carry Origin FILE2CF, entries from the
        /// current workspace carry TWORKSPACE, and entries created or edited at run time carry
        /// NEW_FROM_WORKSPACE. Only the last kind is written out by FillWorkspace.
        /// </summary>
        Dictionary<string, Category> categories;
        Dictionary<string, UserRight> accessLevels;
        /// <summary>
        /// Sample period in milliseconds. WatchRun stores it and passes it to
        /// Driver.Set_SampleTime, but only when the watch starts from STOPPED.
        /// </summary>
        int watchPeriod;
        /// <summary>
        /// Conditions keyed by name, filled by ApplyWorkspace and serialized by FillWorkspace. Init
        /// does not clear it, so conditions survive a re-initialization.
        /// </summary>
        Dictionary<string, ICondition> conditionList = new Dictionary<string, ICondition>();

        Logger logger;


        /// <summary>
        /// Assigned by the constructor only after Init has run; Init itself makes no driver calls,
        /// so this order works.
        /// </summary>
        protected IDriver.IDriver Driver;
        string lang;
        string logFilename;

        public event OnNewSampleArrivedDelegate OnNewSampleArrived;
        public event OnNewEventSampleArrivedDelegate OnNewEventSampleArrived;
        /// <summary>
        /// Set only by SetCondition when the condition's operator matches a handled case.
        /// WatchChangeStatus reads it to decide whether event variables are registered, started,
        /// paused and stopped together with sampled ones.
        /// </summary>
        bool eventWatchEnabled;
        /// <summary>
        /// Number of variables the driver accepted in the last SetWatchedVars call, stored on each
        /// start from STOPPED or entry into DEBUGGING.
        /// </summary>
        int watchVarCount;
        /// <summary>
        /// Number of event variables the driver accepted in the last SetWatchedEventVars call.
        /// </summary>
        int watchEventVarCount;

        /// <summary>
        /// Create the instance of VarManager.
        /// </summary>
        /// <param name="file2CF">file2cf file.</param>
        /// <param name="file2CD">file2cd (current workspace).</param>
        /// <param name="file2ct">Translation table file (current language).</param>
        /// <param name="lang">Language to use.</param>
        /// <param name="logFilename">Name of log file.</param>
        /// <param name="driver">Driver to use.</param>
        public VarManager(File2CF file2CF, File2CD file2CD, File2CT file2ct, string lang, string logFilename, IDriver.IDriver driver)
        {
            Util.LogIt(Util.LogLevel.ALL, "VarManager Created");
            // lang and logFilename must be stored before Init: LoadVarList passes lang into every
            // VariableData, and InitLogger reads logFilename.
            this.lang = lang;
            this.logFilename = logFilename;
            Init(file2CF, file2CD, file2ct);
            Driver = driver;
        }

        /// <summary>
        /// Rebuilds every table from scratch; both the constructor and ApplyWorkspace call it. The
        /// order of steps matters. varList must exist before categories and the filter. Watch must
        /// exist before VarFilter, which takes it as an argument. The filter must exist before
        /// InitWatchGroups queries it.
        /// </summary>
        public void Init(File2CF file2CF, File2CD file2CD, File2CT file2ct)
        {
            Util.LogIt(Util.LogLevel.INIT, "VarManager.Init");
            this.file2CF = file2CF;
            this.file2CD = file2CD;
            this.file2CT = file2ct;
            DateTime t0 = DateTime.Now;
            // LoadVarList also assigns the field directly; this assignment stores the same
            // dictionary again.
            varList = LoadVarList(file2CF, file2ct);
            string[] conf = GetConfigurations();
            // Only the first configuration name selects the 2CF categories, while varList holds
            // variables from every configuration. With no configurations the step is skipped, and
            // InitCategories2CD creates the dictionary if needed.
            if (conf.Length > 0)
            {
                InitCategories2CF(conf[0]);
            }
            // Runs after the 2CF categories so that a workspace category with the same name
            // replaces the 2CF one.
            InitCategories2CD();
            InitAccessLevels();
            // Watch takes this manager, and VarFilter takes the same varList and categories
            // references, so later edits through the manager are seen by both.
            watch = new Watch(this);
            filter = new VarFilter(varList, categories, watch);
            // Runs after watch and filter exist, because it queries the filter and adds a group to
            // the watch.
            InitWatchGroups();
            // Creates the logger last, after the tables it will log from are ready.
            InitLogger(logFilename);
        }
        public void InitLogger(string filename)
        {
            // A logger that is running is stopped first, and the replacement is started only if
            // the old one had been running. Reconfiguring the file therefore keeps the running or
            // stopped state.
            bool restart = false;
            if (logger != null && logger.IsRunning())
            {
                restart = true;
                logger.Stop();
            }
            // An empty name, or a directory that does not exist, disables logging by nulling the
            // field. A bare name such as "log.txt" has an empty directory part, for which
            // Directory.Exists returns false, so it also disables logging.
            if (filename != "" && Directory.Exists(Path.GetDirectoryName(filename)))
            {
                logger = new Logger(filename);
                if (restart)
                {
                    logger.Start();
                }
            }
            else
            {
                logger = null;
            }
        }
        public LoggerStatus GetLoggerStatus()
        {
            // A null logger reports Disabled, which is the state InitLogger leaves when the path
            // is unusable. Otherwise the result is Running or Stopped according to IsRunning.
            if (logger == null)
            {
                return LoggerStatus.Disabled;
            }
            if (logger.IsRunning())
            {
                return LoggerStatus.Running;
            }
            return LoggerStatus.Stopped;
        }
        public void InitCategories2CF(string configuration)
        {
            Util.LogIt(Util.LogLevel.INIT, "VarManager.InitCategories");
            // Starts a new dictionary, discarding any categories from a previous Init before the
            // configuration's categories are added.
            categories = new Dictionary<string, Category>();
            categories.Clear();
            if (file2CF != null)
            {
                foreach (File2CFHelper.HighLevel.CF.Configuration conf in file2CF.Configurations.Values)
                {
                    // Configuration names are compared exactly; a name that matches nothing leaves
                    // the dictionary empty.
                    if (conf.Name == configuration)
                    {
                        foreach (File2CFHelper.HighLevel.CF.Category cat in conf.Categories.Values)
                        {
                            List<string> vars = new List<string>();
                            foreach (File2CFHelper.HighLevel.CF.Variable var in cat.Variables.Values)
                            {
                                // Only the 2CF variable names are stored. An array therefore
                                // appears by its base name, not by its element names such as
                                // "Name[0]".
                                vars.Add(var.Name);
                            }
                            Category c = new Category();
                            c.Hide = false;
                            c.Erasable = false;
                            c.Name = cat.Name;
                            c.Variables = vars;
                            c.Origin = Origin.FILE2CF;
                            // Within one configuration, a later category with an existing name
                            // replaces the earlier one instead of merging its variables.
                            if (categories.ContainsKey(cat.Name))
                            {
                                categories.Remove(cat.Name);
                            }
                            categories.Add(cat.Name, c);
                        }
                    }
                }
            }
        }
        public void InitCategories2CD()
        {
            // With no workspace the dictionary is left as InitCategories2CF built it, which may be
            // null if there were no configurations.
            if (file2CD == null)
            {
                return;
            }
            foreach (File2CFHelper.HighLevel.CD.Category cat in file2CD.Categories.Values)
            {
                List<string> vars = new List<string>();
                foreach (string varName in cat.Variables.Values)
                {
                    vars.Add(varName);
                }
                Category c = new Category();
                // Workspace categories are not Erasable, so CategoryRemove and CategoryRename
                // refuse them until ApplyWorkspace replaces them with erasable copies.
                c.Erasable = false;
                c.Name = cat.Name;
                c.Variables = vars;
                c.Origin = Origin.TWORKSPACE;
                // Creates the dictionary when InitCategories2CF was skipped, so workspace
                // categories still load without a 2CF configuration.
                if (categories == null)
                {
                    categories = new Dictionary<string, Category>();
                }
                if (categories.ContainsKey(cat.Name))
                {
                    categories.Remove(cat.Name);
                }
                categories.Add(cat.Name, c);
            }
        }
        private void InitAccessLevels()
        {
            // With no workspace, accessLevels is not rebuilt and accessLevel is not raised.
            if (file2CD == null)
            {
                return;
            }
            Util.LogIt(Util.LogLevel.INIT, "VarManager.InitAccessLevels");
            accessLevels = new Dictionary<string, UserRight>();
            foreach (File2CFHelper.HighLevel.CD.AccessLevel al in file2CD.AccessLevels.Values)
            {
                // Rights read from the workspace are not Erasable, so AccessLevelRemove and
                // AccessLevelRename ignore them.
                accessLevels.Add(al.Name, new UserRight(al.Name, al.Password, al.Level, Origin.TWORKSPACE));
            }
            // Raises accessLevel to the maximum level present; for levels 1, 3 and 2 it ends at 3.
            // The field is only ever raised here, never lowered.
            foreach (UserRight ur in accessLevels.Values)
            {
                if (ur.AccessLevel > accessLevel)
                {
                    accessLevel = ur.AccessLevel;
                }
            }
        }
        private void InitWatchGroups()
        {
            // Clears any earlier criteria and selects only I/O variables, so the default group
            // lists exactly the variables with an InOut definition.
            filter.ResetFilters();
            filter.FilterInOut = true;
            // The user's filter level is set to 0 for this one query and then restored, so
            // building the group does not change the level the UI filter uses.
            int saveAccessLevel = filter.AccessLevel;
            filter.AccessLevel = 0;
            List<string> fil = filter.GetFiltered();
            filter.AccessLevel = saveAccessLevel;
            foreach (string varName in fil)
            {
                // Marking these Watched makes SetWatchedVars register them with the driver on the
                // next start.
                GetVarData(varName).Watched = true;
            }
            Watch.WatchGroup wg = new Watch.WatchGroup(this, T.Get("%COMMON.IO%", "I/O"), fil);
            // The group is ordered by InOut first and Order second.
            wg.Sort(VarSort.SortKey.InOut, VarSort.SortKey.Order);
            watch.AddGroup(wg);
            // Leaves the filter clear so the next GetFiltered from the UI starts without the I/O
            // criterion.
            filter.ResetFilters();
        }

        #region FUNCTIONS
        #region PROGETTO
        /// <summary>
        /// Restore default values to varList.
        /// </summary>
        public void RestoreDefaults()
        {
            Util.LogIt(Util.LogLevel.INIT, "VarManager.RestoreDefaults");
            // Both sides of every variable go back to its Default and both statuses become
            // UNINITIALIZED. The device itself is not touched.
            foreach (VariableData var in varList.Values)
            {
                var.ReadValueG.SetValue(var.Default, var);
                var.ReadStatus = VariableData.ReadStatusOption.UNINITIALIZED;
                var.WriteValueG.SetValue(var.Default, var);
                var.WriteStatus = VariableData.WriteStatusOption.UNINITIALIZED;
            }
        }
        #endregion PROGETTO
        #region LISTE
        /// <summary>
        /// Returns configurations names.
        /// </summary>
        /// <returns>A vector containing all configurations.</returns>
        public string[] GetConfigurations()
        {
            // Returns null, not an empty array, when no 2CF is loaded. Otherwise names follow the
            // enumeration order of the Configurations dictionary, which is the order Init relies
            // on for conf[0].
            String[] conf = null;
            if (file2CF != null)
            {
                int pos = 0;
                conf = new String[file2CF.Configurations.Count];
                foreach (File2CFHelper.HighLevel.CF.Configuration c in file2CF.Configurations.Values)
                {
                    conf[pos] = c.Name;
                    pos++;
                }
            }
            return conf;
        }

        /// <summary>
        /// Returns a list of categories.
        /// </summary>
        /// <returns>A dictionary with name,Category pairs.</returns>
        public Dictionary<string, Category> GetCategories()
        {
            // Returns the live dictionary, so callers that add or remove entries change the
            // manager's own state.
            return categories;
        }


        /// <summary>
        /// Return a list of access levels.
        /// </summary>
        /// <returns>A dictionary with name,accesslevel pairs.</returns>
        public Dictionary<string, UserRight> GetAccessLevels()
        {
            // Returns the live dictionary; it is null when no workspace was available at Init and
            // ApplyWorkspace has not run.
            return accessLevels;
        }

       
        /// <summary>
        /// Returns all variables.
        /// </summary>
        /// <returns>A dictionary with name,VariableData pairs.</returns>
        public Dictionary<string, VariableData> GetVariables()
        {
            // Returns the live dictionary that the filter, watch and logger also read.
            return varList;
        }
        /// <summary>
        /// Return only the variables that should be displayed.
        /// </summary>
        /// <returns>A list of names.</returns>
        public System.Collections.Generic.ICollection<string> GetFiltered()
        {
            List<string> fil = filter.GetFiltered();
            // A null result from the filter means "no filtering", so every variable name is
            // returned as a key collection.
            if (fil == null)
            {
                return varList.Keys;
            }
            return fil;
        }
        #endregion LISTE
        #region INFO VALUES
        /// <summary>
        /// Return informations about a variable.
        /// </summary>
        /// <param name="varName">Variable name.</param>
        /// <returns>Variable informations (VariableData object) or null if the variable does not exist. </returns>
        public VariableData GetVarData(string varName)
        {
            // Returns null for unknown names. Callers such as FillWorkspace and InitWatchGroups
            // dereference the result without checking, so they depend on the name existing.
            if (varList.ContainsKey(varName))
            {
                return varList[varName];
            }
            return null;
        }
        /// <summary>
        /// Returns participant access level from username.
        /// </summary>
        /// <param name="name">Username.</param>
        /// <returns>Access level.</returns>
        public int GetAccessLevelFromName(string name)
        {
            // Unknown names give -1, the same value accessLevel holds before any level is loaded.
            if (accessLevels.ContainsKey(name))
            {
                return accessLevels[name].AccessLevel;
            }
            return -1;
        }

        /// <summary>
        /// Returns participant username from access level.
        /// </summary>
        /// <param name="level">Access level.</param>
        /// <returns>Username.</returns>
        public string GetAccessLevelFromValue(int level)
        {
            // Returns the first right with a matching level in dictionary order, so two names
            // sharing a level resolve to whichever is enumerated first. Returns "" when none
            // match.
            foreach (UserRight ur in accessLevels.Values)
            {
                if (ur.AccessLevel == level)
                {

                    return ur.UserName;
                }
            }
            return "";
        }

        private List<string> GetCategoriesContainingVar(string varName) // faccio una cosa un po' balorda, in quanto scorro tutte le categorie
        {
            // Scans every category. RemoveVarFromCategory uses the count to make sure a variable
            // stays in at least one category.
            List<string> cats = new List<string>();
            foreach (Category c in categories.Values)
            {
                if (c.Variables.Contains(varName))
                {
                    cats.Add(c.Name);
                }
            }
            return cats;
        }
        /// <summary>
        /// Return true if varName is in alarm condition.
        /// </summary>
        /// <param name="varName">Variable name.</param>
        /// <returns>True if in alarm.</returns>
        public bool GetAlarmStatus(string varName)
        {
            bool alarm = false;
            // Uses the indexer, so an unknown name throws KeyNotFoundException instead of
            // returning false.
            VariableData vd = varList[varName];
            uint value = 0;
            Driver.Get_Alarm_Status(vd.Address, (byte)(vd.Length), (byte)(vd.BitPosition), out value);
            // Any non-zero status counts as an alarm. The raw status is also stored as the read
            // value, and the variable is marked READ and WRITTEN, so a status of 1 leaves
            // ReadValueG holding 1.
            alarm = (value != 0);
            vd.ReadValueG = GenericValue.GetInt((int)value, vd); 
            vd.ReadStatus = VariableData.ReadStatusOption.READ;
            vd.WriteStatus = VariableData.WriteStatusOption.WRITTEN;
            return alarm;
        }

        /// <summary>
        /// Return variables number in program.
        /// </summary>
        /// <returns></returns>
        public int GetVarCount()
        {
            return varList.Count;
        }
        /// <summary>
        /// Returns category widget label.
        /// </summary>
        /// <param name="categoryName">Category name.</param>
        /// <returns>Text.</returns>
        public string GetCategoryTranslation(string categoryName)
        {
           return String.Empty;
        }

        /// <summary>
        /// Return true if some variable has been modified.
        /// </summary>
        /// <returns></returns>
        public bool HasBeenModified()
        {
            foreach (VariableData var in varList.Values)
            {
                // Stops at the first modified variable; an empty varList gives false.
                if (HasBeenModified(var))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Return true if this spesific variable has been modified.
        /// </summary>
        /// <param name="var"></param>
        /// <returns></returns>
        public bool HasBeenModified(VariableData var)
        {
            // Compares the values decoded from the read side and the write side, each through the
            // variable's own GetValue.
            return (var.ReadValueG.GetValue(var) != var.WriteValueG.GetValue(var));         

        }
        /// <summary>
        /// From read_value or writevalue returns a string with value inside. It takes into accounts ViewFormat modifiers. If a translated item does not exists returns string with digits.
        /// </summary>
        /// <param name="varName">Variable name.</param>
        /// <param name="readVar">True of readValue, otherwise is write value.</param>
        /// <param name="val">Int value to be translated in string.</param>
        /// <returns></returns>
        public string VarToShow(string varName, bool readVar, int value)
        {
            // Unknown names give "" instead of throwing. Formatting is delegated to the
            // VariableData overload, which calls GetFormattedString.
            string val = "";
            VariableData var = GetVarData(varName);
            if (var != null)
            {
                val = VarToShow(var, readVar, value);
            }
            return val;
        }
        public string VarToShow(string varName, bool readVar, double value)
        {
            string val = "";
            VariableData var = GetVarData(varName);
            if (var != null)
            {
                val = VarToShow(var, readVar, value);
            }
            return val;
        }
        /// <summary>
        /// From read_value or writevalue returns a string with value inside. It takes into accounts ViewFormat modifiers. If a translated item does not exists returns string with digits.
        /// </summary>
        /// <param name="var">Variable name.</param>
        /// <param name="readVar">True of readValue, otherwise is write value.</param>
        /// <param name="val">Int value to be translated in string.</param>
        /// <returns></returns>
        public string VarToShow(VariableData var, bool readVar, int value)
        {
            // The value to format is passed in explicitly; formatting rules come from the variable
            // through GetFormattedString.
            return var.GetFormattedString(value);
        }
        /// <summary>
        /// From read_value or writevalue returns a string with value inside. It takes into accounts ViewFormat modifiers. If a translated item does not exists returns string with digits.
        /// </summary>
        /// <param name="var">Variable name.</param>
        /// <param name="readVar">True of readValue, otherwise is write value.</param>
        /// <param name="val">Int value to be translated in string.</param>
        /// <returns></returns>
        public string VarToShow(VariableData var, bool readVar, double value)
        {
            return var.GetFormattedString(value);
        }
        #endregion INFO VALUES
        #region MODIFY
        #region SINGOLI ELEMENTI: categoria, access level, variabile
        /// <summary>
        /// Sets category visibility.
        /// </summary>
        /// <param name="category">Category name.</param>
        /// <param name="hide">True if hide category.</param>
        public void SetCategoryHide(string category, bool hide)
        {
            // The indexer throws for an unknown category. Marking the origin makes FillWorkspace
            // save the category.
            categories[category].Hide = hide;
            categories[category].Origin = Origin.NEW_FROM_WORKSPACE;
        }
        /// <summary>
        /// Sets variable flag save.
        /// </summary>
        /// <param name="varName">Variable name.</param>
        /// <param name="value">Value.</param>
        public void SetFlagSave(string varName, bool value)
        {
            // Marking VarOrigin makes FillWorkspace export this variable, though the export
            // carries AccessLevel and UserDescription rather than Selected.
            varList[varName].Selected = value;
            varList[varName].VarOrigin = Origin.NEW_FROM_WORKSPACE;
        }
        /// <summary>
        /// Sets variable access level.
        /// </summary>
        /// <param name="varName">Variable name.</param>
        /// <param name="dest">Destination access level name.</param>
        public void SetAccessLevel(string varName, string dest)
        {
            // The byte cast keeps only the low 8 bits: a level of 300 is stored as 44, and -1 as
            // 255. Unknown variable or level names throw from the indexers.
            varList[varName].AccessLevel = (int)(byte)(accessLevels[dest].AccessLevel);
            varList[varName].VarOrigin = Origin.NEW_FROM_WORKSPACE;
        }

        /// <summary>
        /// Sets variable to category.
        /// </summary>
        /// <param name="varName">Variable name.</param>
        /// <param name="categoryName">Category name.</param>
        public void SetVarToCategory(string varName, string categoryName)
        {
            // Does nothing if the category is missing or already lists the variable, which keeps
            // each name at most once per category.
            if (categories.ContainsKey(categoryName) && (!categories[categoryName].Variables.Contains(varName)))
            {
                categories[categoryName].Variables.Add(varName);
                categories[categoryName].Origin = Origin.NEW_FROM_WORKSPACE;
            }
        }
        /// <summary>
        /// Sets write value as int.
        /// </summary>
        /// <param name="newValue">New value.</param>
        /// <param name="varName">Variable name.</param>
        public void SetVarWriteValue(string varName, int newValue)
        {
            if (varList.ContainsKey(varName))
            {
                // Only the local write side changes; nothing reaches the device until
                // WriteVariableValue. The MODIFIED status marks it as pending.
                varList[varName].WriteValue = newValue;
                varList[varName].WriteStatus = VariableData.WriteStatusOption.MODIFIED;
            }
        }
        /// <summary>
        /// Sets write value.
        /// </summary>
        /// <param name="newValue">New value.</param>
        /// <param name="varName">Variable name.</param>
        public void SetVarWriteValue(string varName, GenericValue newValue)
        {
            if (varList.ContainsKey(varName))
            {
                // Replaces the GenericValue object itself instead of injecting bits, then marks it
                // MODIFIED. Unknown names are ignored.
                varList[varName].WriteValueG = newValue;
                varList[varName].WriteStatus = VariableData.WriteStatusOption.MODIFIED;
            }
        }
        /// <summary>
        /// Sets run mode (real, virtual, stim).
        /// </summary>
        /// <param name="varName">Variable name.</param>
        /// <param name="mode">Mode.</param>
        public void SetVarMode(string varName, VariableData.RunMode mode)
        {
            if (varList.ContainsKey(varName))
            {
                // Only records the mode. The driver learns of it through Virtualize, or through
                // SetVirtualizationVars when the watch starts from STOPPED.
                varList[varName].Mode = mode;
            }
        }
        /// <summary>
        /// Sets variable description.
        /// </summary>
        /// <param name="varName">Variable name.</param>
        /// <param name="description">description.</param>
        public void SetVarUserDescription(string varName, string description)
        {
            if (varList.ContainsKey(varName))
            {
                // Unknown names are ignored; only the in-memory Description changes.
                varList[varName].Description = description;
            }
        }
        /// <summary>
        /// Sets variable watch and log status.
        /// </summary>
        /// <param name="varName">Variable name.</param>
        /// <param name="status">Status.</param>
        public void SetWatchLog(string varName, bool watched, bool logged)
        {
            if (varList.ContainsKey(varName))
            {
                // Unknown names are ignored. The flags take effect on the driver only when the
                // watched-variable list is rebuilt by WatchChangeStatus.
                varList[varName].Watched = watched;
                varList[varName].Logged = logged;
            }
        }

        /// <summary>
        /// Return true if current access level is higher or equal to levelName one.
        /// </summary>
        /// <param name="levelName">Access level name.</param>
        /// <returns></returns>
        public bool AccessLevelCanModify(string levelName)
        {
            // True when the current accessLevel is numerically less than or equal to the named
            // level. With accessLevel 2, a level of 3 gives true and a level of 1 gives false.
            // Unknown names throw from the indexer.
            return accessLevel <= accessLevels[levelName].AccessLevel;
        }

        /// <summary>
        /// Change user password.
        /// </summary>
        /// <param name="levelName">Access level name.</param>
        /// <param name="newPassword">New password.</param>
        /// <returns></returns>
        public bool AccessLevelChangePassword(string levelName, string newPassword)
        {
            if (accessLevels.ContainsKey(levelName))
            {
                // The right is changed in place, and marking its origin makes FillWorkspace save
                // it. False means the name was not found.
                UserRight al = accessLevels[levelName];
                al.Origin = Origin.NEW_FROM_WORKSPACE;
                al.Password = newPassword;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Change access level user.
        /// </summary>
        /// <param name="levelName">Access level name.</param>
        /// <param name="newLevel">New level.</param>
        /// <returns></returns>
        public bool AccessLevelChangeLevelitem(string levelName, int newLevel)
        {
            if (accessLevels.ContainsKey(levelName))
            {
                // The level is replaced without the byte cast used elsewhere; the cast is applied
                // only when FillWorkspace writes it out.
                UserRight al = accessLevels[levelName];
                al.Origin = Origin.NEW_FROM_WORKSPACE;
                al.AccessLevel = newLevel;
                return true;
            }
            return false;
        }
        #endregion SINGOLI ELEMENTI: categoria, access level, variabile


        #region READ WRITE VIRTUALIZE
        /// <summary>
        /// Read value for variable and store it into varList.
        /// </summary>
        /// <param name="varName">Variable name.</param>
        /// <param name="resetWriteValue">If true, write_value will be reset to read_value.</param>
        /// <param name="checkWritten">If true and the new read and write are different Write status will be setted as WMODIFIED. Note, resetWriteValue and checkWritten cannot be both true.</param>
        /// <returns>True if no errors, false otherwise</returns>
        public bool ReadVariableValue(string varName, bool resetWriteValue, bool checkWritten)
        {
            if (varList.ContainsKey(varName))
            {
                VariableData var = varList[varName];
                // The current read bits are passed by ref as the starting value for Get_Variable.
                uint value = var.ReadValueG.GetBits();
                ushort res = 0;
                ushort identifier = 0;
                ushort progress = 0;
                res = Driver.Get_Variable(var.Address, (byte)var.Length, (byte)var.BitPosition, var.Signed, ref value);
                // A result of 3 is treated as failure. The service status is fetched only for the
                // log, and the method returns before touching the read value or either status.
                if (res == 3)
                {
                    Driver.Get_ServiceStatus(ref res, ref progress, ref identifier);
                    Util.LogIt(Util.LogLevel.ERROR, "VarManager.ReadVariableValue Cannot read variable {0} res:{1} id:{2} progress:{3}", varName, res, identifier, progress);
                    return false;
                }
                var.ReadValueG.InjectBits(value);
                var.ReadStatus = VariableData.ReadStatusOption.READ;
                // Both flags together throw, but only after ReadValueG and ReadStatus have already
                // been updated from the device.
                if (checkWritten)
                {
                    if (resetWriteValue)
                    {
                        throw new Exception("DEBUG.La lettura non può essere fatta con i flag ResetWriteValue e CheckWritten entrambi abilitati. C'è un errore logico da qualche parte.");
                    }
                }
                if (checkWritten)
                {
                    // With checkWritten, a pending write that differs from what the device now
                    // holds becomes WMODIFIED, and one that matches becomes UNMODIFIED.
                    if (var.WriteValueG.GetValue(var) != var.ReadValueG.GetValue(var))
                    {
                        var.WriteStatus = VariableData.WriteStatusOption.WMODIFIED;
                    }
                    else
                    {
                        var.WriteStatus = VariableData.WriteStatusOption.UNMODIFIED;
                    }
                }
                if (resetWriteValue)
                {
                    // Copies only the bits into a new GenericValue, so the write side takes the
                    // read value's bits without assigning ReadValueG itself.
                    GenericValue writeValueG = new GenericValue();
                    writeValueG.InjectBits(var.ReadValueG.GetBits());
                    var.WriteValueG = writeValueG;
                    var.WriteStatus = VariableData.WriteStatusOption.UNMODIFIED;
                }
                // With neither flag set, the variable is considered in sync even if the write side
                // still differs from the new read value.
                if (!checkWritten && !resetWriteValue)
                {
                    var.WriteStatus = VariableData.WriteStatusOption.UNMODIFIED;
                }
                // True only when WriteStatus ends UNMODIFIED. A successful read with checkWritten
                // that finds a difference therefore returns false, for example write 5 against
                // read 7.
                return (var.WriteStatus == VariableData.WriteStatusOption.UNMODIFIED);
            }
            return false;
        }
        /// <summary>
        /// Writes write_value to variable source!
        /// </summary>
        /// <param name="varName">Variable name.</param>
        /// <returns>True if no errors, false otherwise</returns>
        public bool WriteVariableValue(string varName)
        {
            
            if (varList.ContainsKey(varName))
            {
                VariableData var = varList[varName];                
                // Sends the bits of WriteValueG; the read side is not refreshed, so a later
                // ReadVariableValue is needed to see what the device holds.
                uint value = var.WriteValueG.GetBits();
                ushort res = 0;
                ushort identifier = 0;
                ushort progress = 0;
                res = Driver.Set_Variable(var.Address, (byte)var.Length, (byte)var.BitPosition, var.Signed, value);
                // A result of 3 is treated as failure, as in ReadVariableValue; on success the
                // variable becomes WRITTEN.
                if (res == 3)
                {
                    Driver.Get_ServiceStatus(ref res, ref progress, ref identifier);
                    Util.LogIt(Util.LogLevel.ERROR, "VarManager.WriteVariableValue Cannot write variable res:{0} id:{1} progress:{2}", res, identifier, progress);
                    return false;
                }
                var.WriteStatus = VariableData.WriteStatusOption.WRITTEN;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Set virtualization status if watch is running.
        /// NOTE: if var has not Virtual flag at true, nothing will be done. Then check out virtual behaviour in xml script.
        /// </summary>
        /// <param name="varName">Variable name.</param>
        public void Virtualize(string varName)
        {
            // An unknown name passes null; it is dereferenced only when the watch is not STOPPED.
            VariableData var = GetVarData(varName);
            Virtualize(var);
        }
        private void Virtualize(VariableData var)
        {
            // While STOPPED nothing is sent: SetVirtualizationVars applies every virtual
            // variable's mode on the next move to RUNNING.
            if (status != WatchStatus.STOPPED)
            {
                // Variables without the Virtual flag are left alone whatever their Mode.
                if (var.Virtual)
                {
                    switch (var.Mode)
                    {
                        case VariableData.RunMode.REAL:
                            Driver.Set_Virtualization(var.Address, (byte)var.Length, (byte)var.BitPosition, false);
                            Driver.Virtualized_Variable_Control((byte)1);
                            break;
                        // Switching on virtualization also pushes the current write bits at once,
                        // so the virtual variable holds the user's value instead of a stale one.
                        case VariableData.RunMode.VIRTUALIZED:
                            Driver.Set_Virtualization(var.Address, (byte)var.Length, (byte)var.BitPosition, true);
                            Driver.Virtualized_Variable_Control((byte)1);
                            uint value;
                            value = var.WriteValueG.GetBits();
                            Driver.Set_Variable(var.Address, (byte)var.Length, (byte)var.BitPosition, var.Signed, value);
                            break;
                        // Stimulus mode hands the driver a file name instead of a value.
                        case VariableData.RunMode.VIRTUALIZED_STIMULUS:
                            Driver.Set_Variable_Stimulus(var.Address, (byte)var.Length, (byte)var.BitPosition, var.StimulusFilename);
                            Driver.Virtualized_Variable_Control((byte)1);
                            break;
                    }
                }
            }
        }
        

        /// <summary>
        /// Reset an alarm on a variable if its behaviour is Latched.
        /// We assume bitmask is 1.
        /// </summary>
        /// <param name="varName">Variable name.</param>
        public void ResetAlarm(string varName)
        {
            // The indexer throws for unknown names. Only LATCHED alarms are cleared; other types
            // are left unchanged.
            VariableData var = varList[varName];
            if (var.Alarm == VariableData.AlarmType.LATCHED)
            {
                // Clears the alarm on the device with 0 and mirrors 0 locally without reading it
                // back.
                Driver.Set_Alarm_Status(var.Address, (byte)var.Length, (byte)var.BitPosition, 0);
                var.WriteStatus = VariableData.WriteStatusOption.WRITTEN;
                var.ReadValueG = GenericValue.GetInt(0, var);
                var.ReadStatus = VariableData.ReadStatusOption.READ;
            }
        }
        #endregion READ WRITE VIRTUALIZE

        #region IMPORT EXPORT: DEV, CSV (traduzioni?)
        /// <summary>
        /// Export values to DEV file.
        /// </summary>
        /// <param name="filename">Destination filename.</param>
        /// <param name="file2cf">file 2cf with device informations.</param>
        /// <returns>True is no errors, false otherwise.</returns>
        public bool ExportDEV(string filename, File2CF file2cf)
        {
            DevManager dev = new DevManager();
            // Hardware type and byte order come from the file2cf argument, not from the manager's
            // own file2CF field.
            string hwType = file2cf.Device.HWType;
            bool bigEndian = file2cf.Device.BigEndian;
            return dev.ToDEVFile(hwType, varList, filename, bigEndian);
        }

        /// <summary>
        /// Import values from DEV file.
        /// </summary>
        /// <param name="filename">Source filename.</param>
        /// <param name="file2cf">file 2cf with device informations.</param>
        /// <returns></returns>
        public bool ImportDEV(string filename, File2CF file2cf)
        {
            DevManager dev = new DevManager();
            string hwType = file2cf.Device.HWType;
            bool bigEndian = file2cf.Device.BigEndian;
            // DevManager writes into the live varList entries, so imported values are visible at
            // once to the filter, watch and UI.
            return dev.FromDEVFile(hwType, varList, filename, bigEndian);
        }

        /// <summary>
        /// Export values to CSV file.
        /// </summary>
        /// <param name="filename">Destination filename.</param>
        /// <param name="file2cf">file 2cf with device informations.</param>
        /// <returns></returns>
        public bool ExportCSV(string filename, File2CF file2cf)
        {
            char[] sep;
            StringBuilder line;
            bool result = true;
            try
            {
                using (StreamWriter sw = File.CreateText(filename))
                {
                    // Fields are tab-separated. Trim(sep) removes only leading and trailing tabs
                    // from the name and description.
                    sep = new char[] { '\t' }; // era ";"
                    foreach (VariableData var in varList.Values)
                    {
                        // Volatile variables are skipped, so the file holds only non-volatile
                        // values.
                        if (!var.Volatile)
                        {
                            line = new StringBuilder(var.Name.Trim(sep));
                            line.Append(sep);
                            line.Append(var.Description.Trim(sep));
                            line.Append(sep);
                            // Exports the write value, scaled by the variable's Decimals through
                            // Util.Int2Dec, not the last read value.
                            line.Append(Util.Int2Dec(var.WriteValue, var.Decimals));
                            sw.WriteLine(line);
                        }

                    }
                }
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Import values from CSV file.
        /// </summary>
        /// <param name="filename">Source filename.</param>
        /// <param name="file2cf">file 2cf with device informations.</param>
        /// <returns></returns>
        public bool ImportCSV(string filename, File2CF file2cf)
        {
            string separator;
            String[] vals;
            String line;
            VariableData var;
            decimal val;
            bool result = true;
            try
            {
                separator = "\t";
                using (StreamReader sr = File.OpenText(filename))
                {
                    while (!sr.EndOfStream)
                    {
                        line = sr.ReadLine();
                        // Splits on tab, matching ExportCSV. Lines without exactly three fields
                        // are skipped silently.
                        vals = line.Split(new string[] { separator }, StringSplitOptions.None);
                        if (vals.Length == 3) 
                        {
                            var = GetVarData(vals[0]);
                            // Names not in varList are ignored, so a file from another
                            // configuration applies only to matching names.
                            if (var != null)
                            {
                                // The description is overwritten even when the value field fails
                                // to parse.
                                var.Description = vals[1];
                                // Decimal.TryParse uses the current culture, so the decimal
                                // separator must match the PC settings. The parsed value is scaled
                                // to an integer by Decimals and marked MODIFIED for a later write.
                                if (Decimal.TryParse(vals[2], out val))
                                {
                                    var.WriteValue = Util.Dec2Int(val, var.Decimals);
                                    var.WriteStatus = VariableData.WriteStatusOption.MODIFIED;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }
        #endregion IMPORT EXPORT: DEV, CSV (traduzioni?) 
        #endregion MODIFY

        #region UTILITY
        /// <summary>
        /// Adds a new access level. If already exists, will be ignored.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <param name="password">Password.</param>
        /// <param name="level">Access level.</param>
        public void AccessLevelAdd(string name, string password, int level)
        {
            // An existing name is left untouched, including its password and level.
            if (accessLevels.ContainsKey(name))
            {
                return;
            }
            UserRight al = new UserRight(name, password, level, Origin.NEW_FROM_WORKSPACE);
            // Rights added here are Erasable, so they can later be removed or renamed, unlike
            // rights read from the workspace at Init.
            al.Erasable = true;
            al.Origin = Origin.NEW_FROM_WORKSPACE;
            accessLevels.Add(name, al);
        }

        /// <summary>
        /// Remove an access level. If not exists, will be ignored.
        /// </summary>
        /// <param name="name">Name.</param>
        public void AccessLevelRemove(string name)
        {
            // Non-erasable rights, such as those loaded at Init, are kept silently.
            if (accessLevels.ContainsKey(name) && accessLevels[name].Erasable)
            {
                accessLevels.Remove(name);
            }
        }
        /// <summary>
        /// Renames an access level. If oldName not exists or newName already exists, will be ignored.
        /// </summary>
        /// <param name="oldName">Old name.</param>
        /// <param name="newName">New name.</param>
        public void AccessLevelRename(string oldName, string newName)
        {
            if (accessLevels.ContainsKey(oldName) && !accessLevels.ContainsKey(newName) && accessLevels[oldName].Erasable)
            {
                UserRight al = accessLevels[oldName];
                // A new UserRight object carries the password, level and origin over under the new
                // key. It is marked Erasable, as the old one had to be.
                UserRight al2 = new UserRight(newName, al.Password, al.AccessLevel, al.Origin);
                al2.Erasable = true;
                accessLevels.Remove(oldName);
                accessLevels.Add(newName, al2);
            }
        }
        /// <summary>
        /// Adds a new category. If already exists, will be ignored.
        /// </summary>
        /// <param name="categoryName">Category name.</param>
        public void CategoryAdd(string categoryName)
        {
            if (!categories.ContainsKey(categoryName))
            {
                // New categories start empty, visible, erasable and marked for saving by
                // FillWorkspace.
                Category c = new Category();
                c.Erasable = true;
                c.Hide = false;
                c.Name = categoryName;
                c.Origin = Origin.NEW_FROM_WORKSPACE;
                c.Variables = new List<string>();
                categories.Add(categoryName, c);
            }
        }

        /// <summary>
        /// Remove a category. If not exists, will be ignored.
        /// </summary>
        /// <param name="categoryName">Category name.</param>
        public void CategoryRemove(string categoryName)
        {
            // Non-erasable categories, which are those from the 2CF or the current workspace, are
            // kept silently.
            if (categories.ContainsKey(categoryName) && categories[categoryName].Erasable)
            {
                categories.Remove(categoryName);
            }
        }
        /// <summary>
        /// Renames a category. If oldName not exists or newName already exists, will be ignored.
        /// </summary>
        /// <param name="oldName">Old name.</param>
        /// <param name="newName">New name.</param>
        public void CategoryRename(string oldName, string newName)
        {
            if (categories.ContainsKey(oldName) && !categories.ContainsKey(newName) && categories[oldName].Erasable)
            {
                // The same Category object is kept, its Name changed and its key moved. Its Origin
                // is left as it was.
                Category c = categories[oldName];
                c.Name = newName;
                categories.Remove(oldName);
                categories.Add(newName, c);
            }
        }

        /// <summary>
        /// Removes variable from category, if widget with varName exists in categoryName.
        /// </summary>
        /// <param name="varName">Variable name.</param>
        /// <param name="categoryName">Category name.</param>
        public void RemoveVarFromCategory(string varName, string categoryName)
        {
            if (categories.ContainsKey(categoryName) && categories[categoryName].Variables.Contains(varName))
            {
                // A variable may leave a category only if another category also lists it, so every
                // variable stays reachable from at least one category.
                if (GetCategoriesContainingVar(varName).Count > 1)
                {
                    categories[categoryName].Variables.Remove(varName);
                    categories[categoryName].Origin = Origin.NEW_FROM_WORKSPACE;
                }
                else
                {
                    // Shows a modal warning from inside the manager instead of returning a status,
                    // so callers get no result to test.
                    MessageBox.Show(T.Get("%COMMON.CANNOTREMOVEVARFROMCATEGORY%", "Cannot remove this variable from category because variable is only in this category."), T.Get("%COMMON.CANNOTREMOVEVAR%", "Cannot remove variable"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Return true if no category other than category contains varName.
        /// </summary>
        /// <param name="category">Category name.</param>
        /// <param name="varName">Variable name.</param>
        /// <returns></returns>
        public bool CategoryContainsTheOnlyCopyOfVar(string category, string varName)
        {
            // True when no other category lists the variable. This also holds when the variable is
            // in no category at all: for categories A{x} and B{y}, asking about A and z gives
            // true.
            bool found = false;
            foreach (Category c in categories.Values)
            {
                if (c.Name != category && c.Variables.Contains(varName))
                {
                    found = true;
                    break;
                }
            }
            return !found;
        }
        #endregion UTILITY

        #region WORKSPACE
        /// <summary>
        /// Applies desired settings from file2cw and overrides varList access level, descriptions and category.
        /// </summary>
        /// <param name="file2CW">Workspace.</param>
        /// <param name="KeepReadVals">If true, read values will be restored after workspace application.</param>
        /// <param name="KeepWriteVals">If true, write values will be restored after workspace application.</param>
        public void ApplyWorkspaceKeepingValues(File2CD file2CW, bool KeepReadVals, bool KeepWriteVals)
        {
            // Does nothing when no 2CF is loaded. The read and write values are captured in
            // separate Setup snapshots before ApplyWorkspace reinitializes everything to defaults,
            // then put back afterwards.
            if (file2CF != null)
            {
                Setup rVals = new Setup("R");
                Setup wVals = new Setup("W");
                if (KeepReadVals)
                {
                    rVals.GetFromVarManager(this, true);
                }
                if (KeepWriteVals)
                {
                    wVals.GetFromVarManager(this, false);
                }
                ApplyWorkspace(file2CW);
                if (KeepReadVals)
                {
                    // The read snapshot goes back to the read side and the write snapshot to the
                    // write side, selected by the boolean arguments.
                    rVals.SetToVarManager(this, true, false);
                }
                if (KeepWriteVals)
                {
                    wVals.SetToVarManager(this, false, true);
                }
            }
        }
        /// <summary>
        /// Applies desired settings from file2cw and overrides varList access level, descriptions and category.
        /// </summary>
        /// <param name="file2CW">Workspace.</param>
        public void ApplyWorkspace(File2CD file2CW)
        {
            Util.LogIt(Util.LogLevel.INIT, "VarManager.ApplyWorkspace");
            // Rebuilds everything from the stored 2CF, 2CD and 2CT, discarding runtime values,
            // user categories, added rights and watch groups. Only then is file2CW layered on top,
            // so applying twice gives the same result.
            Init(file2CF, file2CD, file2CT);

            List<string> column;

            foreach (File2CFHelper.HighLevel.CD.Category c in file2CW.Categories.Values)
            {
                column = new List<string>();
                foreach (string d in c.Variables.Values)
                {
                    column.Add(d);
                }
                Category cat = new Category();
                cat.Hide = c.Hide;
                // Workspace categories applied here become erasable and NEW_FROM_WORKSPACE,
                // replacing any same-name entry from Init.
                cat.Erasable = true;
                cat.Name = c.Name;
                cat.Variables = column;
                cat.Origin = Origin.NEW_FROM_WORKSPACE;

                if (categories.ContainsKey(c.Name))
                {
                    categories.Remove(c.Name);
                }
                categories.Add(c.Name, cat);
            }
            if (accessLevels == null)
            {
                accessLevels = new Dictionary<string, UserRight>();
            }
            foreach (File2CFHelper.HighLevel.CD.AccessLevel aCD in file2CW.AccessLevels.Values)
            {
                // Existing rights are updated in place and become erasable; new names are added
                // with the workspace origin.
                if (accessLevels.ContainsKey(aCD.Name))
                {
                    accessLevels[aCD.Name].AccessLevel = aCD.Level;
                    accessLevels[aCD.Name].Password = aCD.Password;
                    accessLevels[aCD.Name].Origin = Origin.NEW_FROM_WORKSPACE;
                    accessLevels[aCD.Name].Erasable = true;
                }
                else
                {
                    accessLevels.Add(aCD.Name, new UserRight(aCD.Name, aCD.Password, aCD.Level, Origin.NEW_FROM_WORKSPACE));
                }
            }
            foreach (File2CFHelper.HighLevel.CD.Variable var in file2CW.Variables.Values)
            {
                // Workspace entries for variables not in varList are ignored. The level is
                // truncated to a byte as in SetAccessLevel.
                if (varList.ContainsKey(var.VarName))
                {
                    varList[var.VarName].AccessLevel = (int)(byte)(var.AccessLevel);
                    varList[var.VarName].VarOrigin = Origin.NEW_FROM_WORKSPACE;
                    varList[var.VarName].Description = var.Note;
                }
            }

            foreach (File2CFHelper.HighLevel.CD.WatchGroup wg in file2CW.WatchGroups.Values)
            {
                // A group whose name already exists is removed and recreated, so the workspace's
                // list replaces the old one instead of merging with it.
                if (watch.GetGroupList("").Contains(wg.Name))
                {
                    watch.RemoveGroup(wg.Name);
                }
                watch.Add(wg.Name);
                foreach (File2CFHelper.HighLevel.CD.WatchVariable wv in wg.Variables.Values)
                {
                    VariableData var = GetVarData(wv.Name);
                    // Watch, log, graph and event flags are copied onto the shared VariableData;
                    // unknown variable names are skipped and left out of the group.
                    if (var != null)
                    {
                        var.Watched = wv.Watched;
                        var.Logged = wv.Logged;
                        var.Graphed = wv.Graphed;
                        var.EventWatched = wv.EventWatched;
                        watch.GetGroup(wg.Name).Add(wv.Name);
                    }
                    
                }
            }
            foreach (File2CFHelper.HighLevel.CD.Condition cd in file2CW.Conditions.Values)
            {
                // An existing condition is updated in place and keeps its object identity;
                // otherwise a new Condition bound to this manager is added. Op is cast straight
                // from the stored integer.
                if (conditionList.ContainsKey(cd.Name))
                {
                    conditionList[cd.Name].VarName1 = cd.Var1;
                    conditionList[cd.Name].Op = (ConditionOpType)cd.Op;
                    conditionList[cd.Name].VarName2a = cd.Var2a;
                    conditionList[cd.Name].VarName2b = cd.Var2b;
                    conditionList[cd.Name].Const2a = cd.ConstA;
                    conditionList[cd.Name].Const2b = cd.ConstB;
                }
                else
                {
                    Condition c = new Condition(cd.Name, this);
                    c.VarName1 = cd.Var1;
                    c.Op = (ConditionOpType)cd.Op;
                    c.VarName2a = cd.Var2a;
                    c.VarName2b = cd.Var2b;
                    c.Const2a = cd.ConstA;
                    c.Const2b = cd.ConstB;
                    conditionList.Add(c.Name, c);
                }
            }

        }

        /// <summary>
        /// Creates a complete workspace from scratch, starting from current desired settings.
        /// </summary>
        /// <param name="file2cd">Input workspace.</param>
        /// <returns>Workspace.</returns>
        public File2CD FillWorkspace(File2CD file2cd)
        {
            Util.LogIt(Util.LogLevel.INIT, "VarManager.FillWorkspace");
            // Builds a fresh workspace; the file2cd argument contributes only its header fields.
            File2CD file2cw = new File2CD();
            Dictionary<string, UserRight> userRights = GetAccessLevels();
            foreach (UserRight usr in userRights.Values)
            {
                if (usr.Origin == Origin.NEW_FROM_WORKSPACE)
                {
                    File2CFHelper.HighLevel.CD.AccessLevel al = new File2CFHelper.HighLevel.CD.AccessLevel(usr.UserName);
                    al.Password = usr.Password;
                    // The level is truncated to a byte, so only 0 to 255 round-trip through the
                    // workspace.
                    al.Level = (int)(byte)(usr.AccessLevel);
                    file2cw.AccessLevels.Add(al.Name, al);
                }
            }
            Dictionary<string, Category> allCategories = GetCategories();
            foreach (Category cat in allCategories.Values)
            {
                // Only categories created or edited at run time are saved; 2CF and
                // workspace-loaded ones are rebuilt at Init anyway.
                if (cat.Origin == Origin.NEW_FROM_WORKSPACE)
                {
                    File2CFHelper.HighLevel.CD.Category c = new File2CFHelper.HighLevel.CD.Category(cat.Name);
                    c.Hide = cat.Hide;
                    foreach (string varName in cat.Variables)
                    {
                        c.Variables.Add(varName, varName); // questo potrei non metterlo, lascio ...
                    }
                    file2cw.Categories.Add(c.Name, c);
                }
            }
            Dictionary<string, VariableData> allVariables = GetVariables();
            foreach (VariableData var in allVariables.Values)
            {
                // Only variables whose access level or flag save was changed at run time are
                // exported, carrying their level and UserDescription.
                if (var.VarOrigin == Origin.NEW_FROM_WORKSPACE)
                {
                    File2CFHelper.HighLevel.CD.Variable v = new File2CFHelper.HighLevel.CD.Variable(var.Name);
                    v.AccessLevel = var.AccessLevel;
                    v.Note = var.UserDescription;
                    file2cw.Variables.Add(v.VarName, v);
                }
            }

            // Every watch group is exported regardless of origin, including the default I/O group
            // built by InitWatchGroups.
            List<string> groupNames = CurrentWatch.GetGroupList("");
            foreach (string gName in groupNames)
            {
                File2CFHelper.HighLevel.CD.WatchGroup wg = new File2CFHelper.HighLevel.CD.WatchGroup(gName);

                foreach (string varName in CurrentWatch.GetGroup(gName).VarList)
                {
                    File2CFHelper.HighLevel.CD.WatchVariable wv = new File2CFHelper.HighLevel.CD.WatchVariable(varName);
                    // Assumes each group member still exists in varList; the flags are read from
                    // the shared VariableData, not from the group.
                    wv.Logged = GetVarData(varName).Logged; 
                    wv.Watched = GetVarData(varName).Watched; 
                    wv.Graphed = GetVarData(varName).Graphed;
                    wv.EventWatched = GetVarData(varName).EventWatched;
                    wg.Variables.Add(wv.Name, wv);


                }
                file2cw.WatchGroups.Add(wg.Name, wg);
            }
            // Every condition is exported, with Op stored as its integer value.
            foreach (ICondition cond in conditionList.Values)
            {
                File2CFHelper.HighLevel.CD.Condition c = new File2CFHelper.HighLevel.CD.Condition(cond.Name);
                c.Var1 = cond.VarName1;
                c.Op = (int)cond.Op;
                c.Var2a = cond.VarName2a;
                c.Var2b = cond.VarName2b;
                c.ConstA = cond.Const2a;
                c.ConstB = cond.Const2b;
                file2cw.Conditions.Add(c.Name, c);
            }
            
            file2cw.Header.Filename2CF = file2cd.Header.Filename2CF;
            file2cw.Header.Version2CF = file2cd.Header.Version2CF;
            return file2cw;
        }
        #endregion WORKSPACE

        #region LOW-LEVEL COMMON
        private bool WatchChangeStatus(WatchStatus newStatus)
        {
            return WatchChangeStatus(newStatus, false);
        }
        /// <summary>
        /// Transitions allowed: STOPPED to RUNNING or DEBUGGING; RUNNING to STOPPED, DEBUGGING or
        /// PAUSE; PAUSE to STOPPED, DEBUGGING or RUNNING; DEBUGGING to RUNNING, or to STOPPED only
        /// with forceStop. Pairs not listed, such as STOPPED to PAUSE, leave status unchanged. The
        /// driver receives control code 1 on entering RUNNING or DEBUGGING, 2 on PAUSE and 3 on
        /// STOPPED.
        /// </summary>
        private bool WatchChangeStatus(WatchStatus newStatus, bool forceStop)
        {
            Util.LogIt(Util.LogLevel.INIT, "VarManager.WatchChangeStatus NewStatus:{0}", newStatus.ToString());
            
            WatchStatus statusOld = status;
            switch (statusOld)
            {
                case WatchStatus.STOPPED:
                    switch (newStatus)
                    {
                        case WatchStatus.STOPPED:
                            break;
                        case WatchStatus.RUNNING:
                            // Order on start: SetWatchedVars resets and registers the sampled list
                            // before sampling starts. Virtualization modes are then set, and only
                            // if some variable is virtualized is virtualization enabled and write
                            // values pushed. Event variables follow, only when a condition enabled
                            // them.
                            watchVarCount = SetWatchedVars();
                            Driver.Sampled_Variable_Control((byte)1);
                            int virtVarcount = SetVirtualizationVars();
                            if (virtVarcount > 0)
                            {
                                Driver.Virtualized_Variable_Control((byte)1);
                                SetVirtualizedVars();
                            }
                            if (eventWatchEnabled)
                            {
                                watchEventVarCount = SetWatchedEventVars();
                                Driver.Event_Variable_Control((byte)1);
                            }
                            status = WatchStatus.RUNNING;
                            break;
                        case WatchStatus.DEBUGGING:
                            // Entering DEBUGGING from STOPPED skips virtualization setup entirely.
                            watchVarCount = SetWatchedVars();
                            Driver.Sampled_Variable_Control((byte)1);
                            if (eventWatchEnabled)
                            {
                                watchEventVarCount = SetWatchedEventVars();
                                Driver.Event_Variable_Control((byte)1);
                            }
                            status = WatchStatus.DEBUGGING;
                            break;
                    }
                    break;
                case WatchStatus.RUNNING:
                    switch (newStatus)
                    {
                        case WatchStatus.STOPPED:
                            Driver.Sampled_Variable_Control((byte)3);
                            Driver.Virtualized_Variable_Control((byte)3);
                            if (eventWatchEnabled)
                            {
                                Driver.Event_Variable_Control((byte)3);
                            }
                            status = WatchStatus.STOPPED;
                            break;
                        case WatchStatus.DEBUGGING:
                            // Only the local status changes; the driver keeps sampling, but
                            // WatchCallback ignores samples outside RUNNING.
                            status = WatchStatus.DEBUGGING;
                            break;
                        case WatchStatus.PAUSE:
                            Driver.Sampled_Variable_Control((byte)2);
                            if (eventWatchEnabled)
                            {
                                Driver.Event_Variable_Control((byte)2);
                            }
                            status = WatchStatus.PAUSE;
                            break;
                        case WatchStatus.RUNNING:
                            break;
                    }
                    break;
                case WatchStatus.PAUSE:
                    switch (newStatus)
                    {
                        case WatchStatus.STOPPED:
                            Driver.Sampled_Variable_Control((byte)3);
                            Driver.Virtualized_Variable_Control((byte)3);
                            if (eventWatchEnabled)
                            {
                                Driver.Event_Variable_Control((byte)3);
                            }
                            status = WatchStatus.STOPPED;
                            break;
                        case WatchStatus.DEBUGGING:
                            status = WatchStatus.DEBUGGING;
                            break;
                        case WatchStatus.RUNNING:
                            Driver.Sampled_Variable_Control((byte)1);
                            if (eventWatchEnabled)
                            {
                                Driver.Event_Variable_Control((byte)1);
                            }
                            status = WatchStatus.RUNNING;
                            break;
                        case WatchStatus.PAUSE:
                            break;
                    }
                    break;
                case WatchStatus.DEBUGGING:
                    switch (newStatus)
                    {
                        case WatchStatus.RUNNING:
                            status = WatchStatus.RUNNING;
                            break;
                        case WatchStatus.STOPPED:
                            // Without forceStop the watch stays in DEBUGGING, and the method
                            // returns false because status differs from STOPPED.
                            if (!forceStop)
                                break;
                            Driver.Sampled_Variable_Control((byte)3);
                            Driver.Virtualized_Variable_Control((byte)3);
                            if (eventWatchEnabled)
                            {
                                Driver.Event_Variable_Control((byte)3);
                            }
                            status = WatchStatus.STOPPED;
                            break;
                    }
                    break;
            }
            // The logger follows the resulting status: it runs only while RUNNING and is stopped
            // in PAUSE, DEBUGGING and STOPPED.
            if (status == WatchStatus.RUNNING)
            {
                if (logger != null && !logger.IsRunning())
                {
                    logger.Start();
                }
            }
            else
            {
                if (logger != null && logger.IsRunning())
                {
                    logger.Stop();
                }
            }
            // Compares the final status with the request, so asking for the current state returns
            // true, and a refused transition returns false.
            return (status == newStatus);
        }


        private int SetVirtualizedVars()
        {
            Util.LogIt(Util.LogLevel.INIT, "VarManager.SetVirtualizedVars");
            int count = 0;
            uint value;
            foreach (VariableData var in varList.Values)
            {
                if (var.Virtual)
                {
                    // Only Virtual variables in VIRTUALIZED mode get their write bits pushed;
                    // stimulus and real variables are skipped.
                    switch (var.Mode)
                    {
                        case VariableData.RunMode.VIRTUALIZED:
                            break;
                        default:
                            continue;
                    }
                    value = var.WriteValueG.GetBits();
                    Driver.Set_Variable(var.Address, (byte)var.Length, (byte)var.BitPosition, var.Signed, value);
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// REAL variables have virtualization switched off but are not counted. The count covers
        /// VIRTUALIZED and VIRTUALIZED_STIMULUS only: for modes REAL, VIRTUALIZED and STIMULUS it
        /// returns 2, and the caller enables virtualization only when the count is above 0.
        /// </summary>
        private int SetVirtualizationVars()
        {
            Util.LogIt(Util.LogLevel.INIT, "VarManager.SetVirtualizationVars");
            int count = 0;
            foreach (VariableData var in varList.Values)
            {
                if (var.Virtual)
                {
                    switch (var.Mode)
                    {
                        case VariableData.RunMode.REAL:
                            Driver.Set_Virtualization(var.Address, (byte)var.Length, (byte)var.BitPosition, false);
                            continue;
                        case VariableData.RunMode.VIRTUALIZED:
                            Driver.Set_Virtualization(var.Address, (byte)var.Length, (byte)var.BitPosition, true);
                            count++;
                            continue;
                        case VariableData.RunMode.VIRTUALIZED_STIMULUS:
                            Driver.Set_Variable_Stimulus(var.Address, (byte)var.Length, (byte)var.BitPosition, var.StimulusFilename);
                            count++;
                            continue;
                        default:
                            continue;
                    }
                }
            }
            return count;
        }

        private int SetWatchedVars()
        {
            Util.LogIt(Util.LogLevel.INIT, "VarManager.SetWatchedVars");
            // Control code 3 is sent before registering, so the driver's sampled list is rebuilt
            // from the Watched flags instead of accumulating.
            Driver.Sampled_Variable_Control((byte)3);
            int count = 0;
            foreach (VariableData var in varList.Values)
            {
                if (var.Watched)
                {
                    // Only registrations the driver answers with ERR_OK are counted; failures are
                    // skipped without logging.
                    if (Driver.Set_Sampled_Variable(var.Address, (byte)var.Length, (byte)var.BitPosition, true) == (ushort)IDriver.E_ERROR_TYPES.ERR_OK)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        private int SetWatchedEventVars()
        {
            Util.LogIt(Util.LogLevel.INIT, "VarManager.SetWatchedEventVars");
            // Resets the driver's event list before re-registering, as SetWatchedVars does.
            Driver.Event_Variable_Control((byte)3);
            int count = 0;
            foreach (VariableData var in varList.Values)
            {
                if (var.EventWatched)
                {
                    // Signedness is passed as 2 for signed and 1 for unsigned, and the element
                    // type comes from GetVarLowType.
                    if (Driver.Set_Event_Variable(var.Address, (byte)var.Length, (byte)var.BitPosition, GetVarLowType(var.Type), (byte)var.Dimension, (byte)(var.Signed ? 2 : 1), true) == (ushort)IDriver.E_ERROR_TYPES.ERR_OK)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        private void GetWatchedVars()
        {
            Util.LogIt(Util.LogLevel.INIT, "VarManager.GetWatchedVars");
            ushort result = 0;
            uint val = 0;
            foreach (VariableData var in varList.Values)
            {
                // I/O variables are read on every sample even when not Watched, so their values
                // stay current for the default I/O group.
                if (var.Watched || var.InOut != VariableData.IODef.NONE)
                {
                    result = Driver.Get_Sampled_Variable(var.Address, (byte)var.Length, (byte)var.BitPosition, out val);
                    // The first driver error stops the whole pass, leaving later variables with
                    // their previous values and timestamps.
                    if (result != (ushort)IDriver.E_ERROR_TYPES.ERR_OK)
                    {
                        // Error
                        break;
                    }
                    var.ReadValueG.InjectBits(val);
                    var.Timestamp = DateTime.Now;
                    var.ReadStatus = VariableData.ReadStatusOption.READ;
                    // Logged variables are pushed to the logger only while one exists. Statistics
                    // are updated only for Watched variables, so I/O-only reads do not affect
                    // them.
                    if (var.Logged && logger != null)
                    {
                        logger.Push(var);
                    }
                    if (var.Watched)
                    {
                        var.StatUpdate();
                    }
                }
            }
        }
        private void GetWatchedEventVars()
        {
            Util.LogIt(Util.LogLevel.INIT, "VarManager.GetWatchedEventVars");
            uint val = 0;
            foreach (VariableData var in varList.Values)
            {
                if (var.EventWatched)
                {
                    // The driver's result is not checked, so whatever bits come back are stored
                    // and the variable is marked READ.
                    Driver.Get_EventVariable(var.Address, (byte)var.Length, (byte)var.BitPosition, out val);
                    var.ReadValueG.InjectBits(val);
                    var.Timestamp = DateTime.Now;
                    var.ReadStatus = VariableData.ReadStatusOption.READ;
                }
            }
        }
        private byte GetVarLowType(VariableData.VarType varType)
        {
            // BOOL maps to the bool low type, Float and SuperPar to long, Analogic and Integer to
            // short, and every other type to undefined.
            switch (varType)
            {
                case VariableData.VarType.BOOL:
                    return (byte)IDriver.E_VARIABLE_LOWTYPES.VAR_LT_BOOL;
                case VariableData.VarType.Float:
                case VariableData.VarType.SuperPar:
                    return (byte)IDriver.E_VARIABLE_LOWTYPES.VAR_LT_LONG;
                case VariableData.VarType.Analogic:
                case VariableData.VarType.Integer:
                    return (byte)IDriver.E_VARIABLE_LOWTYPES.VAR_LT_SHORT;
                default:
                    return (byte)IDriver.E_VARIABLE_LOWTYPES.VAR_LT_UNDEF;
            }
        }
        #endregion LOW-LEVEL COMMON
        #region PLC DRIVER
        /// <summary>
        /// Set a series of parameters common to watch running and pause. Normally called by WatchRun.
        /// </summary>
        /// <param name="millisecs">Time to read all watched variables.</param>
        /// <returns></returns>
        /// 
        public bool WatchRun(int millisecs)
        {
            Util.LogIt(Util.LogLevel.INIT, "VarManager.WatchRun MilliSecs:{0}", millisecs);
            // Statistics reset and the sample time are applied only when starting from STOPPED.
            // Resuming from PAUSE keeps the accumulated statistics.
            if (this.status == WatchStatus.STOPPED)
            {
                foreach (VariableData var in varList.Values)
                {
                    var.StatReset();
                }
                watchPeriod = millisecs;
                // A refused sample time returns false before any callback is registered or the
                // status changes.
                if (Driver.Set_SampleTime(watchPeriod) != (ushort)IDriver.E_ERROR_TYPES.ERR_OK)
                {
                    return false;
                }
            }
            // The sampled callback is re-registered on every call, while the event callback is
            // registered only once, because of the null check on callbackEvent.
            callback = new IDriver.delegateMethod(WatchCallback);
            Driver.Sampled_Variable_Callback(callback);
            if (callbackEvent == null)
            {
                callbackEvent = new IDriver.delegateMethod(CallbackEvent);
                Driver.DebugEvent_Callback(callbackEvent);
            }
            // The application is restarted before the transition, even if WatchChangeStatus then
            // refuses it.
            Driver.Restart_Application();
            return WatchChangeStatus(WatchStatus.RUNNING);
        }
        /// <summary>
        /// Put watch in pause status.
        /// </summary>
        /// <returns></returns>
        public bool WatchPause()
        {
            Util.LogIt(Util.LogLevel.INIT, "VarManager.WatchPause");
            // Succeeds only from RUNNING, or when already in PAUSE; from STOPPED or DEBUGGING it
            // returns false.
            return WatchChangeStatus(WatchStatus.PAUSE);
        }
        /// <summary>
        /// Stop watch and reset all related statistics.
        /// 
        /// </summary>
        /// <returns></returns>
        public bool WatchStop()
        {
            return WatchStop(false);
        }
        public bool WatchStop(bool force)
        {
            Util.LogIt(Util.LogLevel.INIT, "VarManager.WatchStop");
            // force is needed to leave DEBUGGING; from any other state it makes no difference.
            return WatchChangeStatus(WatchStatus.STOPPED, force);
        }
        /// <summary>
        ///  Restart application for subsequent step steps. Normally used after a restart or a breakpoint. Return true if re-started, false otherwise.
        /// </summary>
        /// <returns></returns>
        public bool WatchStep()
        {
            return WatchStep(false);
        }
        public bool WatchStep(bool force)
        {
            Util.LogIt(Util.LogLevel.INIT, "VarManager.WatchStep");
            // The step command is sent before the transition. From STOPPED this registers sampled
            // variables and enters DEBUGGING; from RUNNING or PAUSE only the local status changes.
            Driver.Step_Application();
            return WatchChangeStatus(WatchStatus.DEBUGGING, force);
        }
        /// <summary>
        /// Returns current watch status.
        /// </summary>
        /// <returns></returns>
        public WatchStatus WatchGetStatus()
        {
            return status;
        }
        public void WatchAddVarOnTheFly(string varName, bool watch, bool @event)
        {
            Util.LogIt(Util.LogLevel.INIT, "VarManager.WatchAddVarOnTheFly VarName:{0}", varName);
            VariableData var = GetVarData(varName);
            // Unknown names are ignored. Only the driver's lists change, not the Watched or
            // EventWatched flags, so the variable is dropped when the lists are rebuilt on the
            // next start from STOPPED.
            if (var != null)
            {
                if (watch)
                {
                    Driver.Set_Sampled_Variable(var.Address, (byte)var.Length, (byte)var.BitPosition, true);
                    // Sampling is re-armed with code 1 only while RUNNING or DEBUGGING, so adding
                    // during PAUSE keeps the pause.
                    if (status == WatchStatus.RUNNING || status == WatchStatus.DEBUGGING)
                    {
                        Driver.Sampled_Variable_Control((byte)1);
                    }
                }
                if (@event)
                {
                    Driver.Set_Event_Variable(var.Address, (byte)var.Length, (byte)var.BitPosition, GetVarLowType(var.Type), (byte)var.Dimension, (byte)(var.Signed ? 2 : 1), true);
                    if (status == WatchStatus.RUNNING || status == WatchStatus.DEBUGGING)
                    {
                        Driver.Event_Variable_Control((byte)1);
                    }
                }
            }
        }

        public void WatchRemoveVarOnTheFly(string varName, bool watch, bool @event)
        {
            Util.LogIt(Util.LogLevel.INIT, "VarManager.WatchRemoveVarOnTheFly VarName:{0}", varName);
            VariableData var = GetVarData(varName);
            if (watch)
            {
                // Removes the variable from the driver's lists with false, re-arming sampling or
                // events under the same status rule as WatchAddVarOnTheFly.
                Driver.Set_Sampled_Variable(var.Address, (byte)var.Length, (byte)var.BitPosition, false);
                if (status == WatchStatus.RUNNING || status == WatchStatus.DEBUGGING)
                {
                    Driver.Sampled_Variable_Control((byte)1);
                }
            }
            if (@event)
            {
                Driver.Set_Event_Variable(var.Address, (byte)var.Length, (byte)var.BitPosition, GetVarLowType(var.Type), (byte)var.Dimension, (byte)(var.Signed ? 2 : 1), false);
                if (status == WatchStatus.RUNNING || status == WatchStatus.DEBUGGING)
                {
                    Driver.Event_Variable_Control((byte)1);
                }
            }
        }

        #region CALLBACK SIMULATOR

        private void WatchCallback()
        {
            // Driver samples are ignored outside RUNNING, so PAUSE and DEBUGGING update no values
            // through this path.
            if (status == WatchStatus.RUNNING)
            {
                if (timerDelayWatch == null)
                {
                    delayWatchCallBack = new System.Threading.TimerCallback(DelayedWatchCallBack);
                    timerDelayWatch = new System.Threading.Timer(delayWatchCallBack);
                }
                // Schedules DelayedWatchCallBack once, 1 ms later, on a timer thread, taking the
                // work off the driver's thread. A period of -1 disables repeats, and calling
                // Change again before it fires reschedules, so a burst of callbacks collapses into
                // one read.
                timerDelayWatch.Change(1, -1);
            }
        }
        System.Threading.Timer timerDelayWatch;
        System.Threading.TimerCallback delayWatchCallBack;
        /// <summary>
        /// Time of the previous sample. Before the first sample it holds the default DateTime, so
        /// the first elapsed value is not an interval between samples.
        /// </summary>
        DateTime timeCounter;
        /// <summary>
        /// Serializes sample reads and handler calls in case timer callbacks overlap on pool
        /// threads.
        /// </summary>
        readonly object watchSampleLock = new object();
        private void DelayedWatchCallBack(Object state)
        {
            try
            {
                lock (watchSampleLock)
                {
                    // msElapsed is the real gap between handled samples, which may exceed
                    // watchPeriod when callbacks are late or collapsed.
                    TimeSpan s = DateTime.Now.Subtract(timeCounter);
                    int msElapsed = (int)s.TotalMilliseconds;
                    timeCounter = DateTime.Now;
                    GetWatchedVars();
                    if (OnNewSampleArrived != null)
                    {
                        OnNewSampleArrived(msElapsed);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region SIMULATOR DEBUG/EVENT MECHANISM
        System.Threading.Timer timerDelayEvent;
        System.Threading.TimerCallback delayEventCallBack;
        private void CallbackEvent()
        {
            // Each debug event creates a new one-shot timer and overwrites the field, unlike the
            // watch path, which reuses one timer.
            delayEventCallBack = new System.Threading.TimerCallback(DelayedEventCallBack);
            timerDelayEvent = new System.Threading.Timer(delayEventCallBack);
            timerDelayEvent.Change(1, -1);
        }
        private void DelayedEventCallBack(Object state)
        {
            try
            {
                // Events are processed only while RUNNING; in any other state the event control is
                // not re-armed here.
                if (this.status == WatchStatus.RUNNING)
                {
                    GetWatchedEventVars();
                    if (OnNewEventSampleArrived != null)
                    {
                        OnNewEventSampleArrived();
                    }
                    // Event control is re-armed with code 1 after the handlers run, so the driver
                    // resumes reporting only once this event is consumed.
                    Driver.Event_Variable_Control((byte)1);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets the debug event condition on the driver. A null condition disables event watch.
        /// </summary>
        /// <param name="condition">Condition.</param>
        public void SetCondition(ICondition condition)
        {
            // Cleared first, so a null condition or an unhandled operator leaves event watch
            // disabled at the next start.
            eventWatchEnabled = false;
            if (condition == null)
            {
                return;
            }
            VariableData var1 = GetVarData(condition.VarName1);
            VariableData var2 = GetVarData(condition.VarName2a);
            VariableData var2Check = GetVarData(condition.VarName2a);
            uint const2a = 0;
            // Constants outside decimal's range, NaN and infinities become 0. Valid ones are
            // scaled by var1's Decimals, and the uint cast wraps negatives, so -5 becomes
            // 4294967291.
            if (!Double.IsNaN(condition.Const2a) && condition.Const2a > (double)Decimal.MinValue && condition.Const2a < (double)Decimal.MaxValue)
            {
                const2a = (uint)Util.Dec2Int((decimal)condition.Const2a, var1.Decimals);
            }
            uint const2b = 0;
            if (!Double.IsNaN(condition.Const2b) && condition.Const2b > (double)Decimal.MinValue && condition.Const2b < (double)Decimal.MaxValue)
            {
                const2b = (uint)Util.Dec2Int((decimal)condition.Const2b, var1.Decimals);
            }
            // The code is computed for every operator but used only by the Between, OutOf and
            // comparison cases.
            int comparison = GetComparisonCode(condition.Op);
            switch (condition.Op)
            {
                case ConditionOpType.Changed:
                    Driver.Set_DebugEvent_VarChanged(var1.Address, (byte)var1.Length, (byte)var1.BitPosition, GetVarLowType(var1.Type), (byte)var1.Dimension, (byte)(var1.Signed ? 2 : 1));
                    eventWatchEnabled = true;
                    break;
                case ConditionOpType.Between:
                case ConditionOpType.OutOf:
                    Driver.Set_DebugEvent_VarConst(var1.Address, (byte)var1.Length, (byte)var1.BitPosition, GetVarLowType(var1.Type), (byte)var1.Dimension, (byte)(var1.Signed ? 2 : 1), const2a, const2b, (byte)comparison);
                    eventWatchEnabled = true;
                    break;
                case ConditionOpType.Equal:
                case ConditionOpType.Disequal:
                case ConditionOpType.Greater:
                case ConditionOpType.GreaterEqual:
                case ConditionOpType.Lesser:
                case ConditionOpType.LesserEqual:
                    // With a second variable name that resolves, the driver compares the two
                    // variables. Otherwise it compares var1 with const2a, passing 0 as the second
                    // constant.
                    if (var2 != null && var2Check != null)
                    {
                        Driver.Set_DebugEvent_VarVar(var1.Address, (byte)var1.BitPosition, var2.Address, (byte)var2.BitPosition, (byte)var1.Length, GetVarLowType(var1.Type), (byte)var1.Dimension, (byte)(var1.Signed ? 2 : 1), (byte)comparison);
                    }
                    else
                    {
                        Driver.Set_DebugEvent_VarConst(var1.Address, (byte)var1.Length, (byte)var1.BitPosition, GetVarLowType(var1.Type), (byte)var1.Dimension, (byte)(var1.Signed ? 2 : 1), const2a, 0, (byte)comparison);
                    }
                    eventWatchEnabled = true;
                    break;
            }
        }
        private int GetComparisonCode(ConditionOpType op)
        {
            // Operator-to-code mapping: Equal 1, Disequal 2, Greater 3, GreaterEqual 4, Lesser 5,
            // LesserEqual 6, Between 7, OutOf 8; Changed and any other value give 0.
            switch (op)
            {
                case ConditionOpType.GreaterEqual:
                    return 4;
                case ConditionOpType.Equal:
                    return 1;
                case ConditionOpType.Disequal:
                    return 2;
                case ConditionOpType.Greater:
                    return 3;
                case ConditionOpType.LesserEqual:
                    return 6;
                case ConditionOpType.Lesser:
                    return 5;
                case ConditionOpType.OutOf:
                    return 8;
                case ConditionOpType.Between:
                    return 7;
                case ConditionOpType.Changed:
                default:
                    return 0;
            }
        }
        #endregion SIMULATOR DEBUG/EVENT MECHANISM
        #endregion PLC DRIVER
        #endregion FUNCTIONS
        #region WATCH
        /// <summary>
        /// Shared by the state machine, Virtualize, both timer callbacks and the on-the-fly
        /// methods. Only WatchChangeStatus assigns it, starting from the enum's default value.
        /// </summary>
        protected WatchStatus status;
        /// <summary>
        /// Holds the delegates passed to the driver; callbackEvent's null test makes
        /// DebugEvent_Callback register once per manager.
        /// </summary>
        IDriver.delegateMethod callback;
        IDriver.delegateMethod callbackEvent;
        #endregion WATCH
        #region INIZIALIZZA VARMANAGER
        /// <summary>
        /// Create a dictionary of variables starting from file2CF.
        /// All variables will be set to default.
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, VariableData> LoadVarList(File2CF file2CF, File2CT file2ct)
        {
            Util.LogIt(Util.LogLevel.INIT, "VarManager.LoadVarList");
            DateTime t0 = DateTime.Now;
            // Assigns the field as well as returning it, because StoreSingleVariable adds entries
            // to the field directly.
            varList = new Dictionary<string, VariableData>();
            string CurrentConf = "";
            foreach (File2CFHelper.HighLevel.CF.Configuration conf in file2CF.Configurations.Values)
            {
                CurrentConf = conf.Name;
                foreach (File2CFHelper.HighLevel.CF.Category cat in conf.Categories.Values)
                {
                    string CurrentCat = cat.Name;
                    foreach (File2CFHelper.HighLevel.CF.Variable var in cat.Variables.Values)
                    {
                        // A variable becomes an array only when it has Items and a first dimension
                        // above 1. Everything else, including one-element arrays, is stored as a
                        // single variable under its own name.
                        if (var.Items != "" && var.ItemsDimensions.Length > 0 && var.ItemsDimensions[0] > 1)
                        {
                            StoreArray(file2ct, CurrentConf, var);
                        }
                        else
                        {
                            // separa singola variabile
                            StoreSingleVariable(file2ct, CurrentConf, var, "", var.Address, var.Name, var.ItemsDimensions);
                        }
                    }
                }
            }
            DateTime t1 = DateTime.Now;
            TimeSpan delta = t0.Subtract(t1);
            return varList;
        }
        private void StoreArray(File2CT file2ct, string CurrentConf, File2CFHelper.HighLevel.CF.Variable var)
        {
            // An array at address 0 is skipped entirely, parent and elements alike.
            if (var.Address == 0)
            {
                return;
            }
            // The parent entry gets address -1 and the full dimensions, so it exists in varList
            // without a device address, while StoreSingleVariable's zero check still lets it
            // through.
            StoreSingleVariable(file2ct, CurrentConf, var, "", -1, var.Name, var.ItemsDimensions);
            int[] dims = var.ItemsDimensions;
            string itemsBases = var.ItemsBases;
            string[] itemsBasesTmp = itemsBases.Split(',');
            int[] bases = new int[itemsBasesTmp.Length];
            for (int i = 0; i < itemsBasesTmp.Length; i++)
            {
                // ItemsBases is a comma list with one base per dimension; a non-numeric entry
                // makes int.Parse throw and aborts the load.
                bases[i] = int.Parse(itemsBasesTmp[i]);
            }
            int total = 1;
            for (int i = 0; i < var.ItemsDimensions.Length; i++)
            {
                // Total number of elements is the product of the dimensions, so {2,3} gives 6.
                total *= dims[i];
            }
            string indices = "";
            for (int t = 0; t < total; t++)
            {
                int[] ind;
                ind = new int[var.ItemsDimensions.Length];
                int j = dims.Length - 1;
                int conta = 0;
                // Builds element t's indices by counting up from all zeros with carry on the last
                // index. For dims {2,3}, t=3 walks [0,1], [0,2], then carries to [1,0]; t=4 gives
                // [1,1].
                while (t > conta)
                {
                    j = dims.Length - 1;
                    while (ind[j] == (dims[j] - 1))
                    {
                        ind[j] = 0;
                        j--;
                    }
                    ind[j]++;
                    conta++;
                    if (j == -1)
                    {
                        break;
                    }
                }
                indices = "";
                for (int i = 0; i < ind.Length; i++)
                {
                    // Adds each dimension's base to its index, so [1,1] with bases {1,0} is named
                    // "Name[2,1]".
                    indices = indices + (ind[i] + bases[i]) + ",";
                }
                indices = indices.TrimEnd(',');

                // Dimension is scaled by eight to step the address. With Dimension 16, element 4
                // sits at Address+8. With Dimension 1, elements 0 to 7 share Address and element 9
                // sits at Address+1, all keeping the parent's BitPosition.
                int addr = var.Address + (t * var.Dimension) / 8;
                string name = var.Name + "[" + indices + "]";
                // Each element records the array name as its father, which GetChildren and
                // IsChildWatched filter on, and has dimensions {1}.
                StoreSingleVariable(file2ct, CurrentConf, var, var.Name, addr, name, new int[] { 1 });
            }
        }
        private void StoreSingleVariable(File2CT file2ct, string conf, File2CFHelper.HighLevel.CF.Variable var, string father, int address, string name, int[] itemsDimensions)
        {
            // Address 0 means "no storage", so such variables never enter varList; the array
            // parent passes -1 to avoid this.
            if (address == 0)
            {
                return;
            }

            VariableData vd = new VariableData(name, var.Dimension, var.Length, var.BitPosition, address,
                (VariableData.VarType)var.Type, (VariableData.ReadWriteMode)var.RW, var.AccessLevel, var.Signed, var.Min, var.Max, var.MinRif, var.MaxRif , var.Volatile, var.Default, var.ViewFormat, var.Order, var.Description,var.DescriptionKey, conf, var.Virtualizable, (VariableData.IODef)var.IO, var.FieldFormat, var.Alarm, var.AlarmResetable, VariableData.VisibilityOption.VISIBLE, VariableData.VisibilityOption.VISIBLE, VariableData.UploadabilityOption.NONE, VariableData.UploadabilityOption.NONE, VariableData.FirstStartupOption.NONE, VariableData.FirstStartupOption.NONE,
                var.Default, var.Default,
                this.lang, father, 0, 0, 0,
            VariableData.VisibilityOption.NONE, 0, 0, 0, VariableData.UploadabilityOption.NONE, 0, 0, 0,
                VariableData.FirstStartupOption.NONE, VariableData.FunctionOption.NONE, "", null, "", null, "", null, false,
                file2ct, -1, itemsDimensions);
            // When the same name occurs in several categories or configurations, the first one
            // loaded wins and later duplicates are dropped.
            if (!varList.ContainsKey(name))
            {
                varList.Add(name, vd);
            }

        }
        #endregion INIZIALIZZA VARMANAGER
        #region ASSEGNA MODELLO E VISTA
        public IVarFilter CurrentFilter { get { return filter; } }
        public IWatch CurrentWatch { get { return watch; } }
        public int AccessLevel
        {
            get { return accessLevel; }
            // Setting the level also updates the filter when one exists, so the visible variable
            // list follows the user's level.
            set
            {
                accessLevel = value;
                if (filter != null)
                {
                    filter.AccessLevel = value;
                }
            }
        }

        /// <summary>
        /// Replacing the logger here bypasses InitLogger, so any running logger is not stopped by
        /// the setter.
        /// </summary>
        public Logger CurrentLogger { get { return logger; } set { logger = value; } }
        public Dictionary<string, ICondition> ConditionList { get { return conditionList; } }
        #endregion ASSEGNA MODELLO E VISTA

        #region GESTIONE EVENTI
        public void SetWriteVisibility(string name, VariableData.VisibilityOption visibility)
        {
        }
        #endregion GESTIONE EVENTI






        public List<string> GetSortedVariablesForRead(List<string> list)
        {
            return null;
        }
        public List<string> GetSortedVariablesForWrite(List<string> list)
        {
            return null;
        }

        public bool UpdateMinMax()
        {
            return false;
        }
        public List<string> CheckMinMax(List<string> inList)
        {
            return null;
        }
        /// <summary>
        /// From valEdit String local to pc to int with decimalpposition.
        /// </summary>
        /// <param name="varName">Variable name.</param>
        /// <param name="valEdit">Value.</param>
        /// <returns></returns>
        public int VarFromEdit(string varName, string valEdit)
        {
            VariableData var = GetVarData(varName);
            return VarFromEdit(var, valEdit);
        }
        /// <summary>
        /// From valEdit String local to pc to int with decimalpoition.
        /// </summary>
        /// <param name="var">Variable.</param>
        /// <param name="valEdit">Value.</param>
        /// <returns></returns>
        public int VarFromEdit(VariableData var, string valEdit)
        {
            string decSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // Both '.' and ',' become the current culture's decimal separator, so "12.5" and
            // "12,5" parse alike. A value with thousands separators such as "1,234.5" then holds
            // two separators and Decimal.Parse throws FormatException.
            valEdit = valEdit.Replace(".", decSeparator);
            valEdit = valEdit.Replace(",", decSeparator);
            // The parsed decimal is scaled to an integer by the variable's Decimals through
            // Util.Dec2Int.
            return Util.Dec2Int(Decimal.Parse(valEdit), var.Decimals);
        }
        /// <summary>
        /// From valEdit String local to pc to double with decimalpoition.
        /// </summary>
        /// <param name="varName">Variable name.</param>
        /// <param name="valEdit">Value.</param>
        /// <returns></returns>
        public double VarFromEditD(string varName, string valEdit)
        {
            VariableData var = GetVarData(varName);
            return VarFromEditD(var, valEdit);
        }
        /// <summary>
        /// From valEdit String local to pc to double with decimalpoition.
        /// </summary>
        /// <param name="var">Variable.</param>
        /// <param name="valEdit">Value.</param>
        /// <returns></returns>
        public double VarFromEditD(VariableData var, string valEdit)
        {
            string decSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // Same separator handling as VarFromEdit; Double.Parse throws on empty or malformed
            // input, and the result is adjusted by Decimals through Util.Double2DoubleII.
            valEdit = valEdit.Replace(".", decSeparator);
            valEdit = valEdit.Replace(",", decSeparator);
            
            return Util.Double2DoubleII(Double.Parse(valEdit), var.Decimals);
        }
        public void SetWriteUploadability(string name, VariableData.UploadabilityOption uploadability)
        {
        }
        public void SetWriteFirstStartup(string name, VariableData.FirstStartupOption firstStartup)
        {
        }

        public bool IsChildWatched(string fatherVarName, bool watched, bool logged, bool graphed, bool evented)
        {
            // A temporary filter over the shared varList, without categories or watch, so the
            // queries leave the main filter's settings untouched.
            VarFilter f = new VarFilter(varList, null, null);// creo una vista temporanea, non ho tantosotto mano watch e categorie
            List<string> wList;
            // Each requested flag is checked in its own query: children of fatherVarName with that
            // flag, visible at the current accessLevel. Flags passed as false stay false.
            if (watched)
            {
                f.ResetFilters();
                f.FilterFather = true;
                f.Father = fatherVarName;
                f.FilterWatched = true;
                f.AccessLevel = accessLevel;
                wList = f.GetFiltered();
                watched = (wList.Count > 0);
            }
            if (logged)
            {
                f.ResetFilters();
                f.FilterFather = true;
                f.Father = fatherVarName;
                f.FilterLogged = true;
                f.AccessLevel = accessLevel;
                wList = f.GetFiltered();
                logged = (wList.Count > 0);
            }
            if (graphed)
            {
                f.ResetFilters();
                f.FilterFather = true;
                f.Father = fatherVarName;
                f.FilterGraphics = true;
                f.AccessLevel = accessLevel;
                wList = f.GetFiltered();
                graphed = (wList.Count > 0);
            }
            if (evented)
            {
                f.ResetFilters();
                f.FilterFather = true;
                f.Father = fatherVarName;
                f.FilterEvented = true;
                f.AccessLevel = accessLevel;
                wList = f.GetFiltered();
                evented = (wList.Count > 0);
            }
            // The result is true if any requested flag found at least one child: for watched=true
            // with no watched child and evented=true with an event-watched child, it returns true.
            if (!watched && !logged && !graphed)
            {
                return evented;
            }
            else
            {
                return true;
            }
        }
        public List<string> GetChildren(string fatherVarName)
        {
            // A temporary filter selects variables whose father is fatherVarName and that are
            // visible at the current accessLevel, giving the element names StoreArray created.
            VarFilter f = new VarFilter(varList, null, null);// creo una vista temporanea, non ho tantosotto mano watch e categorie
            f.ResetFilters();
            f.FilterFather = true;
            f.Father = fatherVarName;
            f.AccessLevel = accessLevel;
           
            List<string> wList = f.GetFiltered();

            return wList;
        }
        /// <summary>
        /// For each array variable in list, collects its children.
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public List<string> GetChildren(List<string> list)
        {
            // Only names that resolve to array variables contribute; unknown names and scalars are
            // skipped, and children are appended in the order of the input list.
            List<string> ch = new List<string>();
            VariableData varData;
            foreach (string name in list)
            {
                varData = GetVarData(name);
                if (varData != null)
                {
                    if (varData.IsArray())
                    {
                        ch.AddRange(GetChildren(varData.Name));
                    }
                }
               
            }
            return ch;
        }
    }
}
