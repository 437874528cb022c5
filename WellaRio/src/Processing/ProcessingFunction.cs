using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Authentication;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WellaRio.Cryptography;
using WellaRio.CommonCode;
using WellaRio.DLLImport;

namespace WellaRio.Processing
{
    public class ProcessingFunction
    {
        #region " Constructors & Destructors "
        #endregion

        #region " Variables & Constants "
        private static readonly object m_LockObject = new object();
        #endregion

        #region " Properties "
        #endregion

        #region " TextBox / Edit Function "
        /// <summary>
        /// Editing and cursor keys are always allowed. With copypaste set, C and V pass only when
        /// the caller reports a modifier as held, and every other key gives false.
        /// </summary>
        public static bool TextEditNavigationKeys(Keys key, bool control, bool copypaste = true)//control key is ctrl or Alt or shift
        {
            switch (key)
            {
                case Keys.Back:
                case Keys.Home:
                case Keys.End:
                case Keys.Left:
                case Keys.Right:
                case Keys.Delete:
                    return true;
            }
            if (copypaste)
            {
                return control && (key == Keys.C || key == Keys.V);
            }
            return false;
        }

        public static string FormatPhoneNumber(string value, char seperator)
        {
            if (string.IsNullOrWhiteSpace(value)) return "";

            var sb = new StringBuilder();
            string data = value.Trim();
            for (int i = 0; i < data.Length; i++)
            {
                char chr = data[i];
                if (Char.IsDigit(chr))
                {
                    sb.Append(chr);
                }
            }

            // Only the digits are kept. Each insert shifts later characters by one, so the
            // positions step by four: "12345678901" becomes "1-234-567-8901", "0123456789" becomes
            // "012-345-6789", and "1234567" becomes "123-4567".
            switch (sb.Length)
            {
                case 11: // In case of "1-234-567-8901"
                    sb.Insert(1, seperator);
                    sb.Insert(5, seperator);
                    sb.Insert(9, seperator);
                    break;
                case 10: // // In case of "012-345-6789"
                    sb.Insert(3, seperator);
                    sb.Insert(7, seperator);
                    break;
                case 7: // // In case of "123-4567"
                    sb.Insert(3, seperator);
                    break;
                // Any other digit count returns the input as given, untrimmed.
                default:
                    sb.Clear();
                    sb.Append(value);
                    break;
            }

            return sb.ToString();
        }

        #endregion

        public static void ShowFormInContainerControl(Control control, Form form)
        {
            // A Form must stop being top-level before it can be added to another control's
            // Controls.
            form.TopLevel = false;
            form.Owner = null;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            form.Visible = true;
            control.Controls.Add(form);
        }

        public static bool IsPathChar(char chr, bool wildcard = true, bool multiPath = true)
        {
            // Wldcards option
            if (wildcard == false)
            {
                // '?', '*' and ';' all pass Path.GetInvalidPathChars, so these flags are the only
                // way they are rejected.
                if (chr.Equals('?') || chr.Equals('*')) return false;
            }

            // multiple path option
            if (multiPath == false)
            {
                if (chr.Equals(';')) return false;
            }
            bool res = true;
            foreach (char invalid in Path.GetInvalidPathChars())
            {
                if (chr.Equals(invalid))
                {
                    res = false;
                    break;
                }
            }

            return res;
        }

        public static bool IsUNCPath(string path)
        {
            if (string.IsNullOrWhiteSpace(path)) return false;

            string root = Path.GetPathRoot(path);
            // GetPathRoot of "\\server\share\file" is "\\server\share", so only UNC roots start
            // with two backslashes.
            if (root.StartsWith(@"\\"))
                return true;
            else
                return false;
        }

        public static bool IsFilenameChar(char chr)
        {
            bool res = true;
            foreach (char invalid in Path.GetInvalidFileNameChars())
            {
                if (chr.Equals(invalid))
                {
                    res = false;
                    break;
                }
            }
            return res;
        }

