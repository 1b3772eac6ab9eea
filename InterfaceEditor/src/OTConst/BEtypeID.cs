/*
 * Holds one integer type identifier, ProjectItem, fixed at 1000.
 */
namespace OTConst
{
    public class BETYPEID
    {
        public const int ProjectItem = 1000;
    }
}
