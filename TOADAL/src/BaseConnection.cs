using System.Data.SQLite;

namespace TOADAL
{
   /// <summary>
   /// Counts nested opens so the connection is only really opened by the first caller and closed by
   /// the last. Each Open must be paired with one Close, as the finally blocks do.
   /// </summary>
   public class BaseConnection
   {
      #region Static Data

      /// <summary>
      /// The lock is static and so shared by all tables, while the counter belongs to each
      /// instance.
      /// </summary>
      private static readonly object m_Lock = new object();

      #endregion

      #region Private Data

      private int m_ConnectionLevel;

      #endregion

      #region Public Properties

      public bool IsConnectionOpen => m_ConnectionLevel > 0;

      #endregion

      #region Public Methods

      public void OpenTableConnection(SQLiteConnection connection)
      {
         lock (m_Lock)
         {
            // Counted before the open, so a caller's finally that closes after a failed open
            // leaves the count at zero.
            m_ConnectionLevel++;

            if (m_ConnectionLevel == 1)
               connection.Open();
         }
      }

      public void CloseTableConnection(SQLiteConnection connection)
      {
         lock (m_Lock)
         {
            m_ConnectionLevel--;

            if (m_ConnectionLevel == 0)
               connection.Close();
         }
      }
      #endregion
   }
}
