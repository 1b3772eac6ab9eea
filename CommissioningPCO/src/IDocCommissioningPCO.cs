/*
 * The WinLoad document as the plug-in sees it (written from its callers, OLPlugin.ImportExport and
 * CommissioningPCODocument): it reloads the upload files after an OTP package was opened.
 */
namespace CommissioningPCO
{
    public interface IDocCommissioningPCO
    {
        void UpdateFiles();
    }
}
