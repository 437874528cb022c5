/*==============================================================================
'
'  HIDE        - Hides the window and activates another window
'  SHOWNORMAL  - Activates and displays a window. If the window 
'                is minimized or maximized, the system restores it to its 
'                original size and position.
'  NORMAL      - Activates and displays a window. If the window is minimized 
'                or maximized, the system restores it to its original size 
'                and position.
'  SHOWMINIMIZED - Activates the window and displays it as a minimized window.
'  SHOWMAXIMIZED - Activates the window and displays it as a maximized window.
'  MAXIMIZE    - Maximizes the specified window.
'  SHOWNOACTIVATE - Displays a window in its most recent size and position.
'  SHOW        - Activates the window and displays it in its current size 
'                and position. 
'  MINIMIZE    - Minimizes the specified window and activates the next 
'                top-level window in the z-order.
'  SHOWMINNOACTIVE - Displays the window as a minimized window. The active 
'                window remains active.
'  SHOWNA      - Displays the window in its current size and position. 
'                The active window remains active. 
'  RESTORE     - Activates and displays the window. If the window is 
'                minimized or maximized, the system restores it to its 
'                original size and position.
'  SHOWDEFAULT - Sets the show state based on the SW_* value specified 
'                in the STARTUPINFO structure passed to the CreateProcess
'                function by the program that started the application.
'  FORCEMINIMIZE - Minimizes a window, even if the thread that owns 
'                the window is not responding.
'
'=============================================================================*/
namespace WellaRio.DLLImport
{

    /// <summary>
    /// This class contains the available window show definitions.
    /// </summary>
    public class ShowWindow
    {
        /// <summary>
        /// These values go to the nCmdShow and swCommand parameters of DLLImport32.ShowWindow and
        /// ShowWindowAsync, so they must keep the Windows SW_ numbers; renumbering changes what
        /// every caller asks for.
        /// </summary>
        public const int HIDE = 0;
        public const int SHOWNORMAL = 1;
        /// <summary>
        /// NORMAL is an alias of SHOWNORMAL (1), and MAXIMIZE below is an alias of SHOWMAXIMIZED
        /// (3). They are the same state, so a switch on these constants cannot have a case for both
        /// names.
        /// </summary>
        public const int NORMAL = 1;
        public const int SHOWMINIMIZED = 2;
        public const int SHOWMAXIMIZED = 3;
        public const int MAXIMIZE = 3;
        public const int SHOWNOACTIVATE = 4;
        public const int SHOW = 5;
        public const int MINIMIZE = 6;
        public const int SHOWMINNOACTIVE = 7;
        public const int SHOWNA = 8;
        public const int RESTORE = 9;
        public const int SHOWDEFAULT = 10;
        public const int FORCEMINIMIZE = 11;
        public const int MAX = 11;
    }

}
