/*
 * Manages a SQLite table of Base64-encoded regular-expression text. LoadTable reads one pattern
 * per line from a text file and inserts them all in a single transaction. SelectAll reads them
 * back, decodes them and caches them in two parallel lists exposed read-only, and the other
 * methods create, count, empty or probe for the table. Each public data method opens the shared
 * connection through OpenTableConnection and closes it in a finally block. All of them except
 * TableExists run on a worker thread and report failure as a StatusCode instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Threading.Tasks;

using TOAAddInGlobals;
using TOAAddInGlobals.DALModels;

using WellaRio.Database;
using WellaRio.Processing;

namespace TOADAL.Tables
{
    public class WeightedAuthoritiesTable : BaseConnection
    {
        /// <summary>
        /// Supplied by the caller. This class opens and closes it around each operation but never
        /// disposes it.
        /// </summary>
        private readonly SQLiteConnection m_SQLConnection;

        /// <summary>
        /// Filled only by SelectAll. Index i in both lists is the same row: the first holds it as a
        /// record with its Id, the second as the decoded text alone. 1024 is only the starting
        /// capacity.
        /// </summary>
        private readonly List<WeightedAuthoritiesRecord> m_WeightedAuthorities = new List<WeightedAuthoritiesRecord>(1024);
        private readonly List<string> m_WeightedAuthoritiesList = new List<string>(1024);

        public WeightedAuthoritiesTable(SQLiteConnection sqlConnection)
        {
            m_SQLConnection = sqlConnection;
        }

        public async Task<StatusCode> CreateTable()
        {
            return await Task.Run<StatusCode>(() =>
            {
                try
                {
                    OpenTableConnection(m_SQLConnection);
                    // The statement has no IF NOT EXISTS, so running it when the table already
                    // exists fails and returns SQLError.
                    using (SQLiteCommand command = new SQLiteCommand(CreateTableSQL(), m_SQLConnection))
                    {
                        command.ExecuteNonQuery();
                        return StatusCode.Successful;
                    }
                }
                catch (Exception ex)
                {
                    LogMessage("CreateTable", ex);
                    return StatusCode.SQLError;
                }
                finally
                {
                    CloseTableConnection(m_SQLConnection);
                }
            }).ConfigureAwait(false);
        }

        public async Task<StatusCode> LoadTable(string folder)
        {
            return await Task.Run<StatusCode>(() =>
            {
                // The fixed file name is joined with a backslash, so a folder that already ends in
                // one yields a doubled separator.
                string path = folder + @"\RegExWeightedAuthorities.txt";
                // The missing-file check runs before the connection is opened, so this case
                // neither touches the database nor logs anything.
                if (!FileIO.FileExists(path))
                {
                    return StatusCode.InputProcessFileNotFound;
                }

                SQLiteTransaction dbTrans = null;

                try
                {
                    OpenTableConnection(m_SQLConnection);
                    // All inserts share one transaction, so if any line fails the catch rolls back
                    // every row from this file.
                    dbTrans = m_SQLConnection.BeginTransaction();

                    var inputText = System.IO.File.ReadAllLines(path);
                    // Each line, blank ones included, becomes one row. Rows are appended, so
                    // loading twice without TruncateTable stores every pattern twice.
                    foreach (var line in inputText)
                    {
                        using (SQLiteCommand command = new SQLiteCommand(InsertSQL(), m_SQLConnection))
                        {
                            // Each line is trimmed and then Base64-encoded before it is stored;
                            // SetRecord reverses the encoding on read.
                            command.Parameters.AddWithValue("@RegEx", Conversion.Base64EncodeString(line.Trim()));
                            command.ExecuteNonQuery();
                        }
                    }
                    return StatusCode.Successful;
                }
                catch (Exception ex)
                {
                    dbTrans?.Rollback();
                    // Clearing dbTrans stops the finally block from committing a transaction that
                    // was already rolled back.
                    dbTrans = null;
                    LogMessage("LoadTable", ex);
                    return StatusCode.SQLError;
                }
                finally
                {
                    // The transaction is still live here only on the success path, so the commit
                    // happens here, before the connection is closed.
                    if (dbTrans != null)
                        dbTrans.Commit();

                    CloseTableConnection(m_SQLConnection);
                }
            }).ConfigureAwait(false);
        }
        public async Task<StatusCode> SelectAll()
        {
            return await Task.Run<StatusCode>(() =>
            {
                try
                {
                    // Both caches are cleared up front, so a failed read leaves them empty or
                    // partly filled rather than holding the previous results.
                    m_WeightedAuthorities.Clear();
                    m_WeightedAuthoritiesList.Clear();

                    OpenTableConnection(m_SQLConnection);
                    // The query has no ORDER BY, so rows come back in whatever order SQLite
                    // returns them.
                    using (SQLiteCommand command = new SQLiteCommand(SelectAllSQL(), m_SQLConnection))
                    {
                        using (SQLiteDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                WeightedAuthoritiesRecord record = new WeightedAuthoritiesRecord();
                                SetRecord(record, reader);
                                m_WeightedAuthorities.Add(record);
                                m_WeightedAuthoritiesList.Add(record.RegEx);
                            }

                            // An empty table is not an error: it gives NoDataRecords, with both
                            // lists left empty.
                            if (m_WeightedAuthorities.Count > 0)
                                return StatusCode.Successful;
                            else
                                return StatusCode.NoDataRecords;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogMessage("SelectAll", ex);
                    return StatusCode.SQLError;
                }
                finally
                {
                    CloseTableConnection(m_SQLConnection);
                }
            }).ConfigureAwait(false);
        }
        public async Task<StatusCode> TableLoaded()
        {
            return await Task.Run<StatusCode>(() =>
            {
                try
                {
                    OpenTableConnection(m_SQLConnection);
                    using (SQLiteCommand command = new SQLiteCommand(TableLoadedSQL(), m_SQLConnection))
                    {
                        // If the table does not exist, this query throws, which gives SQLError
                        // rather than TableLoadMissing.
                        int numRecords = DatabaseFunction.ToInt32(command.ExecuteScalar(), 0);

                        if (numRecords > 0)
                            return StatusCode.TableLoadExists;
                        else
                            return StatusCode.TableLoadMissing;
                    }
                }
                catch (Exception ex)
                {
                    LogMessage("TableLoaded", ex);
                    return StatusCode.SQLError;
                }
                finally
                {
                    CloseTableConnection(m_SQLConnection);
                }
            }).ConfigureAwait(false);
        }
        public async Task<StatusCode> TruncateTable()
        {
            return await Task.Run<StatusCode>(() =>
            {
                try
                {
                    OpenTableConnection(m_SQLConnection);
                    // SQLite has no TRUNCATE statement; DELETE without a WHERE clause removes
                    // every row and keeps the table.
                    using (SQLiteCommand command = new SQLiteCommand(TruncateTableSQL(), m_SQLConnection))
                    {
                        command.ExecuteNonQuery();
                    };

                    return StatusCode.Successful;
                }
                catch (Exception ex)
                {
                    LogMessage("TruncateTable", ex);
                    return StatusCode.SQLError;
                }
                finally
                {
                    CloseTableConnection(m_SQLConnection);
                }
            }).ConfigureAwait(false);
        }
        public bool TableExists()
        {
            try
            {
                OpenTableConnection(m_SQLConnection);
                using (SQLiteCommand command = new SQLiteCommand(TableExistsSQL(), m_SQLConnection))
                {
                    object result = command.ExecuteScalar();
                    // When the table exists, the query returns its name; otherwise it returns no
                    // row, which ExecuteScalar reports as null.
                    return (result != null && result != DBNull.Value);
                }
            }
            catch (Exception ex)
            {
                LogMessage("TableExists", ex);
                // Unlike the other methods, this one logs the error and then rethrows it to the
                // caller.
                throw;
            }
            finally
            {
                CloseTableConnection(m_SQLConnection);
            }
        }

        public IReadOnlyList<WeightedAuthoritiesRecord> WeightedAuthorities => m_WeightedAuthorities.AsReadOnly();
        public IReadOnlyList<string> WeightedAuthoritiesList => m_WeightedAuthoritiesList.AsReadOnly();

        private void SetRecord(WeightedAuthoritiesRecord record, SQLiteDataReader reader)
        {
            record.Id = DatabaseFunction.ToInt32(reader["Id"], 0);
            // Decodes the Base64 text that LoadTable stored.
            record.RegEx = Conversion.Base64DecodeString(DatabaseFunction.ToString(reader["RegEx"], ""));
        }
        private void LogMessage(string procedureName, Exception ex = null)
        {
            TOAGlobal.LogMessage("WeightedAuthorities.cs", "WeightedAuthoritiesTable", procedureName, ex);
        }

        /// <summary>
        /// An integer PRIMARY KEY column aliases SQLite's rowid, so inserts that omit Id, as
        /// InsertSQL does, get the next value automatically.
        /// </summary>
        private string CreateTableSQL()
        {
            return @"
            CREATE TABLE WeightedAuthorities
            (
                Id integer PRIMARY KEY,
                RegEx text NOT NULL
            );
            ".Trim();
        }
        private string TableExistsSQL()
        {
            return @"
            SELECT 
                Name
            FROM 
                Sqlite_Master 
            WHERE 
                Type = 'table' AND
                Name = 'WeightedAuthorities';";
        }

        private string InsertSQL()
        {
            return @"
            INSERT INTO WeightedAuthorities
            (
                RegEx
            )
            VALUES
            (
                @RegEx
            );
            ".Trim();
        }
        private string SelectAllSQL()
        {
            return @"
            SELECT
                Id,
                RegEx
            FROM
                WeightedAuthorities
            ".Trim();
        }
        private string TableLoadedSQL()
        {
            return @"
            SELECT
                COUNT(1)
            FROM
                WeightedAuthorities;
            ".Trim();
        }
        private string TruncateTableSQL()
        {
            return @"
            DELETE FROM WeightedAuthorities;
            ".Trim();
        }
    }
}
