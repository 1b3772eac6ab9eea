using System;
using System.IO;
using System.Security;
using System.Security.Principal;
using System.Security.AccessControl;


using ObjectStore;
using ObjectStore.events;
using ObjectStore.dictionary;

namespace ObjectStore
{
	/// <summary>
	/// Checks and repairs write permissions of files and folders.
	/// </summary>
	public class FileSystemPermissions
	{
        /// <summary>
        /// Check and set writing attributes for a directory and its content
        /// </summary>
        /// <param name="directory">Directory to check</param>
        /// <returns>
        /// false - if directory was you have no privileges and directory is not writable
        /// true  - if directory is writable
        /// </returns>
        public static bool checkAndSetFolderRecursiveWritingAttributes(string directory)
        {
             bool rVal = true;
             if( Directory.Exists( directory ) == true )
             {
                 DirectoryInfo dirInfo = null;

                 try
                 {
                     dirInfo = new DirectoryInfo(directory);
                 }
                 catch
                 {
                    return false;
                 }

                 // First check the folder itself
                 rVal &= checkAndSetFolderWritingAttributes( directory );
                 if( rVal == false )
                     return false;

                 // Then check the folder contents
                 rVal &= checkAndSetFilesWritingAttributes( directory );
                 if( rVal == false )
                     return false;

                 // Then check all subfolders
                 DirectoryInfo[] dirsInfo = dirInfo.GetDirectories();
                 for (int i = 0; i < dirsInfo.Length; i++)
                 {
                     DirectoryInfo subDirInfo = dirsInfo[i];
                     rVal &= checkAndSetFolderRecursiveWritingAttributes( subDirInfo.FullName );
                     if( rVal == false )
                         return false;
                 }

                 return rVal;
            }

             return false;
        }

        /// <summary>
        /// Check and set attributes for all files in Directory - [directory].
        /// </summary>
        /// <param name="directory">
        /// Directory, which contains files.
        /// </param>
        /// <returns>
        /// false - if directory was you have no privileges and directory is not writable
        /// true  - if directory is writable        
        /// </returns>
        public static bool checkAndSetFilesWritingAttributes(string directory)
        {
            FileInfo[] files = new FileInfo[0];
            try
            {
                DirectoryInfo dInfo = new DirectoryInfo(directory);
                files = dInfo.GetFiles();
            }
            catch( Exception )
            {
                return false;
            }

            bool rVal = true;
            if( files != null )
            {
                foreach (FileInfo file in files)
                {
                rVal &= checkAndSetFileWritingAttributes(file.FullName);
                if ( rVal == false )
                    return false;
                }
            }


            return rVal;
        }

        /// <summary>
        /// Checks and set attributes for directory
        /// </summary>
        /// <param name="directory">Directory, which attributes are to check</param>
        /// <returns>
        /// false - if directory was you have no privileges and directory is not writable
        /// true  - if directory is writable
        /// </returns>
        public static bool checkAndSetFolderWritingAttributes( string directory )
        {
            bool rVal = false;

            if (Directory.Exists( directory ) == true )
            {
                if (isDirectoryWritable(directory) == true)
                {
                    rVal = true;
                }
                else
                {
                    try
                    {
                        // Try to make it writable.
                        makeDirectoryWritable( directory );
                        rVal = true;
                    }
                    catch( System.Exception )
                    {
                        rVal = false;
                    }

                    if( isDirectoryWritable( directory ) == true)
                    {
                        rVal = true;
                    }
                }
            }


            if( rVal == false )
            {
                raiseMessage( directory );
            }

            return rVal;
        }

        /// <summary>
        /// Check if set of permissions allow writing for current user.
        /// </summary>
        /// <param name="dacls">
        /// Authorization rule collection containing permisions list
        /// </param>
        /// <returns>
        /// true  - writable
        /// false - not writable
        /// </returns>
        private static bool isWritable(AuthorizationRuleCollection dacls)
        {
            bool rVal = false;

            // Get the user.
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())

            // Loop through the ACLs and determine if write
            // access is denied or allowed.
            foreach (FileSystemAccessRule dacl in dacls)
            {
                SecurityIdentifier identifier = (SecurityIdentifier)
                    dacl.IdentityReference;

                // Check to see if this rules allows or denies write.
                if ((dacl.FileSystemRights &
                    FileSystemRights.WriteData) == FileSystemRights.WriteData ||
                    (dacl.FileSystemRights &
                    FileSystemRights.Write) == FileSystemRights.Write)
                {
                    // Check to see if this rule applies to the current user
                    // or a group they belong to.
                    if ((identifier.IsAccountSid() && identity.User == identifier) ||
                        !identifier.IsAccountSid() &&
                        identity.Groups.Contains(identifier))
                    {

                        // Only return true if write is allowed and
                        // false if it is denied.
                        if (dacl.AccessControlType == AccessControlType.Deny)
                            return false;
                        else
                            rVal = true;
                    }
                }
            }
            return rVal;
        }

