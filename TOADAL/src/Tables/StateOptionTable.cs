/*
 * Creates, fills and queries the StateOptions table of a SQLite database through one connection
 * supplied at construction. Each public method opens that connection through the base class, runs
 * its command and closes it in a finally block, and the async methods do that work on the thread
 * pool through Task.Run. CreateTable has to run before LoadTable, which parses StateOptionData.csv
 * from a given folder and inserts every parsed record in one transaction. Failures are logged
 * under the procedure name and reported as a StatusCode or as null, except in TableExists, which
 * logs and rethrows.
 */
#region Imports

using WellaRio.Database;
using WellaRio.Processing;
using System.Data.SQLite;
using System.Threading.Tasks;
using TOADAL.Classes;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;
using System.IO;

#endregion Imports

namespace TOADAL.Tables
{
    public class StateOptionTable : BaseConnection
    {
        /// <summary>
        /// Supplied by the caller and reused by every method, each of which opens it on entry and
        /// closes it in its finally block.
        /// </summary>
        private readonly SQLiteConnection m_SQLConnection;

        public StateOptionTable(SQLiteConnection sqlConnection)
        {
            m_SQLConnection = sqlConnection;
        }

        /// <summary>
        /// The statement has no IF NOT EXISTS, so running it when StateOptions already exists
        /// throws; that is logged and returned as StatusCode.Error, and TableExists can be checked
        /// first.
        /// </summary>
        public async Task<StatusCode> CreateTable()
        {
            return await Task.Run(() =>
            {
                try
                {
                    OpenTableConnection(m_SQLConnection);
                    using SQLiteCommand sqlCommand = new SQLiteCommand(CreateTableSQL(), m_SQLConnection);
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
                    CloseTableConnection(m_SQLConnection);
                }

            }).ConfigureAwait(false);
        }

