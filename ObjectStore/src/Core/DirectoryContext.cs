/*
 * Names the base directories that DirectoryManager.GetFullPath combines with a file name.
 */
namespace ObjectStore.Core
{
    public enum DirectoryContext
    {
        DefaultDirectory,
        UserDirectory,
        LocalApplicationData,
        CommonApplicationData,
        SharedNetworyDirectory,
        InstallationDirectory,
    }
}
