/*
 * Keeps an upper-cased list of Windows special folders and answers whether a given path is exactly
 * one of them. The static constructor builds the list once, before any member runs, so
 * IsSystemFolder only reads it under the shared lock.
 */
using System;
using System.Collections.Generic;
using System.IO;

//
//  WellaRio.CommonCode
//
// ******************************************************************************************************

namespace WellaRio.CommonCode
{
    /// <summary>
    /// This class contains all common functions used for input and output.
    /// </summary>
    public class CommonFileIO
    {
        private static readonly object m_Lock;
        private static List<string> m_SystemFolders;

        /// <summary>
        /// If any lookup here throws, type initialization fails and every later use of the class
        /// throws TypeInitializationException.
        /// </summary>
        static CommonFileIO()
        {
            m_Lock = new object();
            m_SystemFolders = new List<string>();
            LoadSystemFolderList();
        }

        /// <summary>
        /// This function checks if the specified folder is protected.
        /// </summary>
        /// <param name="folder">Folder to check.</param>
        /// <returns>
        /// True if the folder is a registered protected folder, 
        /// false if otherwise.
        /// </returns>
        public static bool IsSystemFolder(string folder)
        {
            try
            {
                lock (m_Lock)
                {
                    // Matching is exact on the trimmed, upper-cased text. " c:\windows" matches
                    // the Windows entry, but "C:\Windows\" and subfolders such as
                    // "C:\Windows\Temp" do not. The root entry keeps its trailing backslash, as in
                    // "C:\".
                    return m_SystemFolders.Contains(folder.Trim().ToUpper());
                }
            }
            catch { }
            // A null folder throws inside the try and ends here as false. A blank folder gives
            // true only if some special folder came back empty at load.
            return false;
        }

        private static void LoadSystemFolderList()
        {
            // The drive root of the Windows folder is listed too, so for "C:\Windows" GetPathRoot
            // gives "C:\".
            var sysFolder = Environment.GetFolderPath(Environment.SpecialFolder.Windows);
            m_SystemFolders.Add(Path.GetPathRoot(sysFolder).ToUpper());
            m_SystemFolders.Add(sysFolder.ToUpper());
            
            // GetFolderPath returns an empty string for a special folder that does not exist on
            // the machine, and such entries go into the list unchanged. Paths that repeat do no
            // harm to Contains.
            m_SystemFolders.Add(Environment.GetFolderPath(
                Environment.SpecialFolder.CommonProgramFiles).ToUpper());
            m_SystemFolders.Add(Environment.GetFolderPath(
                Environment.SpecialFolder.CommonProgramFilesX86).ToUpper());
            m_SystemFolders.Add(Environment.GetFolderPath(
                Environment.SpecialFolder.CommonPrograms).ToUpper());
            m_SystemFolders.Add(Environment.GetFolderPath(
                Environment.SpecialFolder.CommonStartMenu).ToUpper());
            m_SystemFolders.Add(Environment.GetFolderPath(
                Environment.SpecialFolder.CommonStartup).ToUpper());
            m_SystemFolders.Add(Environment.GetFolderPath(
                Environment.SpecialFolder.Fonts).ToUpper());
            m_SystemFolders.Add(Environment.GetFolderPath(
                Environment.SpecialFolder.NetworkShortcuts).ToUpper());
            m_SystemFolders.Add(Environment.GetFolderPath(
                Environment.SpecialFolder.PrinterShortcuts).ToUpper());
            m_SystemFolders.Add(Environment.GetFolderPath(
                Environment.SpecialFolder.ProgramFiles).ToUpper());
            m_SystemFolders.Add(Environment.GetFolderPath(
                Environment.SpecialFolder.ProgramFilesX86).ToUpper());
            m_SystemFolders.Add(Environment.GetFolderPath(
                Environment.SpecialFolder.Resources).ToUpper());
            m_SystemFolders.Add(Environment.GetFolderPath(
                Environment.SpecialFolder.StartMenu).ToUpper());
            m_SystemFolders.Add(Environment.GetFolderPath(
                Environment.SpecialFolder.Startup).ToUpper());
            m_SystemFolders.Add(Environment.GetFolderPath(
                Environment.SpecialFolder.System).ToUpper());
            m_SystemFolders.Add(Environment.GetFolderPath(
                Environment.SpecialFolder.SystemX86).ToUpper());
            m_SystemFolders.Add(Environment.GetFolderPath(
                Environment.SpecialFolder.Templates).ToUpper());
            // The user profile folder itself is listed, but not the folders beneath it.
            m_SystemFolders.Add(Environment.GetFolderPath(
                Environment.SpecialFolder.UserProfile).ToUpper());
        }
    }
}