        /// <summary>
        /// The CSV is parsed before any database work, so a missing or unreadable file returns
        /// StatusCode.NotFound with nothing inserted. The rows then go in as one all-or-nothing
        /// unit: any failure rolls them all back and returns Error, and the finally block commits
        /// only on success.
        /// </summary>
        public async Task<StatusCode> LoadTable(string folder)
        {
            return await Task.Run(async () =>
            {
                SQLiteTransaction transaction = null;
                try
                {
                    string pathName = Path.Combine(folder, "StateOptionData.csv");
                    LoadStateOptionData loadStateOptionData = new LoadStateOptionData(pathName);
                    if (await loadStateOptionData.LoadFile() != StatusCode.Okay)
                        return StatusCode.NotFound;

                    OpenTableConnection(m_SQLConnection);
                    transaction = m_SQLConnection.BeginTransaction();

                    // A new command is built for each record. The boolean options are written as 1
                    // or 0 because their columns are integers, and the CitationUse parameters take
                    // the record's AuthorityUse flags.
                    foreach (StateOptionData @record in loadStateOptionData.StateOptionData)
                    {
                        using SQLiteCommand sqlCommand = new SQLiteCommand(InsertTableSQL(), m_SQLConnection);
                        sqlCommand.Parameters.AddWithValue("@StateCode", @record.StateCode);
                        sqlCommand.Parameters.AddWithValue("@StateBookName", @record.StateBookName);
                        sqlCommand.Parameters.AddWithValue("@CitationUseItalics", @record.AuthorityUseItalics ? 1 : 0);
                        sqlCommand.Parameters.AddWithValue("@CitationUseUnderLine", @record.AuthorityUseUnderLine ? 1 : 0);
                        sqlCommand.Parameters.AddWithValue("@StateActive", @record.StateActive ? 1 : 0);
                        sqlCommand.Parameters.AddWithValue("@CaseSeparateFederalState", @record.CaseSeparateFederalState ? 1 : 0);
                        sqlCommand.Parameters.AddWithValue("@StatuteSeparateFederalState", @record.StatuteSeparateFederalState ? 1 : 0);
                        sqlCommand.Parameters.AddWithValue("@RuleSeparateFederalState", @record.RuleSeparateFederalState ? 1 : 0);
                        sqlCommand.Parameters.AddWithValue("@CaseProcessMode", @record.CaseProcessMode);
                        sqlCommand.Parameters.AddWithValue("@StatuteProcessMode", @record.StatuteProcessMode);
                        sqlCommand.Parameters.AddWithValue("@RuleProcessMode", @record.RuleProcessMode);
                        // A zero row count is turned into an exception so it takes the catch path
                        // and rolls back every row inserted so far.
                        if (sqlCommand.ExecuteNonQuery() == 0)
                            throw new System.Exception("Error Loading Table");
                    }
                    return StatusCode.Okay;

                }
                catch (System.Exception exception)
                {
                    transaction?.Rollback();
                    // Clearing the reference keeps the finally block from committing the
                    // transaction that was just rolled back.
                    transaction = null;

                    LogMessage("LoadTable", exception);
                    return StatusCode.Error;
                }
                finally
                {
                    // On success the transaction is still set and is committed here. On the
                    // NotFound return it was never started, so it is null and nothing is
                    // committed.
                    transaction?.Commit();
                    CloseTableConnection(m_SQLConnection);
                }

            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns an empty StateOptionData when no row matches and null only when the query
        /// throws, so callers can tell "not found" from "failed". Only the first matching row is
        /// read, and StateCode carries no UNIQUE constraint.
        /// </summary>
        public async Task<StateOptionData> SelectByStateCode(int stateCode)
        {
            return await Task.Run(() =>
            {
                try
                {
                    OpenTableConnection(m_SQLConnection);
                    StateOptionData @record = new StateOptionData();
                    using SQLiteCommand sqlCommand = new SQLiteCommand(SelectByStateCodeSQL(stateCode), m_SQLConnection);
                    using SQLiteDataReader reader = sqlCommand.ExecuteReader();
                    if (reader.Read())
                        SetToRecord(@record, reader);

                    return @record;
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

            }).ConfigureAwait(false);
        }

        /// <summary>
        /// sqlite_master has one row per table, so ExecuteScalar returns the name when StateOptions
        /// exists and null when it does not. Unlike the other methods, errors here are logged and
        /// then rethrown instead of becoming a result.
        /// </summary>
        public bool TableExists()
        {
            try
            {
                OpenTableConnection(m_SQLConnection);
                using SQLiteCommand sqlCommand = new SQLiteCommand(TableExistsSQL(), m_SQLConnection);
                return sqlCommand.ExecuteScalar() != null;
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
        /// Reads columns by name, so each one used here must appear in the SELECT list of
        /// SelectByStateCodeSQL. The stored CitationUse columns fill the AuthorityUse properties,
        /// mirroring the mapping in LoadTable.
        /// </summary>
        private void SetToRecord(StateOptionData @record, SQLiteDataReader reader)
        {
            @record.Id = reader["Id"].ToInt32();
            @record.StateCode = reader["StateCode"].ToInt32();
            @record.StateBookName = reader["StateBookName"].ToString("");
            @record.StateActive = reader["StateActive"].ToBoolean();
            @record.AuthorityUseItalics = reader["CitationUseItalics"].ToBoolean();
            @record.AuthorityUseUnderLine = reader["CitationUseUnderLine"].ToBoolean();
            @record.CaseProcessMode = reader["CaseProcessMode"].ToInt32();
            @record.StatuteProcessMode = reader["StatuteProcessMode"].ToInt32();
            @record.RuleProcessMode = reader["RuleProcessMode"].ToInt32();
            @record.CaseSeparateFederalState = reader["CaseSeparateFederalState"].ToBoolean();
            @record.StatuteSeparateFederalState = reader["StatuteSeparateFederalState"].ToBoolean();
            @record.RuleSeparateFederalState = reader["RuleSeparateFederalState"].ToBoolean();
        }

        private void LogMessage(string procedureName, System.Exception ex = null)
        {
            TOAGlobal.LogMessage("StateOption.cs", "StateOptionTable", procedureName, ex);
        }

        #endregion  Private Methods 

        #region SQL Methods

        private string CreateTableSQL()
        {
            // Id is an INTEGER PRIMARY KEY, which SQLite treats as the rowid, so the insert omits
            // it and SQLite assigns the value. StateBookName compares case-insensitively.
            return @"
            CREATE TABLE StateOptions
            (
                Id integer PRIMARY KEY,
                StateCode integer NOT NULL,
                StateBookName varchar(25) NOT NULL COLLATE NOCASE,
                StateActive integer NOT NULL,
                CitationUseItalics integer NOT NULL,
                CitationUseUnderLine integer NOT NULL,
                CaseProcessMode integer NOT NULL,
                StatuteProcessMode integer NOT NULL,
                RuleProcessMode integer NOT NULL, 
                CaseSeparateFederalState integer NOT NULL,
                StatuteSeparateFederalState integer NOT NULL,
                RuleSeparateFederalState integer NOT NULL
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
                Name = 'StateOptions';
            ".Trim();
        }

        private string InsertTableSQL()
        {
            // The values bind to the named parameters that LoadTable adds, so the column order
            // here need not match the table's.
            return @"
            INSERT INTO StateOptions
            (
                StateCode,
                StateBookName,
                CitationUseItalics,
                CitationUseUnderLine,
                StateActive,
                CaseSeparateFederalState,
                StatuteSeparateFederalState,
                RuleSeparateFederalState,
                CaseProcessMode,
                StatuteProcessMode,
                RuleProcessMode
            )
            VALUES
            (
                @StateCode,
                @StateBookName,
                @CitationUseItalics,
                @CitationUseUnderLine,
                @StateActive,
                @CaseSeparateFederalState,
                @StatuteSeparateFederalState,
                @RuleSeparateFederalState,
                @CaseProcessMode,
                @StatuteProcessMode,
                @RuleProcessMode
            );
            ".Trim();
        }

        private string SelectByStateCodeSQL(int stateCode)
        {
            // stateCode is written straight into the statement text; for example, code 6 yields
            // WHERE StateCode = 6.
            string sqlStatement = $@"
            SELECT
                Id,
                StateCode,
                StateBookName,
                CitationUseItalics,
                CitationUseUnderLine,
                StateActive,
                CaseSeparateFederalState,
                StatuteSeparateFederalState,
                RuleSeparateFederalState,
                CaseProcessMode,
                StatuteProcessMode,
                RuleProcessMode
            FROM
                StateOptions
            WHERE
                StateCode = {stateCode}
            ";

            return sqlStatement.Trim();
        }
        #endregion SQL Methods
    }
}
