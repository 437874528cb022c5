using System;
using System.IO;
using System.Text;

namespace WellaRio.Processing
{
    public static class Log
    {
        private static readonly object m_Lock = new object();
        private static string m_Folder = "";
        private static string m_Filename = "";
        private static int m_LineNumber = 0;
        
        public static bool IsLoggingDisk { get; private set; } = false;

        /// <summary>
        ///   The full path of the current log file.
        /// </summary>
        public static string LogfilePath => m_Filename;

        /// <summary>
        ///   Creates log folder unde the folder passed as a parameter.
        /// </summary>
        /// <param name="folder">It should be Immune to Windows Administrative Policy the logs folder.</param>
        public static void LogToDisk(string folder)
        {
            lock (m_Lock)
            {
                // Each call starts a new file and restarts the numbering at 1.
                m_LineNumber = 0;
                m_Folder = folder;
                IsLoggingDisk = true;
                Directory.CreateDirectory(m_Folder);
                // The name is built from local time to the second, so two calls within the same
                // second share one file.
                m_Filename = Path.Combine(m_Folder, DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + ".txt");
            }
        }

        public static void StartLogHeader()
        {
            var sb = new StringBuilder();
            // Every banner line is 132 characters: "* Log Start " is 12, followed by 118 spaces
            // and " *".
            sb.AppendLine(new string('*', 132));
            sb.AppendLine("* Log Start " + new string(' ', 118) + " *");
            sb.AppendLine(new string('*', 132));
            // This write is neither under m_Lock nor checked against IsLoggingDisk. Before
            // LogToDisk the filename is empty and the write returns false.
            FileIO.AppendTextFile(m_Filename, sb.ToString());
        }

        public static void EndLogFooter()
        {
            var sb = new StringBuilder();
            sb.AppendLine(new string('*', 132));
            // "* Log End " is 10 characters, so 120 spaces keep the line at 132.
            sb.AppendLine("* Log End " + new string(' ', 120) + " *");
            sb.AppendLine(new string('*', 132));
            FileIO.AppendTextFile(m_Filename, sb.ToString());
        }

        public static void Message(string message)
        {
            lock (m_Lock)
            {
                if (string.IsNullOrWhiteSpace(message)) return;

                var msg = "==> " + message;
                Console.WriteLine(msg);

                WriteToDisk(msg);
            }
        }

        /// <summary>
        /// Generate a message string to be displayed
        /// </summary>
        /// <param name="fileName">"Log.Message.cs" -- A string value returned from System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Assembly.ManifestModule.Name</param>
        /// <param name="className">"Log";"Message" -- A string value returned from something .Reflection</param>
        /// <param name="procedureName">"cs" -- A string value returned from something .Reflection</param>
        /// <param name="e">If it has an exception.</param>
        public static void Message(string fileName, string className, string procedureName, Exception e = null)
        {
            lock (m_Lock)
            {
                // Null parts concatenate as empty, so a call with all three null or blank writes
                // nothing.
                if (string.IsNullOrWhiteSpace(fileName + className + procedureName)) return;
                string msg = "";

                string front = DateTime.Now.ToString("HH:mm:ss.fff") + " " + (fileName == null ? "N/A" : fileName) + "." + (className == null ? "N/A" : className) + "." + (procedureName == null ? "N/A" : procedureName);
                if (e == null)
                {
                    msg = "==> " + front;
                }
                else
                {
                    var sb = new StringBuilder(0x1000); // 4Kbytes
                    sb.AppendLine("");
                    sb.AppendLine("-----------> " + front);
                    sb.AppendLine(e.Message);
                    sb.AppendLine(e.StackTrace);

                    msg = sb.ToString();
                }

                Console.WriteLine(msg);

                WriteToDisk(msg);
            }
        }

        /// <summary>
        /// Logging helper procedure
        /// </summary>
        /// <param name="message">A text to be saved to a file</param>
        private static void WriteToDisk(string message)
        {
            // Called only under m_Lock, which keeps the line counter in order. Lines look like
            // "00000001 ==> text".
            if (IsLoggingDisk)
                FileIO.AppendTextFile(m_Filename, string.Format("{0:D8} {1}\r\n", ++m_LineNumber, message));
        }
    }
}
