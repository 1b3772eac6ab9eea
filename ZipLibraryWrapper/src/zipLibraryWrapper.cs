/*
 * Wraps SharpZipLib to build zip archives from a directory tree or an explicit file list, to
 * search entry names, to check that entries decompress, to extract everything or one named entry,
 * and to rewrite an archive with one entry added, replaced or removed. Entry names come from paths
 * relative to the process current directory. Several methods therefore switch the current
 * directory and switch it back when they finish. Every file written is read fully into memory. Its
 * size and CRC are set before the entry is put. All writers share the compression level held in
 * m_CompressionLevel.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections;

using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;

namespace ObvaZo.CommonLibraries.ZipLibraryWrapper
{
    /// <summary>
    /// Zip library functionality.
    /// </summary>
    public class ZipLibraryWrapper
    {
        /// <summary>
        /// Compression level passed to SetLevel on every output stream. -1 is SharpZipLib's default
        /// level. It stays at -1 until a valid constructor argument or the property replaces it.
        /// </summary>
        private int m_CompressionLevel = -1;
        
        /// <summary>
        /// Constructors.  Initializes with no argument.
        /// </summary>
        public ZipLibraryWrapper() {
        }
        /// <summary>
        /// Values outside 0..9 are ignored rather than clamped, so new ZipLibraryWrapper(12) keeps
        /// level -1. The CompressionLevel setter would turn 12 into 9.
        /// </summary>
        public ZipLibraryWrapper(int compressionLevel) {
            if(compressionLevel >= 0 && compressionLevel <= 9) {
                m_CompressionLevel = compressionLevel;
            }
        }

        #region Zip
        public void Zip(string ZipArchive, string InputFiles) {
            // An empty SearchPattern selects the branch that treats InputFiles as a directory path
            // and zips it under its own name.
            Zip(ZipArchive, InputFiles, "");
        }
        public void Zip(string ZipArchive, string InputFiles, string SearchPattern) {
            Zip(ZipArchive, InputFiles, SearchPattern, string.Empty);
        }
        /// <summary>
        /// With a pattern, InputFiles is the root and names start with "."; without one, its parent
        /// becomes current and its last segment is walked. For example, "C:\data\logs" makes
        /// "C:\data" current and yields entry names like "logs\a.txt".
        /// </summary>
        public void Zip(string ZipArchive, string InputFiles, string SearchPattern, string Password) {
            string Root;
            // A relative archive path is taken from the caller's directory, before Root becomes current.
            ZipArchive = Path.GetFullPath(ZipArchive);
            
            // Restored in the finally block below, so the caller's working directory survives a
            // failure while entries are written.
            string currentDir = Directory.GetCurrentDirectory();
            if(SearchPattern.Length > 0) {
                Root = InputFiles;
                InputFiles = Path.GetFileName(".");
            } else {
                Root = Path.GetDirectoryName(InputFiles);
                InputFiles = Path.GetFileName(InputFiles);
            }
            
            // Enumeration runs relative to Root, so the collected paths, and the entry names built
            // from them, carry no absolute prefix.
            Directory.SetCurrentDirectory(Root);
            
            string[] Filenames;
            if(SearchPattern.Length > 0) {
                // Path.GetFileName(".") is ".", so the walk starts at Root itself and the pattern
                // filters files in every subdirectory.
                Filenames = GetFilesRecursively(InputFiles, SearchPattern);
            } else {
                Filenames = GetFilesRecursively(InputFiles);
            }
            
            // ZipArchive was made absolute before the directory change, so the archive lands where
            // the caller meant, not inside Root.
            ZipOutputStream OutStream = new ZipOutputStream(File.Create(ZipArchive));
            OutStream.SetLevel(m_CompressionLevel);
            
            // Only a non-empty password turns on encryption.
            if(Password != string.Empty) {
                OutStream.Password = Password;
            }
            
            // One checksum object serves every entry. ZipEntry resets it per file.
            Crc32 crc = new Crc32();
            
            try {
                foreach(string file in Filenames)
                {
                    ZipEntry(file, OutStream, crc);
                }
            } finally {
                // Restore the current directory
                Directory.SetCurrentDirectory(currentDir);

                // Finish writes the central directory. Without it, Close would leave an archive
                // that readers cannot list.
                OutStream.Finish();
                OutStream.Close();
            }
            
            // Must dump the OutStream before its finalizer runs or it may invalid argument
            OutStream = null;
            GC.Collect();;
        }
        public void Zip(string ZipArchive, string RootDir, string[] FilesToZip) {
            Zip(ZipArchive, RootDir, FilesToZip, string.Empty);
        }
        /// <summary>
        /// Each string in FilesToZip is opened and stored under exactly that name. Relative names
        /// resolve against RootDir when it exists, and otherwise against the caller's current
        /// directory.
        /// </summary>
        public void Zip(string ZipArchive, string RootDir, string[] FilesToZip, string Password) {
            ZipArchive = Path.GetFullPath(ZipArchive);
            // Save the current directory
            string currentDir = Directory.GetCurrentDirectory();
            
            // checking the root folder in the zipModules because they can come from utilizations
            if(!string.IsNullOrEmpty(RootDir)) {
                // Any failure to inspect RootDir is swallowed and the current directory is left
                // unchanged, so zipping proceeds relative to the caller's directory.
                try {
                    DirectoryInfo di = new DirectoryInfo(RootDir);
                    if(di.Exists) {
                        Directory.SetCurrentDirectory(di .FullName);
                    }
                } catch(Exception) {
                }
            }

            ZipOutputStream OutStream = new ZipOutputStream(File.Create(ZipArchive));
            OutStream.SetLevel(m_CompressionLevel);
            if(Password != string.Empty) {
                OutStream.Password = Password;
            }
            
            Crc32 crc = new Crc32();
            
            // Entries are written in array order, and duplicate strings produce duplicate entries.
            foreach(string file in FilesToZip)
            {
                ZipEntry(file, OutStream, crc);
            }
            
            OutStream.Finish();
            OutStream.Close();
            // Restore the current directory
            Directory.SetCurrentDirectory(currentDir);
        }
        #endregion Zip
        
        #region Search and Search relevant expr
        /// <summary>
        /// Search for files by string pattern
        /// </summary>
        /// <param name="ZipArchive"></param>
        /// <param name="filePattern"></param>
        /// <returns></returns>
        public ArrayList Search(string ZipArchive, string filePattern) {
            // Case-insensitive substring match on the full entry name, folders included. "READ"
            // matches "docs/readme.txt", and an empty pattern matches every entry.
            ArrayList Result = new ArrayList();
            
            ZipInputStream inStream = new ZipInputStream(File.OpenRead(ZipArchive));
            try {
                ZipEntry entry;
                while((entry = inStream.GetNextEntry()) != null) {
                    if(entry.Name.ToUpperInvariant().Contains(filePattern.ToUpperInvariant())) {
                        Result.Add(entry.Name);
                    }
                }
            } finally {
                inStream.Close();
            }
            return Result;
        }
        
        /// <summary>
        /// Search for files by regular expression
        /// </summary>
        /// <param name="ZipArchive"></param>
        /// <param name="rePattern"></param>
        /// <returns></returns>
        public ArrayList SearchRE(string ZipArchive, string rePattern) {
            // IsMatch succeeds on a match anywhere in the name unless the pattern is anchored. For
            // example, "\.txt$" selects entries ending in .txt, in any case.
            Regex re = new Regex(rePattern, RegexOptions.IgnoreCase);
            
            ArrayList Result = new ArrayList();
            // Entry names are read from the local headers in archive order, and no entry data is
            // decompressed.
            ZipInputStream inStream = new ZipInputStream(File.OpenRead(ZipArchive));
            ZipEntry entry;
            while((entry = inStream.GetNextEntry()) != null) {
                if(re.IsMatch(entry.Name)) {
                    Result.Add(entry.Name);
                }
            }
            inStream.Close();
            return Result;
        }
        #endregion Search and Search relevant expr
        
        
        #region GetFilesRecursively
        private string[] GetFilesRecursively(string RootDir) {
            try {
                // An empty pattern makes GetFilesRecurs list every file.
                return GetFilesRecursively(RootDir, "");
            } catch {
                throw;
            }
        }
        private string[] GetFilesRecursively(string RootDir, string SearchPattern) {
            try {
                ArrayList Entries = new ArrayList();
                
                // Get the file's in the current directory
                GetFilesRecurs(RootDir, SearchPattern, Entries);
                
                // Copy the items into a string array
                string[] FilesToInclude = new string[Entries.Count];
                // Copies the collected paths, in discovery order, into the string array the Zip
                // loop expects.
                for(int i = 0; i < Entries.Count; i++) {
                    FilesToInclude[i] = Entries[i].ToString();
                }
                
                // Return the string array
                return FilesToInclude;
            } catch {
                throw;
            }
        }
        private void GetFilesRecurs(string RootDir, ArrayList Entries) {
            try {
                GetFilesRecurs(RootDir, "", Entries);
            } catch {
                throw;
            }
        }
        /// <summary>
        /// Depth-first: a directory's subdirectories are listed before its own files, and each path
        /// keeps the RootDir prefix as given. For "logs" holding a.txt and old\b.txt, the result is
        /// "logs\old\b.txt" then "logs\a.txt".
        /// </summary>
        private void GetFilesRecurs(string RootDir, string SearchPattern, ArrayList Entries) {
            try {
                string[] Dirs = Directory.GetDirectories(RootDir);
                
                foreach(string Dir in Dirs) {
                    // Recursion ignores the pattern, so matching files are found at any depth even
                    // inside folders whose names do not match.
                    GetFilesRecurs(Dir, SearchPattern, Entries);
                }
                
                string[] Files;
                if(SearchPattern.Length > 0){
                    // The pattern filters file names only, with Directory.GetFiles wildcard rules.
                    Files = Directory.GetFiles(RootDir, SearchPattern);
                } else {
                    Files = Directory.GetFiles(RootDir);
                }
                
                foreach(string File in Files) {
                    Entries.Add(File);
                }
            } catch {
                throw;
            }
        }
        #endregion GetFilesRecursively
        #region ZipEntry
        private void ZipEntry(string file, ZipOutputStream zos, Crc32 crc)
        {
            // The whole file is loaded into one array, so memory use grows with the largest file.
            FileStream fStream = File.OpenRead(file);
            
            byte[] buffer = new byte[fStream.Length];
            fStream.Read(buffer, 0, buffer.Length);
            
            // The path string becomes the entry name unchanged, so its relative form decides the
            // layout inside the archive.
            ZipEntry entry = new ZipEntry(file);
            entry.Size = fStream.Length;
            fStream.Close();
            // Without the reset, the previous file's bytes would be folded into this entry's CRC.
            crc.Reset();
            crc.Update(buffer);
            entry.Crc = crc.Value;
            // Size and CRC are set before PutNextEntry so they are known when the entry header is
            // written.
            zos.PutNextEntry(entry);
            zos.Write(buffer, 0, buffer.Length);
        }
        
        /// <summary>
        /// Zip file. It is placed in the zip-archive under RootDir with its file name.
        /// </summary>
        /// <param name="file"></param>
        /// <param name="RootDir"></param>
        /// <param name="zos"></param>
        /// <param name="crc"></param>
        private void ZipEntry(string file, string RootDir, ZipOutputStream zos, Crc32 crc) {
            
            // the file path and name that will be in the archive
            string zipedFile = RootDir + "/" + Path.GetFileName(file);
            
            // Same read, CRC and write steps as the other overload. Only the name differs:
            // "C:\build\mod.dll" with RootDir "bin" is stored as "bin/mod.dll", losing the source
            // folders.
            FileStream fStream = File.OpenRead(file);
            
            byte[] buffer = new byte[fStream.Length];
            fStream.Read(buffer, 0, buffer.Length);
            
            ZipEntry entry = new ZipEntry(zipedFile);
            entry.Size = fStream.Length;
            fStream.Close();
            crc.Reset();
            crc.Update(buffer);
            entry.Crc = crc.Value;
            zos.PutNextEntry(entry);
            zos.Write(buffer, 0, buffer.Length);
        }
        #endregion ZipEntry
        
        #region UnZip
        public void UnZip(string FileToUnzip) {
            // Defaults: extract into the current directory, no password, folder structure kept.
            UnZip(FileToUnzip, true);
        }
        public void UnZip(string FileToUnzip, bool useFolderName) {
            UnZip(FileToUnzip, ".", "",useFolderName);
        }
        public void UnZip(string FileToUnzip, string TargetDirectory) {
            UnZip(FileToUnzip, TargetDirectory, true);
        }
        public void UnZip(string FileToUnzip, string TargetDirectory, bool useFolderName) {
            UnZip(FileToUnzip, TargetDirectory, "", useFolderName);
        }
        public void UnZip(string FileToUnzip, string TargetDirectory, string Password) {
            UnZip(FileToUnzip, TargetDirectory, Password, true);
        }
        public bool vertfyFile(string FileToUnzip) {
            // Checks the archive without a password.
            return verifyFile(FileToUnzip, "");
        }
        /// <summary>
        /// Returns false when reading an entry's data throws. Errors while moving to the next
        /// entry, such as an unreadable header, are rethrown instead.
        /// </summary>
        public bool verifyFile(string FileToUnzip, string Password) {
            
            ZipInputStream inStream = new ZipInputStream(File.OpenRead(FileToUnzip));
            if(Password != string.Empty) {
                inStream.Password = Password;
            }
            
            try {
                ZipEntry entry;
                while((entry = inStream.GetNextEntry()) != null) {
                    Path.GetDirectoryName(entry.Name);
                    string FileName = Path.GetFileName(entry.Name);
                    
                    // Directory entries have an empty file name and carry no data to test.
                    if(FileName != string.Empty) {
                        try
                        {
                            int bufferSize = 2048;
                            byte[] data = new byte[2048];
                            // Data is read to the end of each entry and discarded. Decompressing
                            // it is the whole test.
                            do {
                                bufferSize = inStream.Read(data, 0, data.Length);
                            } while (bufferSize > 0);
                        }
                        catch (Exception)
                        {
                            return false;// file is corrupted
                        }
                    }
                }
            } catch(Exception ex) {
                throw;
            } finally {
                inStream.Close();
                
                // Must dump the OutStream before its finalizer runs or it may invalid argument
                inStream = null;
                GC.Collect();;
            }

            return true;
        }

        /// <summary>
        /// An empty TargetDirectory means the current directory. Unlike GetModule, this method
        /// never changes the process current directory.
        /// </summary>
        public void UnZip(string FileToUnzip, string TargetDirectory, string Password, bool useFolderName) {
            if(TargetDirectory.Length == 0) {
                TargetDirectory = ".";
            }
            
            ZipInputStream inStream = new ZipInputStream(File.OpenRead(FileToUnzip));
            if(Password != string.Empty) {
                inStream.Password = Password;
            }
            
            try {
                ZipEntry entry;
                while((entry = inStream.GetNextEntry()) != null) {
                    string DirectoryName = Path.GetDirectoryName(entry.Name);
                    string FileName = Path.GetFileName(entry.Name);
                    
                    // A file entry with a folder also gets that folder created here, so
                    // File.Create below has a parent to write into.
                    if(DirectoryName.Length > 0) {
                        if(useFolderName) {
                            // GetPathInside throws for names such as "../x" that would resolve
                            // outside TargetDirectory.
                            Directory.CreateDirectory(GetPathInside(TargetDirectory, DirectoryName));
                        }
                    }
                    if(FileName != string.Empty)
                    {
                        FileStream fileStreamWriter;
                        if(useFolderName) {
                            fileStreamWriter = File.Create(GetPathInside(TargetDirectory, entry.Name));
                        } else {
                            // Flattened mode keeps only the file name, so "a/x.txt" and "b/x.txt"
                            // both go to TargetDirectory\x.txt and the later entry overwrites the
                            // earlier one.
                            fileStreamWriter = File.Create(Path.Combine(TargetDirectory,FileName));
                        }
                        try {
                            int bufferSize = 2048;
                            byte[] data = new byte[2048];
                            while(true)
                            {
                                // Read returns 0 at the end of the current entry, not at the end
                                // of the archive, so each file gets exactly its own bytes.
                                bufferSize = inStream.Read(data, 0, data.Length);
                                if (bufferSize <= 0)
                                    break;
                                
                                fileStreamWriter.Write(data, 0, bufferSize);
                            }
                        } catch (Exception ex) {
                            throw;
                        } finally {
                            // The output file is closed even when decompression fails, leaving any
                            // partial file on disk.
                            fileStreamWriter.Close();
                        }
                    }
                }
            } catch(Exception ex) {
                throw;
            } finally {
                inStream.Close();

                // Must dump the OutStream before its finalizer runs or it may invalid argument
                inStream = null;
                GC.Collect();;
            }
        }
        #endregion Unzip

        private static string GetPathInside(string baseDir, string relativePath) {
            // Combines relativePath with the absolute base and checks that the result is still
            // inside it, with ".." segments resolved by GetFullPath.
            string root = Path.GetFullPath(baseDir);
            // The trailing separator keeps a sibling such as "C:\out2" from passing the prefix
            // test for root "C:\out".
            if(!root.EndsWith(Path.DirectorySeparatorChar.ToString()) && !root.EndsWith(Path.AltDirectorySeparatorChar.ToString())) {
                root += Path.DirectorySeparatorChar;
            }
            // A rooted relativePath replaces the base in Path.Combine, so it is caught by the
            // check below as well. For example, base "C:\out" with "../x.txt" becomes "C:\x.txt"
            // and is rejected.
            string fullPath = Path.GetFullPath(Path.Combine(root, relativePath));
            // The comparison ignores case.
            if(!fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase)) {
                throw new IOException("Entry " + relativePath + " lies outside the target directory");
            }
            return fullPath;
        }
        
        #region GetModule
        public void GetModule(string ModuleName, string FileToUnzip, string TargetDirectory, string Password) {
            // Built up front and thrown only when no entry matches.
            Exception NotFound = new Exception("Module " + ModuleName + " not found in " + FileToUnzip);
            
            // Module found
            bool Found = false;
            
            // Save the current directory
            string currentDir = Directory.GetCurrentDirectory();
            
            // Change to target directory
            if(TargetDirectory.Length == 0) {
                TargetDirectory = ".";
            }
            // The archive path is made absolute before the target becomes current, so a relative
            // archive path still resolves from the caller's directory.
            FileToUnzip = Path.GetFullPath(FileToUnzip);
            // Extraction below uses "." as its base, which is now TargetDirectory.
            Directory.SetCurrentDirectory(TargetDirectory);
            
            ZipInputStream inStream = new ZipInputStream(File.OpenRead(FileToUnzip));
            if(Password != string.Empty) {
                inStream.Password = Password;
            }
            
            ZipEntry entry = null;
            try {
                while((entry = inStream.GetNextEntry()) != null)
                {
                    string FileName= Path.GetFileName(entry.Name);
                    
                    // The whole entry name, folders and separator style included, must equal
                    // ModuleName apart from case. A bare file name only matches an entry at the
                    // archive root.
                    if(entry.Name.ToUpperInvariant() == ModuleName.ToUpperInvariant())
                    {
                        string DirectoryName = Path.GetDirectoryName(entry.Name);
                        // Relative to TargetDirectory, since that is now the current directory.
                        if(DirectoryName.Length > 0 && !Directory.Exists(DirectoryName)) {
                            try {
                                Directory.CreateDirectory(GetPathInside(".", DirectoryName));
                            } catch (Exception ex) {
                                // Wraps the failure with the directory name. The current directory
                                // and stream are restored here because the throw leaves the loop
                                // early.
                                Exception createError = new Exception("Create directory " + DirectoryName + ": " + ex.ToString(), ex);
                                Directory.SetCurrentDirectory(currentDir);
                                inStream.Close();
                                throw createError;
                            }
                        }
                        if(FileName != string.Empty)
                        {
                            FileStream fileStreamWriter = File.Create(GetPathInside(".", entry.Name));
                            try {
                                int bufferSize = 2048;
                                byte[] data = new byte[2048];
                                while(true)
                                {
                                    bufferSize = inStream.Read(data, 0, data.Length);
                                    if (bufferSize <= 0)
                                        break;
                                    fileStreamWriter.Write(data, 0, bufferSize);
                                }
                            } finally {
                                fileStreamWriter.Close();
                            }
                        }
                        // Only the first matching entry is extracted. A matching directory entry
                        // also counts as found, even though no file is written.
                        Found = true;
                        break;
                    }
                }
                if(!Found) {
                    inStream.Close();
                    Directory.SetCurrentDirectory(currentDir);
                    throw NotFound;
                }
            } finally {
                // Restore the current directory
                Directory.SetCurrentDirectory(currentDir);
                inStream.Close();
            }
        }
        #endregion GetModule

        #region RemoveModule
        public void RemoveModule(string ModuleName, string RootDir, string ZipFile, string Password) {
            // Rewrites the archive without the entry named rootDir + "/" + the file name of
            // ModuleName, and adds nothing back.
            AddModule(ModuleName, RootDir, ZipFile, Password, true);
        }
        #endregion RemoveModule

        #region AddModule
        public void ReplaceModule(string ModulePathName, string RootDir, string ZipFile, string Password) {
            // Same as AddModule: any existing entry at that name is dropped and the file is
            // written again at the end of the archive.
            AddModule(ModulePathName, RootDir, ZipFile, Password, false);
        }
        public void AddModule(string ModulePathName, string RootDir, string ZipFile, string Password) {
            AddModule(ModulePathName, RootDir, ZipFile, Password, false);
        }
        
        /// <summary>
        /// Rebuilds the archive in memory. Every file entry is loaded into a table, the archive
        /// file is recreated, every entry except the target is rewritten, and unless removeOnly is
        /// set the module file is appended.
        /// </summary>
        private void AddModule(string ModulePathName, string RootDir, string ZipFile, string Password, bool removeOnly) {
            Hashtable files = new Hashtable();
            
            // Paths are normalized to forward slashes; a doubled backslash collapses to one slash.
            // For example, "bin\" with a trailing slash ends up as "bin".
            string modPathName = ModulePathName.Replace("\\\\","/").Replace('\\','/');
            string rootDir = RootDir.Replace("\\\\","/").Replace('\\','/');
            if(rootDir.EndsWith("/")) {
                rootDir = rootDir.Substring(0, rootDir.Length - 1);
            }
            
            // Save the current directory
            string currentDir = Directory.GetCurrentDirectory();
            
            ZipFile = Path.GetFullPath(ZipFile);
            string directoryName = Path.GetDirectoryName(ZipFile);
            if(directoryName.Length == 0) {
                directoryName = ".";
            }
            // From here a relative ModulePathName resolves against the archive's folder, not the
            // caller's, when the module file is opened below.
            Directory.SetCurrentDirectory(directoryName);
            
            ZipInputStream inStream = new ZipInputStream(File.OpenRead(ZipFile));
            if(Password != string.Empty) {
                inStream.Password = Password;
            }
            
            // copy the files except the one we do not wan't to mirror
            ZipEntry entry;
            // Only file entries are kept, so directory entries are absent from the rewritten
            // archive. An archive holding the same name twice makes Hashtable.Add throw.
            while((entry = inStream.GetNextEntry()) != null) {
                Path.GetDirectoryName(entry.Name);
                string FileName = Path.GetFileName(entry.Name);
                
                if(FileName != string.Empty)
                {
                    // Each entry is decompressed in full into memory. The initial capacity only
                    // sizes the first allocation.
                    using(MemoryStream ms = new MemoryStream(100)) {
                        int bufferSize = 2048;
                        byte[] data = new byte[2048];
                        while(true)
                        {
                            bufferSize = inStream.Read(data, 0, data.Length);
                            if (bufferSize <= 0)
                                break;
                            ms.Write(data, 0, bufferSize);
                        }
                        ms.Seek(0, SeekOrigin.Begin);
                        byte[] buffer = new byte[ms.Length];
                        ms.Read(buffer,0 , (int)ms.Length);
                        files.Add(entry.Name, buffer);
                    }
                }
            }
            inStream.Close(); // this release the zip archive
            
            // dump the archive
            ZipOutputStream OutStream = new ZipOutputStream(File.Create(ZipFile));
            // The original archive was truncated by File.Create above, so its entries now exist
            // only in the files table until this rewrite finishes.
            OutStream.SetLevel(m_CompressionLevel);
            if(Password != string.Empty) {
                OutStream.Password = Password;
            }
            
            Crc32 crc = new Crc32();
            
            // the path and name of the module to update
            string modPathFileName = rootDir + "/" + Path.GetFileName(modPathName);
            
            // Entries come out in Hashtable enumeration order, which need not match the original
            // archive order.
            foreach(string filename in files.Keys)
            {
                // Exact, case-sensitive match. With an empty RootDir the target is "/mod.dll", so
                // an existing "mod.dll" is kept and the new copy is added beside it.
                if(!filename.Equals(modPathFileName)) {
                    ZipEntry entryTmp = new ZipEntry(filename);
                    byte[] buffer = (byte[])files[filename];
                    entryTmp.Size = buffer.Length;
                    crc.Reset();
                    crc.Update(buffer);
                    entryTmp.Crc = crc.Value;
                    OutStream.PutNextEntry(entryTmp);
                    OutStream.Write(buffer, 0, buffer.Length);
                }
            }
            
            // it is a replacement if the file do not exist we add it just the same
            try {
                if(!removeOnly) {
                    crc.Reset();
                    // The helper names the entry rootDir + "/" + file name, the same string
                    // matched above, so a replaced module occupies its old name.
                    ZipEntry(modPathName, rootDir, OutStream, crc);
                }
            } finally {
                // Restore the current directory
                Directory.SetCurrentDirectory(currentDir);

                OutStream.Finish();
                OutStream.Close();
            }
        }
        #endregion AddModule
        
        #region Public Properties
        public int CompressionLevel {
            // Returns the compression value for the zip library
            get {
                // -1 when neither a valid constructor argument nor this setter has supplied a
                // level.
                return m_CompressionLevel;
            }  

            // Sets the compression value up or down within the range of 0 to 9
            set {
                // Clamps instead of rejecting: -3 gives 0 and 12 gives 9, so the default -1 cannot
                // be set through this property.
                m_CompressionLevel = (value < 0) ? 0 : ((value > 9) ? 9 : value);
            }
        }   
        #endregion Public Properties
    }
}
