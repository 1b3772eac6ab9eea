/*
 * A two-value flag separating load from save, where load is zero.
 */
namespace Starter.Helpers
{
    public enum FunctionMode { load = 0, save };
}
