/*
 * Declares the event signatures, status enums and interfaces through which the commissioning tool
 * manages device variables. An IVarManager implementation receives its source files through Init.
 * It then serves variable data, categories and access levels, converts values between raw numbers
 * and display text, and reads and writes single variables. It raises sample-arrival events,
 * exposes a filter and a list of conditions, and hands out an IWatch through CurrentWatch. IWatch
 * holds named IWatchGroup objects, each an ordered list of variable names that can be added,
 * moved, removed and sorted.
 */
using File2CFHelper.HighLevel;
using System.Collections.Generic;

namespace CommissioningCommon
{
	/// <summary>
	/// Handlers receive an int timeSample, while the event-sample delegate passes no arguments, so
	/// its handlers must query any state themselves.
	/// </summary>
	public delegate void OnNewSampleArrivedDelegate ( int timeSample );
	public delegate void OnNewEventSampleArrivedDelegate ( );
	public delegate void OnChangeFilterDelegate();

	// Variables section where vars are stored
	public enum VarSection
	{
		Default,
		E2Prom,
		Txt
	}

	/// <summary>
	/// Defines the status of the Watch
	/// </summary>
	public enum WatchStatus
	{
		/// <summary>
		/// The Watch is not running
		/// </summary>
		Stopped,
		/// <summary>
		/// The Watch is running and updating values
		/// </summary>
		Running,
		/// <summary>
		/// The Watch is paused
		/// </summary>
		Paused,
		/// <summary>
		/// Stepping
		/// </summary>
		Stepping,
		STOPPED = Stopped, RUNNING = Running, PAUSE = Paused, DEBUGGING = Stepping, Stop = Stopped, Disconnected = Stopped
	}

	///<summary>
	/// Defines the status of the data logger
	/// </summary>
	public enum LoggerStatus
	{
		/// <summary>
		/// the data logger is disabled
		/// </summary>
		Disabled,
		/// <summary>
		/// the data logger is stopped
		/// </summary>
		Stopped,
		/// <summary>
		/// the data logger is running
		/// </summary>
		Running
	}

	/// <summary>
	/// Defines where a variable came from.
	/// </summary>
	public enum Origin
	{
		/// <summary>
		/// The variable is decribed in one of the original layout or text file
		/// </summary>
		Original,
		/// <summary>
		/// the variable has been added and set to default value
		/// </summary>
		Default,
		/// <summary>
		/// the variable as been downloaded from PCO device
		/// </summary>
		Workspace,
		FILE2CF = Original, TWORKSPACE = Default, NEW_FROM_WORKSPACE = Workspace
	}

	public interface IVarManager
	{
		/// <summary>
		/// Init is the only member that receives the File2CF, File2CD and File2CT objects;
		/// ApplyWorkspace later takes a further File2CD.
		/// </summary>
		void Init(File2CF file2CF, File2CD file2CD, File2CT file2ct);

		event OnNewSampleArrivedDelegate OnNewSampleArrived;
		event OnNewEventSampleArrivedDelegate OnNewEventSampleArrived;

		ICollection<string> GetFiltered();
		void ApplyWorkspace(File2CD file2CW);

		Dictionary<string, Category> GetCategories();
		void SetCategoryHide(string category, bool hide);
		void CategoryAdd(string categoryName);
		void CategoryRemove(string categoryName);
		void CategoryRename(string oldName, string newName);
		bool CategoryContainsTheOnlyCopyOfVar(string category, string varName);
		string GetCategoryTranslation(string categoryName);

		/// <summary>
		/// Access levels are keyed by name, and the two lookups below convert between a level's int
		/// value and its name in either direction.
		/// </summary>
		Dictionary<string, UserRight> GetAccessLevels();
		string GetAccessLevelFromValue(int level);
		int GetAccessLevelFromName(string name);
		void SetAccessLevel(string varName, string dest);
		/// <summary>
		/// These three return bool, so callers should check the result; rename, remove and add
		/// below report nothing back.
		/// </summary>
		bool AccessLevelChangeLevelitem(string levelName, int newLevel);
		bool AccessLevelCanModify(string levelName);
		bool AccessLevelChangePassword(string levelName, string newPassword);
		void AccessLevelRename(string oldName, string newName);
		void AccessLevelRemove(string name);
		void AccessLevelAdd(string name, string password, int level);

		VariableData GetVarData(string varName);
		int GetVarCount();
		Dictionary<string, VariableData> GetVariables();

		/// <summary>
		/// Both take and return a list of names, giving separate orderings for reads and for
		/// writes.
		/// </summary>
		List<string> GetSortedVariablesForRead(List<string> list);
		List<string> GetSortedVariablesForWrite(List<string> list);