        /// <summary>
        /// char.IsLetterOrDigit also accepts non-ASCII letters and digits.
        /// </summary>
        public static bool IsEmailChar(char chr)
        {
            //https://en.wikipedia.org/wiki/Email_address
            //Email Address
            return (char.IsLetterOrDigit(chr) || "@.!#$%&'*+-/=?^_`{|}~".Contains(chr.ToString()));
        }

        public static bool IsURLChar(char chr)
        {
            //https://en.wikipedia.org/wiki/Percent-encoding
            // Unreserved and reserved characters
            return (char.IsLetterOrDigit(chr) || @"-._~:/?#[]%@!$&'()*+,;=".Contains(chr.ToString()));
        }

        public static bool IsDateValid(DateTime date)
        {
            if (date == DateTime.MinValue) return false;
            else
            {
                // Both bounds are exclusive, so only years 1951 to 2099 pass.
                if (date.Year > 1950 && date.Year < 2100) return true;
                else return false;
            }
        }

        public static bool SetAccessRights(string fullPath, WellKnownSidType? userType = null, FileSystemRights rights = FileSystemRights.FullControl)
        {
            try
            {
                var directory = new DirectoryInfo(fullPath);
                var directorySecurity = directory.GetAccessControl();
                // The rule is added beside the existing ones and by default grants the current
                // user full control. It reaches the files and subfolders directly inside the
                // folder, and NoPropagateInherit stops it going deeper.
                var sid = userType.HasValue ? new SecurityIdentifier(userType.Value, null) : WindowsIdentity.GetCurrent().User;
                var accessRule = new FileSystemAccessRule(sid, rights, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow);
                directorySecurity.AddAccessRule(accessRule);
                directory.SetAccessControl(directorySecurity);

                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool IsNumber(string value)
        {
            // An empty string returns true and null throws. char.IsDigit also accepts digits from
            // other scripts.
            return value.ToCharArray().Where(x => !char.IsDigit(x)).Count() == 0;
        }

        public static string GetMD5SumFile(string filename)
        {
            lock (m_LockObject)
            {
                try
                {
                    return HashFunction.FileHash(filename, HashType.MD5);
                }
                catch
                {
                    return "";
                }
            }
        }

        public static string GetMD5Sum(string value)
        {
            lock (m_LockObject)
            {
                try
                {
                    // The text is hashed as UTF-16, so the result differs from an MD5 of the same
                    // text in UTF-8. Any failure returns "".
                    return HashFunction.Hash(value, HashType.MD5, EncodingType.UTF16);
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        ///   Kill an application; it also can be used by which known application via the "UniqueProcessTitle()"
        /// </summary>
        /// <param name="title">Title to kill, and Please set the "AssemblyTitle" attribute appropreatly in Project | Properties | Assembly Information.
        /// </param>
        /// <returns> Returns "false" if fails to kill the target application.</returns>
        public static bool KillProcessByTitle(string title)
        {
            try
            {
                foreach (Process ps in Process.GetProcesses(Environment.MachineName))
                {
                    if (string.IsNullOrWhiteSpace(ps.MainWindowTitle)) continue;

                    // Titles are compared case-insensitively. Only the first matching process is
                    // killed, and true is also returned when nothing matched.
                    if (string.Compare(title, ps.MainWindowTitle, true) == 0)
                    {
                        ps.Kill(); // Checks process.HasExited before terminated.
                        break;
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        public static Process GetProcessByApplicationName(string applicationName)
        {
            try
            {
                foreach (Process ps in Process.GetProcesses(Environment.MachineName))
                {
                    // ProcessName carries no ".exe" extension, so applicationName must omit it.
                    // The first match is returned.
                    if (string.Compare(ps.ProcessName, applicationName, true) == 0)
                    {
                        return ps;
                    }
                }

                return null;
            }
            catch
            {
                return null;
            }
        }

        public static string UniqueProcessTitle()
        {
            // The value is the number of milliseconds since system start, as text.
            return DLLImport32.GetTickCount64().ToString(); // Save a string variable as Process.MainWindowTitle property-- Caution: It will be available before finish the Deleted()(form closed event)  
        }

        /// <summary>
        ///   Forcedly kill an application by Image Session name;  By default when you omit the second option("currentUser"), it will be same as Task Manager function as msg.exe or tskill.exe.
        ///          http://msdn.microsoft.com/en-us/library/windows/desktop/aa394372
        ///
        ///          http://msdn.microsoft.com/en-us/library/windows/desktop/aa394264
        /// </summary>
        /// <param name="processName">Application Image name including the extenstion part "AutoMailer.exe : Max length is upto 255 characters</param>
        /// <param name="currentUser">
        ///   WMI only:
        ///   - Search with the given process image name for current user.
        ///     If "False" it will search for all users including current and session in-active users.
        ///   - If there's no user logged in, it will return null;
        /// </param>
        public static void KillProcessByName(string processName, bool currentUser = true)
        {
            try
            {
                #region " WMI > Task Manager "
                string userID = null;
                if (currentUser)
                {
                    var identity = WindowsIdentity.GetCurrent();
                    if (identity == null) throw new InvalidCredentialException("No current user");
                    userID = identity.Name;
                }

                // Backslashes and quotes are escaped so that the name fits inside the
                // single-quoted WQL literal. Win32_Process.Name includes the extension.
                var escapedName = processName?.Replace("\\", "\\\\").Replace("'", "\\'");
                var search = new ManagementObjectSearcher(String.Format("Select * from Win32_Process where Name='{0}'", escapedName));
                var processes = search.Get();
                if (processes.Count == 0) return; // No process is running.

                foreach (ManagementObject mo in processes)
                {
                    // Any exception, such as a process exiting before GetProcessById, silently
                    // ends the loop and leaves later matches running.
                    int id = Convert.ToInt32(mo["ProcessId"]);
                    using (Process process = Process.GetProcessById(id))
                    {
                        #region " Detect the process for the given user. but userID is used as LocalSystem on Session0 mode "
                        if (currentUser)
                        {
                            var args = new object[2];
                            // GetOwner fills args[0] with the user name and args[1] with the
                            // domain.
                            mo.InvokeMethod("GetOwner", args);
                            string userName = (string)args[0];
                            string domain = (string)args[1];

                            if (!string.IsNullOrWhiteSpace(domain))
                                userName = string.Format(@"{0}\{1}", domain, userName);

                            if (string.CompareOrdinal(userName, userID) == 0)
                            {
                                process.Kill(); // Checks process.HasExited before terminated.
                            }
                        }
                        else
                        {
                            process.Kill(); // Checks process.HasExited before terminated.
                        }
                        #endregion
                    }
                }
                #endregion
            }
            catch
            {
            }
        }

        public static Process GetProcessByWindowHandle(int hWnd)
        {
            int pid;
            DLLImport32.GetWindowThreadProcessId(hWnd, out pid);

            // GetProcessById throws when no process has that id.
            return Process.GetProcessById(pid);
        }

        public static StatusCode UpdateFile(string sourceFilename, string destinationFilename)
        {
            try
            {
                if (!FileIO.FileExists(sourceFilename))
                    return StatusCode.InputFileNotFound;

                if (!FileIO.FileExists(destinationFilename))
                    return Copying();


                var sourceFile = new FileInfo(sourceFilename);
                var destinationFile = new FileInfo(destinationFilename);

                // The modification Date time check
                if (DateTime.Compare(sourceFile.LastWriteTime, destinationFile.LastWriteTime) > 0)
                {
                    // The file is copied only when the source is newer, and an equal or older
                    // destination returns Completed. CopyFile carries the source time over, so a
                    // repeated call returns Completed.
                    return Copying();
                }
                else
                {
                    return StatusCode.Completed; // It means the destination file is as equal as the source one.
                }

                StatusCode Copying()
                {
                    if (FileIO.CopyFile(sourceFilename, destinationFilename, true, true))
                        return StatusCode.Updated;
                    else
                        return StatusCode.Failure;
                }
            }
            catch
            {
                return StatusCode.FatalError;
            }
        }
    }
}
