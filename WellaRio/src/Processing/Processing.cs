using System;
using System.Diagnostics;
using System.Windows.Forms;
using WellaRio.DLLImport;

namespace WellaRio.Processing
{
    public class Processing
    {
        public static class SingletonForm
        {
            private static System.Threading.Mutex m_InstanceMutex;

            private static IntPtr GetCurrentInstanceWindowHandle()
            {
                IntPtr hWnd = IntPtr.Zero;
                Process process = Process.GetCurrentProcess();
                Process[] processes = Process.GetProcessesByName(process.ProcessName);
                foreach (Process otherProc in processes)
                {
                    // A match has the same process name and executable path, is not this process,
                    // and owns a main window.
                    if (otherProc.Id != process.Id && otherProc.MainModule.FileName == process.MainModule.FileName && otherProc.MainWindowHandle != IntPtr.Zero)
                    {
                        hWnd = otherProc.MainWindowHandle;
                        break;
                    }
                }

                return hWnd;
            }

            private static void SwitchToCurrentInstance()
            {
                IntPtr hWnd = GetCurrentInstanceWindowHandle();
                if (hWnd != IntPtr.Zero)
                {
                    //Restore window if minimised.  Do not restore if already in normal or maximised window state, since we don't want to change the current state of the window.
                    if (DLLImport32.IsIconic(hWnd) != 0)
                    {
                        DLLImport32.ShowWindow(hWnd, ShowWindow.RESTORE);
                    }
                    // Set foreground window.
                    DLLImport32.SetForegroundWindow(hWnd);
                }
            }

            private static bool IsAlreadyRunning(string guid)
            {
                bool createdNew;
                // createdNew is false when another process already owns this name. The static
                // field keeps the mutex alive for the life of the process, so the name stays
                // claimed while Application.Run runs.
                var mutex = new System.Threading.Mutex(true, guid, out createdNew);
                m_InstanceMutex = mutex;

                // Keeps garbage collector away; otherwiae the mutex will be deactivated
                GC.KeepAlive(mutex);

                return !createdNew;
            }

            /// <summary>
            ///   Main entry point of the application
            /// </summary>
            public static bool Show(Form frmMain, string guid)
            {
                // A second instance brings the first instance's window forward and returns false
                // without starting its own form.
                if (IsAlreadyRunning(guid))
                {
                    // To localize the previous runtime window form.
                    SwitchToCurrentInstance();
                    return false;
                }
                else
                {
                    // This blocks until the main form closes.
                    Application.Run(frmMain); // Start the application
                    return true;
                }
            }
        }
    }
}
