using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using WellaRio.CommonCode;
using WellaRio.DLLImport;

namespace WellaRio.Processing
{
    /// <summary>
    /// File I/O management util class.
    /// </summary>
    public class FileIO : CommonFileIO
    {
        /// <summary>
        /// LockObject
        /// </summary>
        private static readonly object m_Lock = new object();
        /// <summary>
        /// m_Lock guards checks and queries, and m_LockFile guards changes to the file system; both
        /// are static, so every thread shares them. The order is m_LockFile then m_Lock, because
        /// IsFolderLocked holds m_LockFile while its workers take m_Lock through IsFileLocked.
        /// Parallel bodies run under m_LockFile must never call a method that takes m_LockFile, or
        /// workers on other threads wait on the caller forever.
        /// </summary>
        private static readonly object m_LockFile = new object();

        /// <summary>
        /// Check the existence of a folder.
        /// </summary>
        /// <param name="folder">Folder to check the existence.</param>
        /// <returns>"true" if this folder exists; "false" will be returned otherwise.</returns>
        public static bool FolderExists(string folder)
        {
            lock (m_Lock)
            {
                // Null, empty or blank input is reported as missing rather than throwing.
                if (string.IsNullOrWhiteSpace(folder)) return false;

                // Surrounding spaces and trailing backslashes are stripped first, so "C:\Data\ "
                // is checked as "C:\Data".
                return Directory.Exists(TrimFolder(folder));
            }
        }

        /// <summary>
        /// Check the existence of a file.
        /// </summary>
        /// <param name="filename">Full path(drive absolute path) filename.</param>
        /// <returns>"true" if this file exists; "false" will be returned otherwise.</returns>
        public static bool FileExists(string filename)
        {
            lock (m_Lock)
            {
                if (string.IsNullOrWhiteSpace(filename)) return false;

                return File.Exists(filename);
            }
        }

