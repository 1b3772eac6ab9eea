/*
 * Describes one encoder parameter: the IEncoder it targets, its value type and how many values it
 * holds.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
	public interface IEncoderParameter
	{
		IEncoder Encoder { get; set; }
		EncoderParameterValueType Type { get; }
		EncoderParameterValueType ValueType { get; }
		int NumberOfValues { get; }
		void Dispose();
	}
}