        /// <summary>
        /// Try to add Full Control permissins to this folder for current user.
        /// </summary>
        /// <param name="directory">Directory, which accessiblity should be changed.</param>
        private static void makeDirectoryWritable(string directory)
        {
            // Get user name and call AddAccessRule.
            string userName = WindowsIdentity.GetCurrent().Name;
            DirectorySecurity dirS = Directory.GetAccessControl(directory);
            dirS.AddAccessRule(new FileSystemAccessRule(userName,
                FileSystemRights.FullControl, AccessControlType.Allow));
            Directory.SetAccessControl( directory, dirS );
        }

        /// <summary>
        /// Indicates, that the current user may write to the folder.
        /// </summary>
        /// <param name="directory">Directory to check</param>
        /// <returns>
        /// true  - folder is writable
        /// false - folder is not writable or something else has happened
        /// </returns>
        private static bool isDirectoryWritable(string directory)
        {
            bool rVal = false;

            try 
            {
                DirectorySecurity dirS = Directory.GetAccessControl(directory, AccessControlSections.Access);
                AuthorizationRuleCollection dacls = dirS.GetAccessRules(true, true, typeof(SecurityIdentifier));
                rVal = FileSystemPermissions.isWritable(dacls);
            } 
            catch (ArgumentNullException ) 
            {
                rVal = false;
            } 
            catch (System.IO.IOException) 
            {
                rVal = false;
            } 
            catch (SecurityException ) 
            {
                rVal = false;
            } 
            catch (UnauthorizedAccessException ) 
            {
                rVal = false;
            }
            catch (PlatformNotSupportedException ) 
            { 
                rVal = false;  
            }
            catch (Exception)
            {
                rVal = false;
            }
     
            return rVal;
        }

        /// <summary>
        /// Check if file is locked.
        /// </summary>
        /// <param name="file">File path to check</param>
        /// <returns>true if the file exists and can not be opened for reading and writing</returns>
        public static bool isLocked(string file)
        {
            //If file not found then we can't check the lock so return that the file is not locked.
            if (!File.Exists(file))
                return false;

            FileStream fs = null;
            try
            {
                fs = File.Open( file, 
                                FileMode.Open, 
                                FileAccess.ReadWrite );
                fs.Close();
                return false;
            }
            catch(Exception)
            {
                if(fs != null)
                    fs.Close();
                return true;
            }            
        }

        /// <summary>
        /// Check and set file writing attributes.
        /// </summary>
        /// <param name="file">File path</param>
        /// <returns>true if the file is writable</returns>
        public static bool checkAndSetFileWritingAttributes( string file )
        {
            bool rVal = false;

            // If the file can not be opened for writing, try to clear its read-only flag first.
            if (FileSystemPermissions.isLocked(file))
            {
                // Clear the READ-ONly flag
                FileSystemPermissions.MakeFileWritable_ByRemovingReadOnlyFlag( file );

                // File can not be opened meaning it is locked.
                if (FileSystemPermissions.isLocked(file))
                    return false;
            }

            if (File.Exists(file) == true)
            {
                // try to do everything to make it writable...
                try
                {
                    // Try to make it writable.
                    makeFileWritable( file );
                }
                catch( System.Exception )
                {
                    rVal = false;
                }

                if( isFileWritable( file ) == true)
                {
                    rVal = true;
                }


                if (isFileReadOnly(file) == false )
                {
                    rVal = true;
                }
                else
                {
                    try
                    {
                        // Try to remove the read-only attribute.
                        makeFileReadable( file, true );
                        rVal = true;
                    }
                    catch( System.Exception )
                    {
                        rVal = false;
                    }

                }

                if( rVal == false)
                {
                    raiseMessage( file );
                }                
            }

            return rVal;
        }