        /// <summary>
        /// Copy a file to the destination file
        /// </summary>
        /// <param name="sourceFilename">The source filename to be copied.</param>
        /// <param name="destinationFilename">The destination filename to be created.</param>
        /// <param name="overwrite">The option to overwrite the existing destination file.</param>
        /// <param name="parentAttributes">The option to specify the new destination file attributes.</param>
        /// <returns>"true" will be returned if the connecting has a completed successfuly; "false" will be returned otherwise.</returns>
        public static bool CopyFile(string sourceFilename, string destinationFilename, bool overwrite = true,
            bool parentAttributes = true)
        {
            if (!FileExists(sourceFilename) || string.IsNullOrWhiteSpace(destinationFilename)) return false;
            // The overwrite flag is enforced only here, because File.Copy below always overwrites.
            if (!overwrite && FileExists(destinationFilename)) return false;

            try
            {
                lock (m_LockFile)
                {
                    File.Copy(sourceFilename, destinationFilename, true);
                    var fiDestination = new FileInfo(destinationFilename);
                    if (fiDestination != null && fiDestination.Exists)
                    {
                        //Inherit the Origninal Attributes.
                        var fiSource = new FileInfo(sourceFilename);
                        // With parentAttributes false the copy becomes Normal. The timestamps are
                        // copied before the attributes, which may make the copy read-only, so the
                        // copy's LastWriteTime equals the source's, which is what UpdateFile
                        // compares.
                        fiDestination.CreationTime = fiSource.CreationTime;
                        fiDestination.LastAccessTime = fiSource.LastAccessTime;
                        fiDestination.LastWriteTime = fiSource.LastWriteTime;
                        fiDestination.Attributes = parentAttributes ? fiSource.Attributes : FileAttributes.Normal;
                        return true;
                    }

                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Delete the file.
        /// </summary>
        /// <param name="filename">The source filename to be deleted.</param>
        /// <returns>"true" will be returned if the deleting has a completed successfuly; "false" will be returned otherwise.</returns>
        public static bool DeleteFile(string filename)
        {
            if (!FileExists(filename)) return false;

            try
            {
                lock (m_LockFile)
                {
                    // Clearing the attributes first lets a ReadOnly file be deleted.
                    var fileInfo = new FileInfo(filename) { Attributes = FileAttributes.Normal };
                    fileInfo.Delete();
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Delete a folder recursively.
        /// </summary>
        /// <param name="folder">The folder to be deleted.</param>
        /// <returns>"true" will be returned if all files deleted in all the subfolders has a completed successfuly; "false" will be returned otherwise.</returns>
        public static bool DeleteFolder(string folder)
        {
            if (!FolderExists(folder)) return false;

            try
            {
                lock (m_LockFile)
                {
                    // Parallel.ForEach.
                    var folderInfo = new DirectoryInfo(TrimFolder(folder));
                    // Files are reset to Normal and deleted before the recursive Delete, because a
                    // ReadOnly file makes DirectoryInfo.Delete(true) fail. Root files go first,
                    // subfolder files are deleted in parallel, and then the emptied tree is
                    // removed.
                    DeleteFiles(folderInfo);
                    Parallel.ForEach(folderInfo.EnumerateDirectories("*.*", SearchOption.AllDirectories),
                        subFolder =>
                        {
                            DeleteFiles(subFolder);
                        }
                    );

                    folderInfo.Delete(true);
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Move a file to a destination file.
        /// </summary>
        /// <param name="sourceFilename">The source filename with fullpath.</param>
        /// <param name="destinationFilename">The destination flename with fullpath</param>
        /// <param name="force">The option for forcely overwrite.</param>
        /// <returns>"true" will be returned if the file moving is successful; "false" will be returned otherwise.</returns>
        public static bool MoveFile(string sourceFilename, string destinationFilename, bool force = false)
        {
            if (!FileExists(sourceFilename) || string.IsNullOrWhiteSpace(destinationFilename)) return false;

            try
            {
                lock (m_LockFile)
                {
                    var fiSource = new FileInfo(sourceFilename);
                    var fiDestination = new FileInfo(destinationFilename);
                    // Both paths are full paths from FileInfo and are compared case-insensitively.
                    // A file moved onto itself is left where it is, and only force reports that
                    // as done.
                    if (string.Compare(fiSource.FullName, fiDestination.FullName, true) == 0)
                    {
                        return force;
                    }

                    // MoveTo on this framework cannot overwrite, so an existing destination has
                    // its attributes cleared and is deleted first.
                    if (fiDestination.Exists)
                    {
                        fiDestination.Attributes = FileAttributes.Normal;
                        fiDestination.Delete();
                    }

                    fiSource.MoveTo(destinationFilename);
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Get a folder size.
        /// </summary>
        /// <param name="folder">The folder to be checkd the size.</param>
        /// <param name="recursive">The option to find it recursively.</param>
        /// <returns>"-1" will be returned if it fails to check the size.</returns>
        public static long GetFolderSize(string folder, bool recursive = true)
        {
            // A missing folder gives 0 and any failure gives -1, so callers must test for -1
            // before adding sizes.
            if (!FolderExists(folder)) return 0;

            try
            {
                lock (m_LockFile)
                {
                    // Total all the files in the folder.
                    var folderInfo = new DirectoryInfo(TrimFolder(folder));
                    // Each folder adds only its own files, so every file is counted once. For
                    // example, root files of 50 bytes plus subfolders holding 100 and 250 bytes
                    // give 400.
                    var folderSize = GetFileSizes(folderInfo); // Include the root file sizes.

                    // Total all the files in the subfolders.
                    if (recursive)
                        Parallel.ForEach(
                            folderInfo.EnumerateDirectories("*.*", SearchOption.AllDirectories),
                            () => 0L,
                            (subFolder, loopState, subTotal) =>
                            {
                                // Each worker keeps its own subtotal, and Interlocked.Add merges
                                // it once per worker.
                                subTotal += GetFileSizes(subFolder);
                                return subTotal;
                            },
                            totalSize => Interlocked.Add(ref folderSize, totalSize)
                        );

                    return folderSize;
                }
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Provide the total free size of the drive.
        /// </summary>
        /// <param name="folder">The folder to check the size.</param>
        /// <returns>"0" will be returned if it fails to check the space size.</returns>
        public static ulong DriveFreeSpace(string folder)
        {
            // 0 comes back alike for a missing folder, a failed call and a full disk.
            if (!FolderExists(folder)) return 0;

            try
            {
                lock (m_Lock)
                {
                    ulong bytes;
                    ulong unused;
                    // The first out value is the free bytes available to the calling user, which
                    // quotas can make smaller than the total free space.
                    return DLLImport32.GetDiskFreeSpaceEx(TrimFolder(folder), out bytes, out unused, out unused)
                        ? bytes : 0;
                }
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// To set the file attributes.
        /// </summary>
        /// <param name="filename">The filename to be applied the attributes on.</param>
        /// <param name="attributes">File attributes. - "File"</param>
        /// <returns>"true" will be returned if a file has been applied the given File Attributes; "false" will be returned otherwise.</returns>
        public static bool SetFileAttributes(string filename, FileAttributes attributes = FileAttributes.Normal)
        {
            if (!FileExists(filename)) return false;

            try
            {
                lock (m_LockFile)
                {
                    File.SetAttributes(filename, attributes);
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Applying the file attributes on the given folder + file searchPattern.
        /// </summary>
        /// <param name="folder">The folder to be applid.</param>
        /// <param name="searchPattern">The file search pattern.</param>
        /// <param name="fileAttributes">The file attributes to be applied to.</param>
        /// <param name="searchOption">
        /// TopDirectoryOnly - Include only the current directory in a search.
        /// AllDirectories   - Include the current directory and all its subdirectories in a search.
        /// </param>
        /// <returns></returns>
        public static bool SetFileAttributes(string folder, string searchPattern, FileAttributes fileAttributes = FileAttributes.Normal, SearchOption searchOption = SearchOption.AllDirectories)
        {
            if (!FolderExists(folder)) return false;

            try
            {
                lock (m_LockFile)
                {
                    // Directory.GetFiles lists every match before any attribute changes, and at
                    // most four files are changed at a time. The first failure returns false, and
                    // files already changed keep their new attributes.
                    Parallel.ForEach(Directory.GetFiles(TrimFolder(folder), searchPattern, searchOption),
                        new ParallelOptions { MaxDegreeOfParallelism = 4 },
                        filename =>
                        {
                            File.SetAttributes(filename, fileAttributes);
                        }
                    );
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Get a list of files.
        /// </summary>
        /// <param name="folder">A folder to base on.</param>
        /// <param name="searchPattern">
        /// Search patter like "*.*"
        /// </param>
        /// <param name="searchOption">
        /// TopDirectoryOnly - Include only the current directory in a search.
        /// AllDirectories   - Include the current directory and all its subdirectories in a search.
        /// </param>
        /// <returns>FileInfo list object.</returns>
        public static async Task<List<FileInfo>> GetFiles(string folder, string searchPattern,
            SearchOption searchOption = SearchOption.AllDirectories)
        {
            // null means a missing folder or a failed listing, while no matches gives an empty
            // list.
            if (!FolderExists(folder)) return null;

            return await Task.Run(() =>
            {
                try
                {
                    return new List<FileInfo>(new DirectoryInfo(folder).GetFiles(searchPattern, searchOption));
                }
                catch
                {
                    return null;
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Write the appending simple log.Not for any high-end diagnostic logging.
        /// </summary>
        /// <param name="filename">Full path filename.</param>
        /// <param name="text">The text to be written.</param>
        /// <returns></returns>
        public static bool AppendTextFile(string filename, string text)
        {
            if (string.IsNullOrWhiteSpace(filename)) return false;

            try
            {
                lock (m_LockFile)
                {
                    // Opens the file for append and creates it when missing, but the folder must
                    // already exist. The UTF-8 byte order mark is written only when the file
                    // starts empty.
                    using (var writer = new StreamWriter(filename, true, Encoding.UTF8))
                    {
                        writer.Write(text);
                        writer.Flush();
                    }

                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Check if the file is blank contents or not.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static bool IsFileBlank(string filename)
        {
            // A missing or unreadable file counts as blank.
            if (!FileExists(filename)) return true;

            try
            {
                lock (m_Lock)
                {
                    // FileShare.ReadWrite lets this read a file that another process still has
                    // open for writing.
                    using (var stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (var reader = new StreamReader(stream))
                        {
                            while (!reader.EndOfStream)
                            {
                                // Detect any line holding a non-whitespace character.
                                if (!string.IsNullOrWhiteSpace(reader.ReadLine())) return false;
                            }
                        }

                        return true; // It means it's blank file contents.
                    }
                }
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Check if any filename is locked by other processes.
        /// </summary>
        /// <param name="filename">Full path with a targeted filename</param>
        /// <returns>
        /// It returns "true" if it locked by other processes.
        /// It returns "false" if the given file is not locked by anyone.
        /// </returns>
        public static bool IsFileLocked(string filename)
        {
            if (!FileExists(filename)) return false;

            lock (m_Lock)
            {
                FileStream fileStream = null;
                try
                {
                    var fileInfo = new FileInfo(filename);
                    // Opening with FileShare.None fails with IOException while any other handle is
                    // open, and that failure is the lock test. Other exceptions, such as access
                    // denied, are not caught here and reach the caller.
                    fileStream = fileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.None);

                    return false;
                }
                catch (IOException)
                {
                    // The file is unavailable because it is:
                    // 1. It's still being written to.
                    // 2. SecurityAccess by other processes. or Locked by other processes.
                    return true;
                }
                finally
                {
                    fileStream?.Close();
                    fileStream?.Dispose();
                }
            }
        }

        /// <summary>
        /// Check if any folder is locked by simply checking all the files in the folder and subfolder
        /// via the static "IsFileLocked" method recursively.
        /// </summary>
        /// <param name="folder"></param>
        /// <returns></returns>
        public static bool IsFolderLocked(string folder)
        {
            if (!FolderExists(folder)) return false;

            try
            {
                lock (m_LockFile)
                {
                    bool result = false;

                    // Check the root folder
                    var folderInfo = new DirectoryInfo(TrimFolder(folder));
                    // Root files are checked first. Break then stops new subfolders from being
                    // started once a locked file is found.
                    if (ScanFiles(folderInfo)) return true;

                    Parallel.ForEach(folderInfo.EnumerateDirectories("*.*", SearchOption.AllDirectories),
                        (subFolder, state) =>
                        {
                            if (!ScanFiles(subFolder)) return;
                            result = true;
                            state.Break();
                        }
                    );

                    return result;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Generate the new unique file id.
        /// </summary>
        /// <returns></returns>
        public static string UniqueId()
        {
            try
            {
                lock (m_Lock)
                {
                    // GetRandomFileName returns an 8.3 name, so dropping the extension leaves the
                    // 8-character random part, upper-cased.
                    return Path.GetFileNameWithoutExtension(Path.GetRandomFileName()).ToUpper();
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Connect an UNC path with a given credential.
        /// </summary>
        /// <param name="uncPath"></param>
        /// <param name="userName"></param>
        /// <param name="domain"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static bool ConnectUNCPath(string uncPath, string userName, string domain, string password)
        {
            try
            {
                lock (m_Lock)
                {
                    var share = new USE_INFO_2
                    {
                        remote = uncPath, //@"\\server\dir1", or just leave it "null" -local path like "D:\folder"
                        username = userName,
                        domainname = domain,
                        password = password,
                        asg_type = 0,
                        usecount = 1
                    };

                    // A null server name makes the connection on the local machine. 0 means
                    // success and any other value is an error code.
                    var result = DLLImport32.NetUseAdd(null, 2, ref share, out _);
                    return  result == 0; // it returns "0" on success, or above "0" on failure.
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Disconnect an UNC path simply.
        /// </summary>
        /// <param name="uncPath"></param>
        /// <param name="forceCondition"></param>
        /// <returns></returns>
        public static bool DisconnectUNCPath(string uncPath, DeletionForce forceCondition = DeletionForce.LotsOfForce)
        {
            try
            {
                lock (m_Lock)
                {
                    // If you don't want to force the diconnection,
                    // pass UseNoforce to the UseForce parameter.
                    uint result = DLLImport32.NetUseDel(null, uncPath, (uint)forceCondition);

                    // 0 means the connection was removed.
                    return result == 0;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// To make sure "/" -> "\" / Trimming "\" / "   " nasty spacing.
        /// </summary>
        /// <param name="folder"></param>
        /// <returns></returns>
        public static string TrimFolder(string folder)
        {
            // Only whitespace and trailing backslashes are removed, and "/" is kept. "C:\Data\\ "
            // gives "C:\Data", and null stays null. A root keeps one separator: "C:\" stays "C:\",
            // since "C:" names the drive's current folder.
            folder = folder?.Trim();
            var trimmed = folder?.TrimEnd(' ', Path.DirectorySeparatorChar);
            return trimmed != folder && (trimmed == "" || trimmed.EndsWith(Path.VolumeSeparatorChar.ToString()))
                ? trimmed + Path.DirectorySeparatorChar : trimmed;
        }

        private static bool ScanFiles(DirectoryInfo subFolder)
        {
            bool result = false;

            // Checks only this folder's own files; callers walk the subfolders.
            Parallel.ForEach(subFolder.EnumerateFiles(),
                (file, state) =>
                {
                    if (!IsFileLocked(file.FullName)) return;
                    result = true;
                    state.Break();
                }
            );

            return result;
        }

        private static void DeleteFiles(DirectoryInfo folderInfo)
        {
            // Covers only this folder's own files. ReadOnly is cleared so that Delete succeeds.
            Parallel.ForEach(folderInfo.EnumerateFiles(),
                file =>
                {
                    file.Attributes = FileAttributes.Normal;
                    file.Delete();
                }
            );
        }

        /// <summary>
        /// Getting a sum of the file sizes in a folder
        /// </summary>
        /// <param name="folderInfo"></param>
        /// <returns></returns>
        internal static long GetFileSizes(DirectoryInfo folderInfo)
        {
            long folderSize = 0;

            Parallel.ForEach(folderInfo.EnumerateFiles(),
                () => 0L,
                (file, loopState, subTotal) =>
                {
                    // Sums only this folder's own files, and files marked as reparse points count
                    // as 0 bytes.
                    subTotal += (file.Attributes & FileAttributes.ReparsePoint) != FileAttributes.ReparsePoint
                        ? file.Length : 0L;
                    return subTotal;
                },
                totalSize => Interlocked.Add(ref folderSize, totalSize)
            );

            return folderSize;
        }
    }
}
