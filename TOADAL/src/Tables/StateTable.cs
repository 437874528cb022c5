/*
 * Creates, fills and queries the State table, which holds a code, a name and a two-letter
 * abbreviation for each state. Like the options table, it opens the shared connection per call and
 * closes it in a finally block. LoadTable reduces state-and-county rows to one insert per state
 * inside a transaction. Every select joins StateOptions and keeps only states whose options row
 * has StateActive = 1, so that table must exist and hold data before any state is returned. State
 * code 0 and the abbreviation US are answered with a fixed federal record, built without touching
 * the database.
 */
#region Imports

using WellaRio.Database;
using WellaRio.Processing;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Threading.Tasks;
using TOADAL.Classes;
using TOAAddInGlobals;
using TOAAddInGlobals.DALModels;
using TOAAddInGlobals.Models;

#endregion Imports

namespace TOADAL.Tables
{
    public class StateTable : BaseConnection
    {
        /// <summary>
        /// Supplied by the caller and shared by every method, each of which opens it on entry and
        /// closes it in its finally block.
        /// </summary>
        private readonly SQLiteConnection m_SQLConnection;

        public StateTable(SQLiteConnection sqlConnection)
        {
            m_SQLConnection = sqlConnection;
        }

        /// <summary>
        /// Without IF NOT EXISTS, calling this when State already exists throws, which is logged
        /// and returned as StatusCode.Error.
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
        /// All inserts share one transaction. A failed insert, including one rejected by the UNIQUE
        /// name or abbreviation columns, rolls back every row and returns Error; otherwise the
        /// finally block commits.
        /// </summary>
        public async Task<StatusCode> LoadTable(IReadOnlyList<StateCountyData> datasource)
        {
            return await Task.Run(() =>
            {
                SQLiteTransaction transaction = null;
                try
                {
                    OpenTableConnection(m_SQLConnection);
                    transaction = m_SQLConnection.BeginTransaction();

                    // Distinct uses the record type's own equality, which compares only the
                    // abbreviation, so each state is inserted once however many counties it has.
                    // StateName and StateAbbreviation are UNIQUE NOCASE.
                    foreach (StateCountyData @record in datasource.Distinct().OrderBy(record => record.StateName).ThenBy(record => record.CountyName)) 
                    {
                        using SQLiteCommand sqlCommand = new SQLiteCommand(InsertTableSQL(), m_SQLConnection);
                        sqlCommand.Parameters.AddWithValue("@StateCode", @record.StateCode);
                        sqlCommand.Parameters.AddWithValue("@StateName", @record.StateName);
                        sqlCommand.Parameters.AddWithValue("@StateAbbreviation", @record.StateAbbreviation);
                        // A zero row count becomes an exception so the catch block rolls back the
                        // whole load.
                        if (sqlCommand.ExecuteNonQuery() == 0)
                            throw new System.Exception();
                    }
                    return StatusCode.Okay;
                }
                catch (System.Exception exception)
                {
                    transaction?.Rollback();
                    // Setting the reference to null stops the finally block from committing the
                    // transaction after the rollback.
                    transaction = null;

                    LogMessage("LoadTable", exception);
                    return StatusCode.Error;
                }
                finally
                {
                    // Reached with the transaction still set only on the success path, so the
                    // inserts are committed here.
                    transaction?.Commit();
                    CloseTableConnection(m_SQLConnection);
                }

            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns the active states ordered by name. The list is empty when no state is active and
        /// null when the query throws.
        /// </summary>
        public IReadOnlyList<StateRecord> SelectAll()
        {
            try
            {
                OpenTableConnection(m_SQLConnection);
                using SQLiteCommand sqlCommand = new SQLiteCommand(SelectAllSQL(), m_SQLConnection);
                using SQLiteDataReader reader = sqlCommand.ExecuteReader();
                List<StateRecord> states = new List<StateRecord>();
                while (reader.Read())
                {
                    StateRecord @record = new StateRecord();
                    SetRecord(@record, reader);
                    states.Add(@record);
                }
                return states.AsReadOnly();

            }
            catch (System.Exception exception)
            {
                LogMessage("SelectAll", exception);
                return null;
            }
            finally
            {
                CloseTableConnection(m_SQLConnection);
            }
        }

        /// <summary>
        /// When federal is true, the fixed federal record goes first, ahead of the database rows.
        /// The query has no ORDER BY, so the state rows come in whatever order SQLite returns them.
        /// </summary>
        public async Task<IReadOnlyList<StateRecord>> SelectActiveStatesList(bool federal)
        {
            return await Task.Run(() =>
            {
                try
                {
                    OpenTableConnection(m_SQLConnection);
                    using SQLiteCommand sqlCommand = new SQLiteCommand(SelectActiveStatesListSQL(), m_SQLConnection);
                    using SQLiteDataReader reader = sqlCommand.ExecuteReader();
                    List<StateRecord> states = new List<StateRecord>();

                    if (federal)
                        states.Add(new StateRecord(0, "US", "Federal", "Bluebook"));

                    while (reader.Read())
                    {
                        StateRecord state = new StateRecord();
                        SetRecord(state, reader);
                        states.Add(state);
                    }

                    return states.AsReadOnly();

                }
                catch (System.Exception exception)
                {
                    LogMessage("SelectActiveStatesList", exception);
                    return null;
                }
                finally
                {
                    CloseTableConnection(m_SQLConnection);
                }

            }).ConfigureAwait(false);
        }

        /// <summary>
        /// An abbreviation that TOAGlobal.CompareString matches against "US" returns the federal
        /// record without opening the connection. Otherwise the value is trimmed and upper-cased,
        /// and the SQL upper-cases the stored column, so " ny" matches a stored "NY". An unknown or
        /// inactive state gives null, as does a failed query.
        /// </summary>
        public async Task<StateRecord> SelectByAbbreviation(string abbreviation)
        {
            if (TOAGlobal.CompareString(abbreviation, "US"))
                return new StateRecord(0, "US", "Federal", "Bluebook");

            return await Task.Run(() =>
            {
                try
                {
                    OpenTableConnection(m_SQLConnection);
                    using SQLiteCommand sqlCommand = new SQLiteCommand(SelectByAbbreviationSQL(), m_SQLConnection);
                    sqlCommand.Parameters.AddWithValue("@StateAbbreviation", abbreviation.Trim().ToUpper());
                    using SQLiteDataReader reader = sqlCommand.ExecuteReader();

                    if (reader.Read())
                    {
                        StateRecord @record = new StateRecord();
                        SetRecord(@record, reader);
                        return @record;
                    }
                    else
                        return null;
                }
                catch (System.Exception exception)
                {
                    LogMessage("SelectByAbbreviation", exception);
                    return null;
                }
                finally
                {
                    CloseTableConnection(m_SQLConnection);
                }

            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Code 0 gets the federal record without a query. Any other code returns its active state
        /// row, or null when the row is missing, the state is inactive or the query fails.
        /// </summary>
        public StateRecord SelectByStateCode(int stateCode)
        {
            if (stateCode == 0)
                return new StateRecord(0, "US", "Federal", "Bluebook");

            try
            {
                OpenTableConnection(m_SQLConnection);
                using SQLiteCommand sqlCommand = new SQLiteCommand(SelectByStateCodeSQL(stateCode), m_SQLConnection);
                using SQLiteDataReader reader = sqlCommand.ExecuteReader();

                if (reader.Read())
                {
                    StateRecord @record = new StateRecord();
                    SetRecord(@record, reader);
                    return @record;
                }
                else
                    return null;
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
        /// sqlite_master lists each table once, so a null scalar means State is absent. Errors are
        /// logged and rethrown rather than reported as false.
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
        /// Fills only the columns that SelectStatement returns: the State columns plus the book
        /// name and the citation flags from StateOptions. The CitationUse values set the
        /// AuthorityUse properties.
        /// </summary>
        private void SetRecord(StateRecord @record, SQLiteDataReader reader)
        {
            @record.Id = reader["Id"].ToInt32();
            @record.StateCode = reader["StateCode"].ToInt32();
            @record.StateName = reader["StateName"].ToString("");
            @record.StateAbbreviation = reader["StateAbbreviation"].ToString("");
            @record.StateBookName = reader["StateBookName"].ToString("");
            @record.AuthorityUseItalics = reader["CitationUseItalics"].ToBoolean();
            @record.AuthorityUseUnderLine = reader["CitationUseUnderLine"].ToBoolean();
        }

        private void LogMessage(string procedureName, System.Exception ex = null)
        {
            TOAGlobal.LogMessage("State.cs", "StateTable", procedureName, ex);
        }

        #endregion  Private Methods 

        #region SQL Methods

        /// <summary>
        /// Because the UNIQUE columns compare case-insensitively, inserting "ny" after "NY" is
        /// rejected. StateCode itself carries no constraint, and Id is the rowid alias that SQLite
        /// fills in.
        /// </summary>
        private string CreateTableSQL()
        {
            return @"
            CREATE TABLE State
            (
                Id integer PRIMARY KEY,
                StateCode integer NOT NULL,
                StateName varchar(25) NOT NULL UNIQUE COLLATE NOCASE,
                StateAbbreviation char(2) NOT NULL UNIQUE COLLATE NOCASE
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
                Name = 'State';";
        }

        private string InsertTableSQL()
        {
            return @"
            INSERT INTO State
            (
                StateCode,
                StateName,
                StateAbbreviation
            )
            VALUES
            (
                @StateCode,
                @StateName,
                @StateAbbreviation
            );
            ".Trim();
        }

        /// <summary>
        /// ORDER BY can follow directly because SelectStatement ends with its WHERE clause.
        /// </summary>
        private string SelectAllSQL()
        {
            string sqlStatement = $@"
            {SelectStatement()}
            ORDER BY
                StateName
            ";

            return sqlStatement.Trim();
        }

        /// <summary>
        /// The appended AND condition relies on SelectStatement ending with its WHERE clause, and
        /// it is matched against the upper-cased parameter that SelectByAbbreviation binds.
        /// </summary>
        private string SelectByAbbreviationSQL()
        {
            string sqlStatement = $@"
            {SelectStatement()}
            AND UPPER(tbl1.StateAbbreviation) = @StateAbbreviation
            ";

            return sqlStatement.Trim();
        }

        /// <summary>
        /// stateCode is formatted into the text, so 36 yields AND tbl1.StateCode = 36 after the
        /// StateActive test.
        /// </summary>
        private string SelectByStateCodeSQL(int stateCode)
        {
            string sqlStatement = $@"
            {SelectStatement()}
            AND tbl1.StateCode = {stateCode}
            ";

            return sqlStatement.Trim();
        }

        private string SelectActiveStatesListSQL()
        {
            return SelectStatement();
        }

        /// <summary>
        /// The extra join keeps only states that also have a row in RegularExpression. SELECT
        /// DISTINCT then collapses the repeats that several matching rows would otherwise produce.
        /// </summary>
        private string SelectAvailableStatesSQL()
        {
            string innerJoins = $@"
            INNER JOIN
                RegularExpression tbl3
            ON
                tbl1.StateCode = tbl3.StateCode
            ".Trim();

            return SelectStatement(innerJoins).Trim();
        }

        /// <summary>
        /// Optional joins go between the StateOptions join and the WHERE clause. The statement ends
        /// with WHERE so callers can append AND conditions or ORDER BY. Because the join is an
        /// inner join, a state with no StateOptions row never appears in any result.
        /// </summary>
        private string SelectStatement(string innerJoins = "")
        {
            return $@"
            SELECT DISTINCT
                tbl1.Id,
                tbl1.StateCode,
                tbl1.StateAbbreviation,
                tbl1.StateName,
                tbl2.StateBookName,
                tbl2.CitationUseItalics,
                tbl2.CitationUseUnderLine
            FROM
                State tbl1
            INNER JOIN
                StateOptions tbl2
            ON
                tbl1.StateCode = tbl2.StateCode
            {innerJoins}
            WHERE
                tbl2.StateActive = 1
            ".Trim();
        }

        #endregion SQL Methods
    }
}
