/*
 * Contract for parsing a named manifest file, with a schema file, into a ManifestFile.
 */
using System;

namespace ObjectStore.pluginbase
{
    public interface IManifestInformation
    {
        ManifestFile ParseManifest(String fileName, String fileNameSchema);
    }
}
