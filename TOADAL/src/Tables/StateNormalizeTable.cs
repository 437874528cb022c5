/*
 * Creates, fills and reads a SQLite table of per-state, per-county pairs of an expression and its
 * normalized text. Every public method works on the single connection passed to the constructor:
 * it opens the connection on entry and closes it in its finally block. CreateTable must succeed
 * before LoadTable or SelectByStateCode can work, since both use StateNormalizes. CreateTable
 * fails if the table already exists, and TableExists can check for that first. The async methods
 * report failure as a StatusCode, SelectByStateCode reports it as null, and TableExists rethrows.
 */
#region Imports

using WellaRio.Database;
using WellaRio.Processing;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Threading.Tasks;
using TOADAL.Classes;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;
using System.IO;

#endregion Imports

namespace TOADAL.Tables
{
    /// <summary>
    /// Data access for StateNormalizes, the text-normalization expressions for each state and
    /// county, loaded from StateNormalizeData.csv.
    /// </summary>
    public class StateNormalizeTable : BaseConnection
    {
        /// <summary>
        /// Owned by the caller; this class only opens and closes it.
        /// </summary>
        private readonly SQLiteConnection m_SQLConnection;

        public StateNormalizeTable(SQLiteConnection sqlConnection)
        {
            m_SQLConnection = sqlConnection;
        }

        public async Task<StatusCode> CreateTable()
        {
            return await Task.Run(() =>
            {
                try
                {
                    OpenTableConnection(m_SQLConnection);
                    using SQLiteCommand sqlCommand = new SQLiteCommand(CreateTableSQL(), m_SQLConnection);
                    // CREATE TABLE has no IF NOT EXISTS, so a second call throws here and the
                    // catch returns Error.
                    _ = sqlCommand.ExecuteNonQuery();
                    return StatusCode.Okay;
                }
                catch (System.Exception exception)
                {
                    LogMessage("CreateTable", exception);
                    return StatusCode.Error;
                }
                finally
                {
                    // Runs on both the success and the error path, after the return value is
                    // chosen.
                    CloseTableConnection(m_SQLConnection);
                }

            }).ConfigureAwait(false);
        }

