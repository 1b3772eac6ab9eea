using ObjectStore.state;

namespace Plugin
{
    /// <summary>
    /// An interface that defines an external piece of code, that'll be a target
    /// of classes
    /// </summary>
    public interface IExternalExecutionClass
    {
        /// <summary>
        /// Executes the action and invokes the method defined in the action 
        /// </summary>
        /// <param name="oPluginManager">Current plugin manager that is hosting this action</param>
        /// <param name="oAction">The action holding the parameters and the information about what to be executed</param>
        /// <param name="oDocument">The document that'll be send  as the data executed by the executor</param>
        /// <param name="oData">Received data</param>
        /// <param name="sTargetPlugIn">The name of the PlugIn where this action is being executed</param>
        /// <returns>0 for an success answer</returns>
        int ExecuteAction(IPluginManager oPluginManager, IBusinessAction oAction, IManagedDocument oDocument, object oData, string sTargetPlugIn);

        /// <summary>
        /// Resets the external DLL for each BE
        /// </summary>
        void Reset();
    }
}
