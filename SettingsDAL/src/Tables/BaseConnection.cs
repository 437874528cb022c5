using System.Data.SQLite;

namespace SettingsDAL.Tables
{
    /// <summary>
    /// Counts nested opens, so a call such as Insert, which calls Exists, shares one open
    /// connection. Only the outermost close actually closes it.
    /// </summary>
    public class BaseConnection
    {
        /// <summary>
        /// The lock is static and shared by every instance, while the count is per instance.
        /// </summary>
        private static readonly object m_Lock               = new object();

        private int m_ConnectionLevel = 0;

        public bool IsConnectionOpen => m_ConnectionLevel > 0;

        public void OpenConnection(SQLiteConnection connection)
        {
            lock (m_Lock)
            {
                // Counted before the open, so a caller's finally that closes after a failed
                // open leaves the count at zero.
                m_ConnectionLevel++;

                if (m_ConnectionLevel == 1)
                {
                    connection.Open();
                }
            }
        }

        public void CloseConnection(SQLiteConnection connection)
        {
            lock (m_Lock)
            {
                m_ConnectionLevel--;

                if (m_ConnectionLevel == 0)
                {
                    connection.Close();
                }
            }
        }
    }
}
