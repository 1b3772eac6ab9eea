/*
 * Creates single-entry zip archives and extracts archives to disk with SharpZipLib, working on
 * whole files given by path. ZipFile reads the source fully into memory and writes it as one
 * entry. The UnzipFile overloads and UnzipFileWithSubDir stream each entry out in 2048-byte
 * chunks. Every extraction target goes through GetPathInside, which resolves it to a full path and
 * refuses any path that lands outside the extraction directory.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;

namespace ObjectStore.io
{
    public class Zip
    {
        /// <summary>
        /// Private, so the class is used only through its static methods.
        /// </summary>
        private Zip() { }

        /// <summary>
        /// 对文件进行压缩，压缩包名称为原文件名去掉扩展名加上.zip
        /// </summary>
        /// <param name="sfile"></param>
        public static void ZipFile(string sfile)
        {
            Crc32 crc32 = new Crc32();
            // The output path swaps the extension, so C:\data\a.txt becomes C:\data\a.zip, and
            // File.Create overwrites an existing archive of that name.
            ZipOutputStream s = new ZipOutputStream(File.Create(Path.ChangeExtension(sfile, ".zip")));
            s.SetLevel(6); // 压缩质量和压缩速度的平衡点

            FileStream fs;
            try
            {
                fs = File.OpenRead(sfile);
            }
            catch
            {
                s.Close();
                throw;
            }
            // The whole file is buffered, so the buffer length equals the file size, and the
            // entry's Size and CRC both come from this one array.
            byte[] buffer = new byte[fs.Length];
            fs.Read(buffer, 0, buffer.Length);
            // Only the file name is stored, so the archive holds a single entry with no folder
            // path.
            ZipEntry entry = new ZipEntry(Path.GetFileName(sfile));

            entry.DateTime = System.DateTime.Now;
            entry.Size = fs.Length;
            fs.Close();
            // The CRC-32 over the buffered bytes is set on the entry before PutNextEntry writes
            // the entry header.
            crc32.Reset();
            crc32.Update(buffer);
            entry.Crc = crc32.Value;
            s.PutNextEntry(entry);
            s.Write(buffer, 0, buffer.Length);
            // Finish writes the archive's closing directory, and Close then closes the underlying
            // file.
            s.Finish();
            s.Close();
        }

        /// <param name="zipFile">压缩包的完整路径</param>
        /// <param name="dDir">解压目录</param>
        public static void UnzipFile(string zipFile, string dDir)
        {
            ZipInputStream s = new ZipInputStream(File.OpenRead(zipFile));
            FileStream streamWriter = null;
            try
            {
            ZipEntry entry;
            // GetNextEntry returns null after the last entry, which ends the loop.
            while ((entry = s.GetNextEntry()) != null)
            {
                string directoryName = entry.Name;              //得到文件目录名
                // Each entry name is combined with dDir and checked by GetPathInside, so a name
                // such as ..\x.txt throws IOException before any file is created. This overload
                // creates no folders, so the parent folder of each entry path must already exist
                // under dDir.
                string sFileFullPath = GetPathInside(dDir, Path.Combine(dDir, entry.Name));
                streamWriter = File.Create(sFileFullPath);//创建文件
                int size = 2048;
                byte[] data = new byte[2048];
                while (true)
                {
                    // Read returns 0 at the end of the current entry rather than the end of the
                    // archive, so each entry gets its own copy loop.
                    size = s.Read(data, 0, data.Length);
                    if (size > 0)
                        streamWriter.Write(data, 0, size);
                    else
                        break;
                }
                streamWriter.Close();
                streamWriter = null;
            }
            }
            finally
            {
                if (streamWriter != null)
                    streamWriter.Close();
                s.Close();
            }

        }

        /// <summary>
        /// 解压带子目录的压缩文件
        /// </summary>
        /// <param name="zipFile">压缩文件的绝对路径</param>
        /// <param name="dDir">解压目录</param>
        public static void UnzipFileWithSubDir(string zipFile, string dDir)
        {
            ZipInputStream s = new ZipInputStream(File.OpenRead(zipFile));
            FileStream streamWriter = null;
            try
            {
            ZipEntry entry;
            string directory = "";
            string sFileFullPath = "";
            while ((entry = s.GetNextEntry()) != null)
            {
                string directoryName = entry.Name;              //得到文件目录名
                if (entry.IsDirectory)
                {
                    Directory.CreateDirectory(GetPathInside(dDir, Path.Combine(dDir, entry.Name)));
                    continue;
                }
                // The first path segment is checked and created as a folder, and deeper folders
                // come from the checked file path. For entry docs/a.txt, the
                // folder dDir\docs is created and the file is written as dDir\docs\a.txt.
                if (directoryName.Contains("/"))
                {
                    string subDirName = directoryName.Substring(0, directoryName.IndexOf("/"));
                    // Called only for its check: it throws when the first segment resolves outside
                    // dDir, before the folder is created. Its return value is not used.
                    GetPathInside(dDir, Path.Combine(dDir, subDirName));
                    directory = dDir + "\\" + subDirName;
                    Directory.CreateDirectory(directory);
                    // The part of the name after the first slash is checked against the new
                    // subfolder instead of dDir.
                    sFileFullPath = GetPathInside(directory, Path.Combine(directory, entry.Name.Substring(directoryName.IndexOf("/") + 1)));
                    Directory.CreateDirectory(Path.GetDirectoryName(sFileFullPath));
                }
                else
                    sFileFullPath = GetPathInside(dDir, Path.Combine(dDir, entry.Name));
                streamWriter = File.Create(sFileFullPath);//创建文件
                int size = 2048;
                byte[] data = new byte[2048];
                while (true)
                {
                    size = s.Read(data, 0, data.Length);
                    if (size > 0)
                        streamWriter.Write(data, 0, size);
                    else
                        break;
                }
                streamWriter.Close();
                streamWriter = null;
            }
            }
            finally
            {
                if (streamWriter != null)
                    streamWriter.Close();
                s.Close();
            }
        }


        /// <summary>
        /// 对文件进行解压
        /// </summary>
        /// <param name="zipFile">压缩包的完整路径</param>
        public static void UnzipFile(string zipFile)
        {
            // Extracts next to the archive, so C:\in\pack.zip is unpacked into C:\in.
            UnzipFile(zipFile, Path.GetDirectoryName(zipFile));
        }

        /// <summary>
        /// Resolves path to an absolute path and returns it only if it lies under baseDir,
        /// comparing without regard to case. An empty baseDir means the current directory. The root
        /// gets a trailing separator so that C:\out2\f does not count as inside C:\out. Example:
        /// baseDir C:\out and path C:\out\..\x.txt resolve to C:\x.txt, which does not start with
        /// C:\out\, so IOException is thrown.
        /// </summary>
        private static string GetPathInside(string baseDir, string path)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                throw new IOException("Entry is outside the target directory: " + path);
            return full;
        }

    }
}
