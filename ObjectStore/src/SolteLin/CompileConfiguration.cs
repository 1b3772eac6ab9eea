/*
 * Choices for which builds to compile, including none.
 */
namespace SolteLin
{
    public enum CompileConfiguration
    {
        Both =0,
        /// <summary>
        /// Implicitly numbered after Both: Simulator 1, Target 2, NotCompile 3.
        /// </summary>
        Simulator,
        Target,
        NotCompile,
    }
}
