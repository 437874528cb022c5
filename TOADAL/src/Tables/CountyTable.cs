/*
 * Manages the County SQLite table, which holds a state code, county code and county name per row.
 * It can create the table, load it in bulk from StateCountyData in one transaction, insert single
 * rows, check for a county name and read counties back as CountyRecord objects. The async members
 * push their work to the thread pool, while Exists, SelectAvailableCounties and TableExists run on
 * the caller's thread; all of them bracket their work with the BaseConnection open and close
 * counter. Errors are logged and reported as UnhandledCatch or null, except in TableExists, which
 * rethrows.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Threading.Tasks;
using WellaRio.Database;
using WellaRio.Processing;
using TOAAddInGlobals;
using TOAAddInGlobals.DALModels;
using TOAAddInGlobals.Models;

namespace TOADAL.Tables
{
   public class CountyTable : BaseConnection
   {
      #region Private Data

      private readonly SQLiteConnection m_SQLConnection;

      #endregion

      #region Constructor

      public CountyTable(SQLiteConnection sqlConnection)
      {
         m_SQLConnection = sqlConnection;
      }

      #endregion

      #region Public Methods

      public async Task<StatusCode> CreateTable()
      {
         return await Task.Run(() =>
         {
            try
            {
               OpenTableConnection(m_SQLConnection);

               using (var sqlCmd = new SQLiteCommand(CreateTableSQL(), m_SQLConnection))
               {
                  sqlCmd.ExecuteNonQuery();
                  return StatusCode.Success;
               }
            }
            catch (Exception ex)
            {
               LogMessage("CreateTable", ex);
               return StatusCode.UnhandledCatch;
            }
            finally
            {
               CloseTableConnection(m_SQLConnection);
            }
         }).ConfigureAwait(false);
      }

      /// <summary>
      /// Sorts datasource by StateName then CountyName before inserting, so rows receive their
      /// SQLite-assigned Ids in that order; any failed row rolls back the whole batch.
      /// </summary>
      public async Task<StatusCode> LoadTable(IReadOnlyList<StateCountyData> datasource)
      {
         return await Task.Run(() =>
         {
            // Catch resets it to null after rolling back, so the Commit in finally runs only when
            // every insert succeeded.
            SQLiteTransaction transaction = null;

            try
            {
               OpenTableConnection(m_SQLConnection);

               transaction = m_SQLConnection.BeginTransaction();

               // Example: for state B county X and state A counties Z then Y, the insert order is
               // A/Y, A/Z, B/X. A null datasource throws here and is rolled back and logged as
               // UnhandledCatch.
               foreach (var iCounty in datasource.OrderBy(record => record.StateName).ThenBy(record => record.CountyName))
               {
                  using var sqlCmd = new SQLiteCommand(InsertSQL(iCounty), m_SQLConnection);

                  sqlCmd.Parameters.AddWithValue("@CountyName", iCounty.CountyName ?? string.Empty);

                  // The table ignores a row whose state code and county name already exist, so
                  // ExecuteNonQuery returns 0; this throws and rolls back the entire load, so a
                  // datasource with a repeated pair stores nothing.
                  if (sqlCmd.ExecuteNonQuery() == 0)
                     throw new Exception("Error loading Counties");
               }

               return StatusCode.Success;
            }
            catch (Exception ex)
            {
               transaction?.Rollback();
               transaction = null;
               LogMessage("LoadTable", ex);
               return StatusCode.UnhandledCatch;
            }
            finally
            {
               transaction?.Commit();
               CloseTableConnection(m_SQLConnection);
            }
         }).ConfigureAwait(false);
      }

      /// <summary>
      /// Opens the connection itself and then calls RecordExists, which relies on the connection
      /// already being open.
      /// </summary>
      public StatusCode Exists(string countyName)
      {
         try
         {
            OpenTableConnection(m_SQLConnection);

            return RecordExists(countyName);
         }
         catch (Exception ex)
         {
            LogMessage("Exists", ex);
            return StatusCode.UnhandledCatch;
         }
         finally
         {
            CloseTableConnection(m_SQLConnection);
         }
      }

      /// <summary>
      /// A duplicate (StateCode, CountyName) pair is skipped by the table and reported as Failure,
      /// not as an exception.
      /// </summary>
      public async Task<StatusCode> Insert(StateCountyData record)
      {
         return await Task.Run(() =>
         {
            try
            {
               OpenTableConnection(m_SQLConnection);

               using (var sqlCmd = new SQLiteCommand(InsertSQL(record), m_SQLConnection))
               {
                  sqlCmd.Parameters.AddWithValue("@CountyName", record.CountyName ?? string.Empty);

                  return sqlCmd.ExecuteNonQuery() > 0 ? StatusCode.Success : StatusCode.Failure;
               }
            }
            catch (Exception ex)
            {
               LogMessage("Insert", ex);
               return StatusCode.UnhandledCatch;
            }
            finally
            {
               CloseTableConnection(m_SQLConnection);
            }
         }).ConfigureAwait(false);
      }

      /// <summary>
      /// Returns the state's counties sorted by name, an empty list when there are none, and null
      /// after a logged error.
      /// </summary>
      public async Task<IReadOnlyList<CountyRecord>> SelectAllByStateCode(int stateCode)
      {
         return await Task.Run(() =>
         {
            try
            {
               OpenTableConnection(m_SQLConnection);

               // stateCode is an int, so it is formatted straight into the SQL text rather than
               // bound as a parameter.
               using (var sqlCmd = new SQLiteCommand(SelectAllByStateCodeSQL(stateCode), m_SQLConnection))
               {
                  using (var reader = sqlCmd.ExecuteReader())
                  {
                     var counties = new List<CountyRecord>();

                     while (reader.Read())
                     {
                        var record = new CountyRecord();

                        SetRecord(record, reader);

                        counties.Add(record);
                     }

                     return counties.AsReadOnly();
                  }
               }
            }
            catch (Exception ex)
            {
               LogMessage("SelectAllByStateCode", ex);
               return null;
            }
            finally
            {
               CloseTableConnection(m_SQLConnection);
            }
         }).ConfigureAwait(false);
      }

      /// <summary>
      /// Returns the counties of stateCode that have a RegularExpression row with the same state
      /// and county code; a county appears once per matching RegularExpression row, and with no
      /// ORDER BY the order is whatever SQLite yields.
      /// </summary>
      public IReadOnlyList<CountyRecord> SelectAvailableCounties(int stateCode)
      {
         try
         {
            OpenTableConnection(m_SQLConnection);

            using (var sqlCmd = new SQLiteCommand(SelectAvailableCountiesSQL(stateCode), m_SQLConnection))
            {
               using (var reader = sqlCmd.ExecuteReader())
               {
                  var counties = new List<CountyRecord>();

                  while (reader.Read())
                  {
                     var record = new CountyRecord();

                     SetRecord(record, reader);

                     counties.Add(record);
                  }

                  return counties.AsReadOnly();
               }
            }
         }
         catch (Exception ex)
         {
            LogMessage("SelectAvailableCounties", ex);
            return null;
         }
         finally
         {
            CloseTableConnection(m_SQLConnection);
         }
      }

      /// <summary>
      /// True when sqlite_master lists a table named County, since ExecuteScalar gives null when
      /// the query returns no row.
      /// </summary>
      public bool TableExists()
      {
         try
         {
            OpenTableConnection(m_SQLConnection);

            using (var sqlCmd = new SQLiteCommand(TableExistsSQL(), m_SQLConnection))
            {
               return (sqlCmd.ExecuteScalar() != null);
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

      #region Private Methods

      /// <summary>
      /// Does not call OpenTableConnection, so it must be called with the connection already open,
      /// as Exists does.
      /// </summary>
      private StatusCode RecordExists(string countyName)
      {
         try
         {
            using (var sqlCmd = new SQLiteCommand(ExistsSQL(), m_SQLConnection))
            {
               sqlCmd.Parameters.AddWithValue("@CountyName", countyName ?? string.Empty);

               // The count covers every state, so a name present in any state gives RecordFound.
               var value = sqlCmd.ExecuteScalar().ToInt32(0);

               return value > 0 ? StatusCode.RecordFound : StatusCode.RecordNotFound;
            }
         }
         catch (Exception ex)
         {
            LogMessage("RecordExists", ex);
            return StatusCode.UnhandledCatch;
         }
      }

      /// <summary>
      /// The join in SelectAvailableCountiesSQL selects tbl1.Id and the other columns unaliased,
      /// and SetRecord reads them under the plain column names, the same ones
      /// SelectAllByStateCodeSQL returns.
      /// </summary>
      private void SetRecord(CountyRecord record, SQLiteDataReader reader)
      {
         record.Id = reader["Id"].ToInt32(0);
         record.StateCode = reader["StateCode"].ToInt32(0);
         record.CountyCode = reader["CountyCode"].ToInt32(0);
         record.CountyName = DatabaseFunction.ToString(reader["CountyName"], "");
      }

      private void LogMessage(string procedureName, Exception ex = null)
      {
         TOAGlobal.LogMessage("County.cs", "CountyTable", procedureName, ex);
      }

      /// <summary>
      /// UNIQUE(StateCode, CountyName) ON CONFLICT IGNORE skips duplicate inserts instead of
      /// failing them, and NOCASE makes that check ignore ASCII case, so 'Adams' and 'ADAMS' in one
      /// state count as one county.
      /// </summary>
      private string CreateTableSQL()
      {
         return @"
            CREATE TABLE County
            (
                Id integer PRIMARY KEY,
                StateCode integer NOT NULL,
                CountyCode integer NOT NULL,
                CountyName varchar(15) NOT NULL COLLATE NOCASE,

                UNIQUE(StateCode, CountyName) ON CONFLICT IGNORE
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
                Name = 'County';";
      }

      private string ExistsSQL()
      {
         return @"
            SELECT
                COUNT(1)
            FROM
                County
            WHERE
                CountyName = @CountyName;
            ".Trim();
      }

      private string InsertSQL(StateCountyData record)
      {
         return $@"
            INSERT INTO County
            (
                StateCode,
                CountyCode,
                CountyName
            )
            VALUES
            (
                {record.StateCode},
                {record.CountyCode},
                @CountyName
            );
            ".Trim();
      }

      private string SelectAllByStateCodeSQL(int stateCode)
      {
         return $@"
            SELECT
                Id,
                StateCode,
                CountyCode,
                CountyName
            FROM
                County
            Where
                StateCode = {stateCode}
            ORDER BY
                CountyName;
            ".Trim();
      }

      private string SelectAvailableCountiesSQL(int stateCode)
      {
         return $@"
            SELECT
                tbl1.Id,
                tbl1.StateCode,
                tbl1.CountyCode,
                tbl1.CountyName
            FROM
                County tbl1
            INNER JOIN
                RegularExpression tbl2
            ON
                tbl1.StateCode = tbl2.StateCode
            WHERE
                tbl2.StateCode = {stateCode} AND
                tbl1.CountyCode = tbl2.CountyCode
            ".Trim();
      }
      #endregion
   }
}
