/*
 * Declares the contracts shared across the commissioning plugin: the host plugin's services, a
 * variable filter, a comparison condition, a filter control, and a document module. The members
 * are signatures only. Through ICommissioningPlugin a module reaches the connection, the images,
 * the variable manager, the plugin manager and the status bar. IVarFilterControl is handed the
 * plugin and the variable manager through setters and raises OnChangedFilter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ObjectStore;

using Plugin;

namespace CommissioningCommon
{
    #region ICommissioningPlugin


    /// <summary>
    /// Interface class for the Commissioning Plugin
    /// </summary>
    public interface ICommissioningPlugin
    {
        void Notification(String text, String id);
        void NotificationClear();

        void SetStatusBarText(String text, String name);
        void SetStatusBarText(String text);

        /// <summary>
        /// Three overloads: value alone, value with maximum, and value with maximum and a name
        /// string.
        /// </summary>
        void SetStatusBarProgress(int val);
        void SetStatusBarProgress(int val, int max);
        void SetStatusBarProgress(int val, int max, String name);

        CommissioningCommon.Connection Connection { get; }
        /// <summary>
        /// Has both a getter and a setter, so implementers must keep the flag between calls.
        /// </summary>
        bool File2CxLocked { get; set; }

        bool InitVarManager();

        CommissioningCommon.ImageStore Images { get; }

        string Name { get; }

        /// <summary>
        /// Settable as well as readable, so the manager can be replaced after the plugin exists.
        /// </summary>
        IVarManager VarManager { get; set; }

        IPluginManager PluginManager { get; set; }

        string Context { get; set; }

        void SetMenu(IModule doc);

    }

    #endregion

    #region IVarFilter

    /// <summary>
    /// Filter for the Variable Data
    /// </summary>
    public interface IVarFilter
    {
        void ResetFilters();

        /// <summary>
        /// Filter Analogic variables
        /// </summary>
        bool FilterAnalogic { get; set; }
        /// <summary>
        /// Filter Digital variables
        /// </summary>
        bool FilterDigital { get; set; }
        /// <summary>
        /// Filter Integer variables
        /// </summary>
        bool FilterInteger { get; set; }

        /// <summary>
        /// Filter Selected variables
        /// </summary>
        bool FilterSelected { get; set; }
        /// <summary>
        /// Filter Unselected variables
        /// </summary>
        bool FilterUnselected { get; set; }
        /// <summary>
        /// Filter both Analogic, Digital variables
        /// </summary>
        bool FilterAnalogicOrDigital { get; set; }

        /// <summary>
        /// Filter Virtual V in DLX
        /// </summary>
        bool FilterVirtual { get; set; }
        bool FilterVolatile { get; set; }
        bool FilterInput { get; set; }
        bool FilterOutput { get; set; }
        bool FilterInOut { get; set; }
        bool FilterLogged { get; set; }
        bool FilterWatched { get; set; }
        bool FilterAlarm { get; set; }
        bool FilterGraphics { get; set; }

        bool FilterFather { get; set; }

        /// <summary>
        /// Category type
        /// </summary>
        /// <example>
        /// Character "M"
        /// </example>
        String Category { get; set; }
        String StartWith { get; set; }
        String Contain { get; set; }

        /// <summary>
        /// Valori di <see cref="VariableDataExtended.AlarmLevel Integer>VariableDataExtended.AlarmLevel</see>
        /// </summary>
        int AccessLevel { get; set; }

        /// <summary>
        /// filter a volatile variable
        /// </summary>
        /// <remarks>
        /// only used in variable selector
        /// </remarks>
        bool Volatile { get; set; }

        /// <summary>
        /// a watchgroup of variable
        /// </summary>
        /// <remarks>
        /// only used in variable selector
        /// </remarks>
        String WatchGroup { get; set; }

        /// <summary>
        /// a father this variable
        /// </summary>
        /// <remarks>
        /// only used in variable selector
        /// </remarks>
        String Father { get; set; }


        /// <summary>
        /// Get List of name of Variable must be formatted in this way
        /// <code>GetFiltered().Add("Name;VariableId")</code>
        /// the String parameter will be get Trim()-ed before adding
        /// and the value passed should be Trim()-ed too
        /// <example>
        /// <code>
        /// GetFiltered().Add(name + ";" + id)
        /// </code>
        /// </example>
        /// </summary>
        /// <remarks>
        /// This method can be overridden to filter by sql of other complex filter
        /// </remarks>
        /// <returns>the List to be fullfilled with variable trimmed</returns>
        List<String> GetFiltered();

    }
    /// <summary>
    /// Ordinals run in declaration order from 0 for Changed to 8 for Between. Any value stored or
    /// compared as an int depends on this order, so inserting a member shifts every later one.
    /// </summary>
    public enum ConditionOpType
    {
        Changed,
        Disequal,
        Greater,
        GreaterEqual,
        Equal,
        LesserEqual,
        Lesser,
        OutOf,
        Between
    }

    /// <summary>
    /// The redeclared ToString is satisfied by object.ToString, so implementers need not write one.
    /// Op selects the comparison, VarName1 names the first operand, and the a/b members hold the
    /// others.
    /// </summary>
    public interface ICondition
    {
        double Const2a { get; set; }
        double Const2b { get; set; }
        /// <summary>
        /// Get-only, so a condition's name cannot be changed through this interface.
        /// </summary>
        String Name { get; }
        ConditionOpType Op { get; set; }
        String ToString();
        string VarName1 { get; set; }
        string VarName2a { get; set; }
        string VarName2b { get; set; }

    }

    #endregion

    #region IVarFilterControl

    public interface IVarFilterControl
    {
        event OnChangeFilterDelegate OnChangedFilter;

        /// <summary>
        /// Write-only properties: the control is handed the plugin and the variable manager, but
        /// the interface offers no way to read them back.
        /// </summary>
        ICommissioningPlugin Plugin { set; }
        void InitIcons();
        IVarManager VarManager { set; }
    }

    #endregion IVarFilterControl

    #region IModule


    public interface IModule
    {
        /// <summary>
        /// Asking and closing are separate calls; CanClose reports a bool and Close performs the
        /// close.
        /// </summary>
        bool CanClose();
        void Close();

        void UpdateFromOT();

        void UpdateWorkspace();

        void UpdateUserRight();

        void UpdateView();

        void EnableHelp(Help help);

        void DisableFunctionality(Services services);

        bool IsWorking();

        /// <summary>
        /// Get and set take the whole bool array at once rather than single elements.
        /// </summary>
        bool[] ColsHidden {get;set;}
    }

    #endregion
}