		bool UpdateMinMax();
		List<string> CheckMinMax(List<string> inList);
		/// <summary>
		/// The overloads accept either a variable name or an already fetched VariableData, and
		/// either an int or a double raw value, and return display text.
		/// </summary>
		string VarToShow(string varName, bool readVar, int value);
		string VarToShow(VariableData var, bool readVar, int value);
		string VarToShow(string varName, bool readVar, double value);
		string VarToShow(VariableData var, bool readVar, double value);

		/// <summary>
		/// These parse edit text back into a value; the double versions carry a D suffix because C#
		/// cannot overload on return type alone.
		/// </summary>
		int VarFromEdit(string varName, string valEdit);
		int VarFromEdit(VariableData var, string valEdit);
		double VarFromEditD(string varName, string valEdit);
		double VarFromEditD(VariableData var, string valEdit);

		bool ReadVariableValue(string varName, bool resetWriteValue, bool checkWritten);
		bool WriteVariableValue( string varName );
		bool HasBeenModified();
		bool HasBeenModified(VariableData var);

		void SetVarToCategory(string varName, string categoryName);
		void RemoveVarFromCategory(string varName, string categoryName);
		void SetFlagSave(string varName, bool value);
		/// <summary>
		/// These setters take option enums nested in VariableData.
		/// </summary>
		void SetWriteVisibility(string name, VariableData.VisibilityOption visibility);
		void SetWriteUploadability(string name, VariableData.UploadabilityOption uploadability);
		void SetWriteFirstStartup(string name, VariableData.FirstStartupOption firstStartup);
		void SetVarUserDescription(string varName, string description);

		void Virtualize(string varName);

		/// <summary>
		/// Every watch command except the status query returns bool; WatchStop has an overload with
		/// a force flag, and WatchRun takes a period in milliseconds.
		/// </summary>
		WatchStatus WatchGetStatus();
		bool WatchPause();
		bool WatchStop();
		bool WatchStop(bool force);
		bool WatchRun(int millisecs);
		bool WatchStep();

		LoggerStatus GetLoggerStatus();

		/// <summary>
		/// The access level [0 - 1500]
		/// </summary>
		int AccessLevel
		{ get; set; }
		/// <summary>
		/// The current filter
		/// </summary>
		IVarFilter CurrentFilter
		{ get; }
		/// <summary>
		/// Apply or not the filter
		/// </summary>
		/// <param name="condition">Enable or disable the filtering</param>
		void SetCondition(ICondition condition);
		/// <summary>
		/// List of known conditions
		/// </summary>
		Dictionary<string, ICondition> ConditionList
		{ get; }
		/// <summary>
		/// Current Watch
		/// </summary>
		IWatch CurrentWatch
		{ get; }
	}

	/// <summary>
	/// Groups are addressed by name string, and GetGroupList takes one group name to leave out of
	/// its result.
	/// </summary>
	public interface IWatch
	{
		IWatchGroup GetGroup(string group);
		/// <summary>
		/// Return true if varName is already part of group
		/// </summary>
		/// <param name="group">group where to search</param>
		/// <param name="varName">variable name to search for</param>
		/// <returns></returns>
		bool VarIsInGroup(string group, string varName);
		IWatchGroup Add(string groupName);
		/// <summary>
		/// Add an already created group
		/// </summary>
		/// <param name="group">the group to add</param>
		void AddGroup(IWatchGroup group);
		List<string> GetGroupList(string exceptGroup);
		void RemoveGroup(string groupName);
		void RenameGroup(string oldName, string newName);
		void SortGroup(string groupName, params VarSort.SortKey[] keys);
		/// <summary>
		/// outList is passed by ref, so the method may replace the caller's list object rather than
		/// only change its contents.
		/// </summary>
		void SortFiltered(string groupName, ref List<string> outList);
	}

	public interface IWatchGroup
	{
		bool Add(string varName);
		/// <summary>
		/// This overload takes a beforeVarName as Move does; both Add overloads and Remove return
		/// bool.
		/// </summary>
		bool Add(string varName, string beforeVarName);
		bool Remove(string varName);
		/// <summary>
		/// Moves a variable into the watched list
		/// </summary>
		/// <param name="varName">The variable to move</param>
		/// <param name="beforeVarName">The position to move before. If using variable at end of list, insert at end of list.</param>
		/// <returns></returns>
		bool Move(string varName, string beforeVarName);
		bool MoveUp(string varName);
		bool MoveDown(string varName);
		/// <summary>
		/// params lets callers pass any number of sort keys, including none.
		/// </summary>
		void Sort(params VarSort.SortKey[] keys);
		List<string> VarList
		{ get; }
		string Name
		{ get; }
	}

}
