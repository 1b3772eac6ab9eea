
/*
 * Declares a parameterless void delegate type in the UserControls namespace.
 */
namespace CommissioningPCO.UserControls
{
    public delegate void OnCalcMemOccupationDelegate();

}
