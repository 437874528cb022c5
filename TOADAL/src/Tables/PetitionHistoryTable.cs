/*
 * Keeps a SQLite table of petition history text lines keyed by a two-digit state number, and can
 * create, bulk-load, query, count, clear and check for that table. Every public method opens the
 * connection given to the constructor and closes it in a finally block, so none of them leaves it
 * open. Failures are logged and returned as StatusCode values, except in TableExists, which logs
 * and rethrows. The async methods do their database work inside Task.Run, while SelectByStateId
 * and TableExists run on the caller's thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using WellaRio.Database;
using WellaRio.Processing;
using System.Data.SQLite;
using TOAAddInGlobals;
using TOAAddInGlobals.DALModels;
using DALModels = TOAAddInGlobals.DALModels;

namespace TOADAL.Tables
{
    /// <summary>
    /// Data access for the PetitionHistory table; every SQL text it runs comes from the private
    /// builders at the end of the class.
    /// </summary>
    public class PetitionHistoryTable : BaseConnection
    {
        #region Constructor
        public PetitionHistoryTable(SQLiteConnection sqlConnection, StateTable stateTable)
        {
            m_SQLConnection = sqlConnection;
            m_StateTable = stateTable;
        }
        #endregion

        #region Class Field Variables
        /// <summary>
        /// Shared by every method, each of which opens and closes it around its own work.
        /// </summary>
        private readonly SQLiteConnection m_SQLConnection;
        private readonly StateTable m_StateTable;
        #endregion

        #region Create Table
        /// <summary>
        /// The SQL has no IF NOT EXISTS, so calling this when the table already exists throws
        /// inside SQLite and the method returns Failure.
        /// </summary>
        public async Task<StatusCode> CreateTable()
        {
            return await Task.Run(() =>
            {
                try
                {
                    OpenTableConnection(m_SQLConnection);

                    using (SQLiteCommand command = new SQLiteCommand(CreateTableSQL(), m_SQLConnection))
                    {
                        command.ExecuteNonQuery();
                        return StatusCode.Success;
                    }
                }
                catch (Exception ex)
                {
                    LogMessage("CreateTable", ex);
                    return StatusCode.Failure;
                }
                finally
                {
                    CloseTableConnection(m_SQLConnection);
                }
            }).ConfigureAwait(false);
        }
        #endregion

        #region Load Table
        /// <summary>
        /// A missing folder returns IOFolderDoesNotExist before any task starts. Each matching file
        /// is committed in its own transaction, so if a later file fails, files loaded before it
        /// stay in the table.
        /// </summary>
        public async Task<StatusCode> LoadTable(string folder)
        {
            if (!FileIO.FolderExists(folder))
                return StatusCode.IOFolderDoesNotExist;

            return await Task.Run(async () =>
            {
                SQLiteTransaction transaction = null;

                try
                {
                    // Only files directly in the folder whose names end in PetitionHistory.txt are
                    // considered.
                    List<FileInfo> files = await FileIO.GetFiles(folder, "*PetitionHistory.txt", SearchOption.TopDirectoryOnly);

                    foreach (FileInfo file in files)
                    {
                        // The case-insensitive pattern requires two leading digits followed by a
                        // hyphen, so "05-PetitionHistory.txt" is loaded and a name without the
                        // numeric prefix is skipped without any message.
                        if (Regex.Match(file.Name, @"(?si)^(\d{2})\-\w+.txt").Success)
                        {
                            // Takes the first two characters, which the regex has already checked
                            // are digits; for example, "05-PetitionHistory.txt" gives state 5.
                            int state = Conversion.ToInt32(Path.GetFileNameWithoutExtension(file.Name).Substring(0, 2), int.MaxValue);

                            OpenTableConnection(m_SQLConnection);

                            transaction = m_SQLConnection.BeginTransaction();

                            try
                            {
                                // Each line of the file becomes one row, blank lines included.
                                string[] petitionHistory = File.ReadAllLines(file.FullName);

                                foreach (string line in petitionHistory)
                                {
                                    DALModels.PetitionHistoryRecord record = new DALModels.PetitionHistoryRecord
                                    {
                                        StateId = state,
                                        PetitionHistory = line
                                    };

                                    using (SQLiteCommand cmd = new SQLiteCommand(InsertSQL(), m_SQLConnection))
                                    {
                                        cmd.Parameters.AddWithValue("@StateId", record.StateId);
                                        cmd.Parameters.AddWithValue("@PetitionHistory", record.PetitionHistory);
                                        cmd.ExecuteNonQuery();
                                    }
                                }
                            }
                            catch
                            {
                                transaction.Rollback();
                                transaction = null;
                                throw;
                            }
                            finally
                            {
                                // Runs only when every line of this file was inserted; the
                                // connection is closed after the commit.
                                transaction?.Commit();
                                CloseTableConnection(m_SQLConnection);
                            }
                        }
                    }

                    // Also returned when no file in the folder matched the pattern.
                    return StatusCode.Success;
                }
                catch (Exception ex)
                {
                    LogMessage("LoadTable", ex);
                    return StatusCode.Failure;
                }
            }).ConfigureAwait(false);
        }
        #endregion

        #region Select By State Id
        /// <summary>
        /// Returns the rows for one state together with their text, both sorted longest text first,
        /// so "ab" and "abcd" come back as "abcd", "ab". When no row matches, the lists are null
        /// with DatabaseTableDoesNotContainData, so callers must check the status before using
        /// them.
        /// </summary>
        public (StatusCode status, List<DALModels.PetitionHistoryRecord> records, List<string> lines) SelectByStateId(int stateCode)
        {
            List<DALModels.PetitionHistoryRecord> records = new List<DALModels.PetitionHistoryRecord>();
            List<string> lines = new List<string>();

            try
            {
                OpenTableConnection(m_SQLConnection);

                using (SQLiteCommand command = new SQLiteCommand(SelectByStateIdSQL(), m_SQLConnection))
                {
                    command.Parameters.AddWithValue("@StateId", stateCode);

                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            DALModels.PetitionHistoryRecord record = new DALModels.PetitionHistoryRecord();
                            SetRecord(record, reader);                            
                            records.Add(record);
                            lines.Add(record.PetitionHistory);
                        }

                        if (records.Count > 0)
                        {
                            // The two lists are built side by side and sorted by the same length
                            // with a stable sort, so rows of equal length keep reader order and
                            // records[i] still matches lines[i].
                            records = records.OrderByDescending(item => item.PetitionHistory.Length).ToList();
                            lines = lines.OrderByDescending(item => item.Length).ToList();
                            return (StatusCode.Success, records, lines);
                        }
                        else
                            return (StatusCode.DatabaseTableDoesNotContainData, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage("SelectByStateId", ex);
                return (StatusCode.Failure, null, null);
            }
            finally
            {
                // Runs after the return value has been built and the reader disposed.
                CloseTableConnection(m_SQLConnection);
            }
        }
        #endregion

        #region Table Loaded
        /// <summary>
        /// Counts rows across all states, so one row for any state is enough to report that data is
        /// present.
        /// </summary>
        public async Task<StatusCode> TableLoaded()
        {
            return await Task.Run(() =>
            {
                try
                {
                    OpenTableConnection(m_SQLConnection);

                    using (SQLiteCommand command = new SQLiteCommand(TableLoadedSQL(), m_SQLConnection))
                    {
                        // StatusCode.Successful has the same value as StatusCode.Success, so
                        // callers may compare against either. If ExecuteScalar gives something that
                        // cannot be converted, it is treated as 0, which means no data.
                        return DatabaseFunction.ToInt32(command.ExecuteScalar(), 0) > 0 ? StatusCode.Successful : StatusCode.DatabaseTableDoesNotContainData;
                    }
                }
                catch (Exception ex)
                {
                    LogMessage("TableLoaded", ex);
                    return StatusCode.Failure;
                }
                finally
                {
                    CloseTableConnection(m_SQLConnection);
                }
            }).ConfigureAwait(false);
        }
        #endregion

        #region Truncate Table
        /// <summary>
        /// SQLite has no TRUNCATE statement; an unfiltered DELETE removes every row but keeps the
        /// table and its schema.
        /// </summary>
        public async Task<StatusCode> TruncateTable()
        {
            return await Task.Run(() =>
            {
                try
                {
                    OpenTableConnection(m_SQLConnection);

                    using (SQLiteCommand command = new SQLiteCommand(TruncateTableSQL(), m_SQLConnection))
                    {
                        command.ExecuteNonQuery();
                    }
                    return StatusCode.Success;
                }
                catch (Exception ex)
                {
                    LogMessage("TruncateTable", ex);
                    return StatusCode.Failure;
                }
                finally
                {
                    CloseTableConnection(m_SQLConnection);
                }
            }).ConfigureAwait(false);
        }
        #endregion

        #region Table Exists
        /// <summary>
        /// Looks up the table name in sqlite_master; ExecuteScalar gives null when no row matches,
        /// which means false. Errors are logged and rethrown instead of being mapped to a status.
        /// </summary>
        public bool TableExists()
        {
            try
            {
                OpenTableConnection(m_SQLConnection);

                using (SQLiteCommand command = new SQLiteCommand(TableExistsSQL(), m_SQLConnection))
                {
                    return command.ExecuteScalar() != null;
                }
            }
            catch (Exception ex)
            {
                LogMessage("TableExists", ex);
                throw;
            }
            finally
            {
                CloseTableConnection(m_SQLConnection);
            }
        }
        #endregion

        #region Information
        /// <summary>
        /// Reads columns by name, with 0 and an empty string given as fallbacks for the numeric and
        /// text fields.
        /// </summary>
        private void SetRecord(DALModels.PetitionHistoryRecord record, SQLiteDataReader reader)
        {
            record.Id = DatabaseFunction.ToInt32(reader["Id"], 0);
            record.StateId = DatabaseFunction.ToInt32(reader["StateId"], 0);
            record.PetitionHistory = DatabaseFunction.ToString(reader["PetitionHistory"], "");
        }

        /// <summary>
        /// Tags each log entry with the source file and class names so that only the procedure name
        /// varies between calls.
        /// </summary>
        private void LogMessage(string procedureName, Exception ex = null)
        {
            TOAGlobal.LogMessage(@"PetitionHistory.cs", @"PetitionHistoryTable", procedureName, ex);
        }
        #endregion

        #region SQL Statements
        /// <summary>
        /// An integer PRIMARY KEY column is an alias for SQLite's rowid, so Id is assigned
        /// automatically when InsertSQL leaves it out.
        /// </summary>
        private string CreateTableSQL()
        {
            return @"
            CREATE TABLE PetitionHistory
            (
                Id integer PRIMARY KEY,
                StateId integer NOT NULL,
                PetitionHistory text NOT NULL
            );
            ".Trim();
        }

        /// <summary>
        /// Unlike the other builders this text is not trimmed, which does not change the query.
        /// </summary>
        private string TableExistsSQL()
        {
            return @"
            SELECT 
                Name
            FROM 
                Sqlite_Master 
            WHERE 
                Type = 'table' AND
                Name = 'PetitionHistory';";
        }

        private string InsertSQL()
        {
            return @"
            INSERT INTO PetitionHistory
            (
                StateId,
                PetitionHistory
            )
            VALUES
            (
                @StateId,
                @PetitionHistory
            );
            ".Trim();
        }

        /// <summary>
        /// Has no ORDER BY; SelectByStateId sorts by text length in C# after reading.
        /// </summary>
        private string SelectByStateIdSQL()
        {
            return @"
            SELECT
                Id,
                StateId,
                PetitionHistory
            FROM
                PetitionHistory
            WHERE
                StateId = @StateId;
            ".Trim();
        }

        /// <summary>
        /// Any count above zero makes TableLoaded report data present.
        /// </summary>
        private string TableLoadedSQL()
        {
            return @"
            SELECT
                COUNT(1)
            FROM
                PetitionHistory;
            ".Trim();
        }

        /// <summary>
        /// Used by TruncateTable to empty the table without dropping it, so CreateTable is not
        /// needed before reloading.
        /// </summary>
        private string TruncateTableSQL()
        {
            return @"
            DELETE FROM PetitionHistory;
            ".Trim();
        }
        #endregion
    }
}
