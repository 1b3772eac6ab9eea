namespace BusinessEngine
{
	/// <summary>
	/// <para>This interface defines the characteristics of ExternalExecutionClass Component used to extend BusinessEngine features. 
	/// It's not implemented by a class but it's a contract for ExternalExecutionClass</para>
	/// </summary>
	/// <seealso cref="IExternalExecutionClass"/>
	public interface IExternalExecutionClass
	{
		int ExecuteAction ( IBusinessEngine oBusinessEngine, IBusinessEngineAction oAction, object oData, ActionResult oActionResult);
		void Reset();

    }
}