        /// <summary>
        /// Raise error message box.
        /// </summary>
        /// <param name="name">Path of the file or folder that is not writable</param>
        private static void raiseMessage(string name)
        {
            #region raise message and exit

            LocalizedDictionary dict = DictionaryManager.Instance["SMDICTNAME"];
            string title             = dict.GetDefaultItem("FILEPERMISSIONS", "FP_TITLE");
            string message           = dict.GetDefaultItem("FILEPERMISSIONS", "FP_MESSAGE");

            OTAppEventArgs oea       = new OTAppEventArgs("ObjectStore");
            oea.EventData.Add("CAPTION",  title);
            oea.EventData.Add("MESSAGE",  message + name);

            SubscriptionManager.Instance.RaiseAsyncEvent("SYSTEM_SHOW_MSGBOX", oea, false);

            #endregion raise message and exit
        }

        /// <summary>
        /// Making file named file writable.
        /// Note: if you try to change folder permissions, than copy file into this folder,
        /// The file will have old permissions.
        /// </summary>
        /// <param name="file">File to change permissions for.</param>
        private static void makeFileWritable(string file)
        {
            FileSecurity fSec = File.GetAccessControl(file);
            string userName;
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
                userName = identity.Name;
            FileSystemAccessRule fRule = new FileSystemAccessRule(userName,  FileSystemRights.FullControl, AccessControlType.Allow);
            fSec.AddAccessRule( fRule );

            File.SetAccessControl( file, fSec);
        }

        /// <summary>
        /// Make file readable = change attribute
        /// </summary>
        /// <param name="file">File path</param>
        /// <param name="writable">true  - make file writable, false - make it read only</param>
        public static void makeFileReadable( string file, bool writable)
        {
            FileInfo fInfo = new FileInfo( file );
            fInfo.IsReadOnly = !writable;
        }

        /// <summary>
        /// Indicates, that file is readonly.
        /// </summary>
        /// <param name="file">File path to check</param>
        /// <returns>true if the file is read only</returns>
        public static bool isFileReadOnly(string file)
        {
            FileInfo fileInfo = new FileInfo( file );
            return fileInfo.IsReadOnly;
        }

        /// <summary>
        /// Indicates that the file is writable.
        /// </summary>
        /// <param name="file">File path to check</param>
        /// <returns>true if the current user may write to the file</returns>
        private static bool isFileWritable(string file)
        {
            bool rVal = false;

            try 
            {
                FileSecurity aSec = File.GetAccessControl(file, AccessControlSections.Access);
                AuthorizationRuleCollection dacls = aSec.GetAccessRules(true, true, typeof(SecurityIdentifier));
                rVal = FileSystemPermissions.isWritable(dacls);
            } 
            catch (UnauthorizedAccessException )
            {
                rVal = false;
            }
            catch (SecurityException ) 
            {
                rVal = false;
            }
    
     
            return rVal;
        }


        /// <summary>
        /// Sets read-only status for specified directory and all its subdirectories and files to read-write status
        /// </summary>
        /// <param name="dInfo">The directory to make read-write (with subdirectories)</param>
        public static void MakeDirectoryWritableRecursevely_ByRemovingReadOnlyFlag(DirectoryInfo dInfo)
        {
            if (dInfo != null && dInfo.Exists)
            {
                dInfo.Attributes &= ~FileAttributes.ReadOnly;

                FileInfo[] files = dInfo.GetFiles();
                for (int i = 0; i < files.Length; i++)
                {
                    FileInfo finfo = files[i];
                    finfo.Attributes &= ~FileAttributes.ReadOnly;
                }

                DirectoryInfo[] dirs = dInfo.GetDirectories();
                for (int i = 0; i < dirs.Length; i++)
                {
                    DirectoryInfo subDir = dirs[i];
                    MakeDirectoryWritableRecursevely_ByRemovingReadOnlyFlag(subDir);
                }
            }
        }

        /// <summary>
        /// Sets read-only status for specified directory and all its subdirectories and files to read-write status
        /// </summary>
        /// <param name="folderPath">The directory to make read-write (with subdirectories)</param>
        public static void MakeDirectoryWritableRecursevely_ByRemovingReadOnlyFlag(string folderPath)
        {
            if (Directory.Exists(folderPath))
            {
                DirectoryInfo dInfo = new DirectoryInfo(folderPath);
                MakeDirectoryWritableRecursevely_ByRemovingReadOnlyFlag(dInfo);
            }
        }

        /// <summary>
        /// Removes the read only attribute from the file
        /// </summary>
        /// <param name="filePath">File path</param>
        public static void MakeFileWritable_ByRemovingReadOnlyFlag(string filePath)
        {
            if (File.Exists(filePath))
            {
                FileInfo fInfo = new FileInfo(filePath);
                fInfo.Attributes &= ~FileAttributes.ReadOnly;
            }
        }
	}
}