        /// <summary>
        /// A missing or unreadable CSV returns NotFound before the connection is opened, so no
        /// transaction is started. Any insert failure rolls back all rows and returns Error.
        /// </summary>
        public async Task<StatusCode> LoadTable(string folder)
        {
            // The lambda is async because LoadFile is awaited inside it.
            return await Task.Run(async () =>
            {
                // Declared outside the try so that the catch and finally blocks can reach it.
                SQLiteTransaction transaction = null;
                try
                {
                    string pathName = Path.Combine(folder, "StateNormalizeData.csv");
                    LoadStateNormalizeData loadStateNormalizeData = new LoadStateNormalizeData(pathName);
                    if (await loadStateNormalizeData.LoadFile() != StatusCode.Okay)
                        return StatusCode.NotFound;

                    OpenTableConnection(m_SQLConnection);
                    // Every insert below joins this one transaction, so the rows are committed
                    // together in finally or none are kept.
                    transaction = m_SQLConnection.BeginTransaction();

                    // Expression has no UNIQUE constraint, so duplicate rows in the CSV are all
                    // stored.
                    foreach (StateNormalizeData @record in loadStateNormalizeData.StateNormalizeData)
                    {
                        using SQLiteCommand sqlCommand = new SQLiteCommand(InsertTableSQL(), m_SQLConnection);
                        sqlCommand.Parameters.AddWithValue("@StateCode", @record.StateCode);
                        sqlCommand.Parameters.AddWithValue("@CountyCode", @record.CountyCode);
                        sqlCommand.Parameters.AddWithValue("@Expression", @record.Expression);
                        sqlCommand.Parameters.AddWithValue("@Normalized", @record.Normalized);
                        // A statement that affects no rows counts as a failure and goes to the
                        // rollback in the catch.
                        if (sqlCommand.ExecuteNonQuery() == 0)
                            throw new System.Exception("Error Loading Table");
                    }
                    // The commit runs in finally after this value is set.
                    return StatusCode.Okay;
                }
                catch (System.Exception exception)
                {
                    // Clearing the transaction after rollback keeps the finally block from
                    // committing it.
                    transaction?.Rollback();
                    transaction = null;

                    LogMessage("LoadTable", exception);
                    return StatusCode.Error;
                }
                finally
                {
                    // After success the transaction is still set and commits here. After a
                    // rollback it is null and nothing happens.
                    transaction?.Commit();
                    CloseTableConnection(m_SQLConnection);
                }

            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns every expression row for one state, in no set order, and an empty list if there
        /// are none. It returns null only when an error occurs.
        /// </summary>
        public List<StateNormalizeData> SelectByStateCode(int stateCode)
        {
            try
            {
                // The using-declared command and reader are disposed when the try block ends,
                // before finally closes the connection.
                OpenTableConnection(m_SQLConnection);
                List<StateNormalizeData> states = new List<StateNormalizeData>();

                using SQLiteCommand sqlCommand = new SQLiteCommand(SelectByStateCodeSQL(stateCode), m_SQLConnection);
                using SQLiteDataReader reader = sqlCommand.ExecuteReader();

                while (reader.Read())
                {
                    StateNormalizeData @record = new StateNormalizeData();
                    SetToRecord(@record, reader);
                    states.Add(@record);
                }

                return states;
            }
            catch (System.Exception exception)
            {
                LogMessage("SelectByStateCode", exception);
                return null;
            }
            finally
            {
                CloseTableConnection(m_SQLConnection);
            }
        }

        /// <summary>
        /// Logs the error and then rethrows it, unlike the other members.
        /// </summary>
        public bool TableExists()
        {
            try
            {
                OpenTableConnection(m_SQLConnection);
                using SQLiteCommand sqlCommand = new SQLiteCommand(TableExistsSQL(), m_SQLConnection);
                // The query returns the table name when the table exists and no row otherwise.
                // ExecuteScalar gives null for no row.
                return (sqlCommand.ExecuteScalar() != null);
            }
            catch (System.Exception exception)
            {
                LogMessage("TableExists", exception);
                throw;
            }
            finally
            {
                CloseTableConnection(m_SQLConnection);
            }
        }

        #region  Private Methods 

        /// <summary>
        /// These column names must match the column list in SelectByStateCodeSQL.
        /// </summary>
        private void SetToRecord(StateNormalizeData @record, SQLiteDataReader reader)
        {
            // Id comes from the INTEGER PRIMARY KEY, which SQLite fills on insert because
            // InsertTableSQL leaves it out.
            @record.Id = reader["Id"].ToInt32();
            @record.StateCode = reader["StateCode"].ToInt32();
            @record.CountyCode = reader["CountyCode"].ToInt32();
            @record.Expression = reader["Expression"].ToString("");
            @record.Normalized = reader["Normalized"].ToString("");
        }

        private void LogMessage(string procedureName, System.Exception ex = null)
        {
            // Every entry names this class and the calling method, with the exception when one is
            // given.
            TOAGlobal.LogMessage("StateNormalize.cs", "StateNormalizeTable", procedureName, ex);
        }

        #endregion  Private Methods 

        #region SQL Methods

        private string CreateTableSQL()
        {
            // Id integer PRIMARY KEY aliases the rowid, so it is assigned automatically. COLLATE
            // NOCASE makes comparisons on Expression and Normalized ignore ASCII case, so "Street"
            // equals "STREET" in a WHERE or ORDER BY.
            return @"
            CREATE TABLE StateNormalizes
            (
                Id integer PRIMARY KEY,
                StateCode integer NOT NULL,
                CountyCode integer NOT NULL,
                Expression varchar(255) NOT NULL COLLATE NOCASE,
                Normalized varchar(255) NOT NULL COLLATE NOCASE
            );
            ".Trim();
        }

        private string TableExistsSQL()
        {
            // Table names in SQLite are case-insensitive, so Sqlite_Master matches sqlite_master.
            // The literal 'StateNormalizes' is compared with the default binary collation, so it
            // must match the created name exactly.
            return @"
            SELECT 
                Name
            FROM 
                Sqlite_Master 
            WHERE 
                Type = 'table' AND
                Name = 'StateNormalizes';
            ".Trim();
        }

        private string InsertTableSQL()
        {
            // The @-named placeholders are bound by LoadTable through AddWithValue, one command
            // per record.
            return @"
            INSERT INTO StateNormalizes
            (
                StateCode,
                CountyCode,
                Expression,
                Normalized
            )
            VALUES
            (
                @StateCode,
                @CountyCode,
                @Expression,
                @Normalized
            );
            ".Trim();
        }

        /// <summary>
        /// stateCode is an int, so formatting it into the SQL text gives only a number.
        /// </summary>
        private string SelectByStateCodeSQL(int stateCode)
        {
            // Only StateCode is filtered, so rows for every county of the state come back. The
            // query has no ORDER BY.
            string sqlStatement = $@"
            SELECT
                Id,
                StateCode,
                CountyCode,
                Expression,
                Normalized
            FROM
                StateNormalizes
            WHERE
                StateCode = {stateCode}
            ";

            // Trim removes the leading newline and indentation that the verbatim string carries.
            return sqlStatement.Trim();
        }

        #endregion SQL Methods
    }
}
