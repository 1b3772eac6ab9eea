/*
 * Exposes the constant strings L and R; instances carry no state.
 */
namespace ObjectStore.entities
{
    public class PinVariableNameStrings
    {
        public const string L = "L";
        public const string R = "R";
        
        public PinVariableNameStrings()
        {
        }
    }
}
