/*
 * Late-bound wrapper contract: GenerateGeneric wraps any object under a context string and an
 * optional name and returns a wrapper. Afterwards, methods and properties are reached by name
 * through RunMethod, GetProperty and SetProperty instead of through typed members.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Description of IControlItemGeneric.
	/// </summary>
	public interface IControlItem_Generic
	{
		IControlItem_Generic GenerateGeneric(object objectToWrap, string Context);
		IControlItem_Generic GenerateGeneric(object objectToWrap, string Context, string Name);
        object GenericControl { get; }
        bool Initialized { get; set; }

        void RunMethod(string methodName);
        void RunMethod(string methodName, object[] methodParameters);
        object GetProperty(string propertyName);
        void SetProperty(string propertyName, object value);
		bool Visible { get; set; }
	}
}
