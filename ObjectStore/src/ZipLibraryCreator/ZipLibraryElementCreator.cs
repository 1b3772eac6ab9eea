/*
 * Packs every file under a folder, subfolders included, into a new zip file; entry names are the
 * files' paths relative to the root folder. The callback, when given, runs after each file so a
 * long packing can keep the UI alive.
 */
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace ObjectStore.ZipLibraryCreator
{
    public class ZipLibraryElementCreator
    {
        public static void CreateZipFromFolder(string folder, string rootFolder, string zipFile, OTApplicationDoEvent doEvent)
        {
            string root = Path.GetFullPath(rootFolder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(zipFile)))
            {
                foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                {
                    zip.PutNextEntry(new ZipEntry(ZipEntry.CleanName(Path.GetFullPath(file).Substring(root.Length))) { DateTime = File.GetLastWriteTime(file) });
                    using (FileStream fs = File.OpenRead(file))
                        fs.CopyTo(zip);
                    if (doEvent != null)
                        doEvent();
                }
            }
        }
    }
}
