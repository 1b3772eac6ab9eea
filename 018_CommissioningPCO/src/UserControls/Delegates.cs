using LogicPCO.blocks;

namespace CommissioningPCO.UserControls
{
    public delegate void OnCalcMemOccupationDelegate();

}
