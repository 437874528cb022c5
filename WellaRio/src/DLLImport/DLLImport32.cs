/*
 * Declares Win32 entry points for window focus and show state, the default printer, disk space,
 * uptime and mapped network connections. It also declares the flag values and the record layout
 * that the network calls take.
 */
using System.Runtime.InteropServices;

namespace WellaRio.DLLImport
{
    /// <summary>
    /// This class contains DLL imports for 32-bit processes.
    /// </summary>
    public static class DLLImport32
    {
        #region User32.dll

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(System.IntPtr hWnd);

        /// <summary>
        /// nCmdShow takes one of the ShowWindow constants, such as RESTORE (9) for a minimized
        /// window.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ShowWindow(System.IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        public static extern int IsIconic(System.IntPtr hWnd);

        /// <summary>
        /// Queues the show request to the window's thread and returns without waiting for it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern int ShowWindowAsync(System.IntPtr hWnd, int swCommand);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern System.IntPtr SetParent(System.IntPtr hWndChild, System.IntPtr hWndParent);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int GetWindowThreadProcessId(int hWnd, out int processId);

        #endregion

        #region winspool.drv

        /// <summary>
        /// After a false result, Marshal.GetLastWin32Error gives the reason because SetLastError is
        /// set.
        /// </summary>
        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool SetDefaultPrinter(string printerName);

        #endregion

        #region kernel32.dll

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool GetDiskFreeSpaceEx(string folderName,
            out ulong freeBytesAvailable,
            out ulong totalNumberOfBytes,
            out ulong totalNumberOfFreeBytes);

        /// <summary>
        /// Counts milliseconds since system start; this 64-bit count does not wrap as the 32-bit
        /// tick count does after about 49.7 days.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern ulong GetTickCount64();

        #endregion

        #region NetApi32.dll

        /// <summary>
        /// Returns 0 on success. level must be 2 to match USE_INFO_2, and error receives the index
        /// of a rejected parameter.
        /// </summary>
        [DllImport("NetApi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern uint NetUseAdd(string uncServerName, uint level, ref USE_INFO_2 buffer,
            out uint error);

        [DllImport("NetApi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern uint NetUseDel(string uncServerName, string useName, uint forceCondition);

        #endregion
    }

    /// <summary>
    /// These values are passed as NetUseDel's forceCondition, so the order must stay 0, 1, 2.
    /// </summary>
    public enum DeletionForce : int
    {
        NoForce,
        Force,
        LotsOfForce
    }

    /// <summary>
    /// Sequential layout makes field order the native order, so moving a field would misalign every
    /// field after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct USE_INFO_2
    {
        public string local;
        public string remote;
        public string password;
        public uint status;
        public uint asg_type;
        public uint refcount;
        public uint usecount;
        public string username;
        public string domainname;
    }
}
