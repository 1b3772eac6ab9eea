/*
 * The controller model codes of pCO_info_struct.pCO_TYPE and the answer codes of the driver's
 * IsAvailable, as OLPlugin.GetSystemInfo reads them (written from that caller; nothing else
 * names them). The model codes follow the order the caller lists them in.
 */
namespace CommissioningPCO
{
    public enum pCO_Types : uint { pCO1, pCO2, pCOC, pCO1_XS, pCO1_OEM, pCO1_mchiller3, pCO3, SuperNode, uPC_CPP, pCO5, pCO_Compact, MULTICONTR }

    public enum PCO_RESULT { PCO_OK = 0, PCO_ERROR, PCO_NOT_SIGNED }
}
