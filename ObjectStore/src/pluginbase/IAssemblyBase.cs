/*
 * Contract for an assembly that carries a settable ManifestFile.
 */
namespace ObjectStore.pluginbase
{
    public interface IAssemblyBase
    {
        ManifestFile InternalManifestFile { get; set; }

    }
}
