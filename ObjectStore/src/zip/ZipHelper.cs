/*
 * Writes the listed files into a new zip archive at zipfullname. Each file is read whole into
 * memory, given a CRC-32 and added as an entry at compression level 6. Entry names are either the
 * bare file name or the path relative to the zip's own folder, with forward slashes. Any exception
 * stops the work and returns false, leaving whatever was already written on disk; true means every
 * listed file was added.
 */
using System;
using System.IO;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using ObjectStore.io;

namespace ObjectStore.zip
{
    public class ZipHelper
    {


        /// <summary>
        ///  Crea un archivio zip da una lista di file
        /// </summary>
        /// <param name="zipfullname">fullname del costruendo file zip</param>
        /// <param name="filenames">lista dei file da inserire nello zip</param>
        /// <param name="savepathinfo">true se vuole salvare le info sul path completo dei vari file es. /sotto/cartella/filesDaZippare</param>
        public static bool CreateZipFromStringList(string zipfullname, List<string> filenames, bool savepathinfo)
        {
            // Declared outside the try so the finally block can close them after a failure.
            FileStream zipFile = null;
            FileStream fileStream = null;
            try
            {

                Crc32 crc = new Crc32();
                zipFile = File.Create(zipfullname);
                ZipOutputStream zipStream = new ZipOutputStream(zipFile);
                string basepath = Path.GetDirectoryName(zipfullname);
                // Deflate levels run from 0 (store) to 9 (smallest); 6 trades size against speed.
                zipStream.SetLevel(6);
                string entryName = string.Empty;
                string name = string.Empty;
                foreach (string fileToZip in filenames)
                {
                    fileStream = File.OpenRead(fileToZip);
                    byte[] buffer = new byte[fileStream.Length];
                    fileStream.Read(buffer, 0, buffer.Length);
                    entryName = fileToZip;
                    name = Path.GetFileName(fileToZip);
                    // The folder part comes from PathHelper.GetRelativePath against the zip's
                    // folder and is joined to the file name with a backslash, which the next line
                    // turns into '/'.
                    entryName = PathHelper.GetRelativePath(basepath, Path.GetDirectoryName(fileToZip)) + "\\" + name;
                    entryName=entryName.Replace('\\', '/');
                    // Without path info, two files with the same name in different folders produce
                    // entries with the same name.
                    if (!savepathinfo)
                    {
                        entryName = name;
                    }

                    ZipEntry entry = new ZipEntry(entryName);



                    // The entry time is the moment of zipping, not the source file's modification
                    // time.
                    entry.DateTime = DateTime.Now;
                    entry.Size = fileStream.Length;
                    // Each source is closed before the next opens; the variable keeps the last one
                    // so finally can close it if a later step fails.
                    fileStream.Close();
                    crc.Reset();
                    crc.Update(buffer);
                    entry.Crc = crc.Value;
                    zipStream.PutNextEntry(entry);
                    zipStream.Write(buffer, 0, buffer.Length);
                }
                // Finish writes the archive's central directory, which the archive needs in order
                // to be read back.
                zipStream.Finish();
                zipStream.Close();
                zipStream.Dispose();
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (fileStream != null) fileStream.Close();
                if (zipFile != null) zipFile.Close();
            }
            return true;
        }
    }
}
