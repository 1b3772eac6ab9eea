/*
 * Holds region data as a settable raw byte array and declares Equals.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IRegionData
    {
        byte[] Data { get; set;}
        bool Equals(object obj);
    }
}
