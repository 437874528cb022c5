/*
 * Keeps the Reporter SQLite table, a single text column of reporter entries, together with an
 * in-memory copy of it. LoadTable fills the table from Reporters.txt in a folder, one row per
 * line, inside one transaction. SelectAll reads every row into two cached lists exposed by
 * Reporters and ReportersList, so those properties hold data only after SelectAll has run.
 * TableLoaded, TruncateTable and TableExists count, empty and probe the table. Each method
 * brackets its database work with the BaseConnection open and close counter and logs errors,
 * returning UnhandledCatch except in TableExists, which rethrows.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Threading.Tasks;
using WellaRio.Database;
using WellaRio.Processing;
using TOAAddInGlobals;
using TOAAddInGlobals.DALModels;
using TOADAL.Classes;

namespace TOADAL.Tables
{
   public class ReporterTable : BaseConnection
   {
      #region Private Data

      private readonly SQLiteConnection m_SQLConnection;
      /// <summary>
      /// Cache filled by SelectAll; the 4096 starting capacity only presizes the list and is not a
      /// limit.
      /// </summary>
      private readonly List<ReporterRecord> m_Reporters = new List<ReporterRecord>(4096);
      /// <summary>
      /// Holds the Reporter text of each cached record, at the same index as that record in
      /// m_Reporters.
      /// </summary>
      private readonly List<string> m_ReportersList = new List<string>(4096);

      #endregion

      #region Constructor

      public ReporterTable(SQLiteConnection sqlConnection)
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
      /// Returns UnableToFindReporterTable before touching the connection when the file is missing;
      /// otherwise each line of the file, blank lines included, becomes one row, and all rows are
      /// committed or rolled back together.
      /// </summary>
      public async Task<StatusCode> LoadTable(string folder)
      {
         return await Task.Run(() =>
         {
            var reporterFile = folder + "\\Reporters.txt";

            if (!FileIO.FileExists(reporterFile))
               return StatusCode.UnableToFindReporterTable;

            SQLiteTransaction transaction = null;

            try
            {
               OpenTableConnection(m_SQLConnection);

               transaction = m_SQLConnection.BeginTransaction();

               // ReadAllLines reads the whole file at once, so an unreadable file throws here
               // inside the try and the transaction is rolled back.
               foreach (var iReporter in File.ReadAllLines(reporterFile))
               {
                  using (var sqlCmd = new SQLiteCommand(InsertSQL(), m_SQLConnection))
                  {
                     sqlCmd.Parameters.AddWithValue("@Reporter", iReporter);

                     // Rows affected are not checked; only an exception ends the load and rolls it
                     // back.
                     sqlCmd.ExecuteNonQuery();
                  }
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
               // The transaction is still non-null here only when the loop completed, because
               // catch clears it after rolling back.
               transaction?.Commit();
               CloseTableConnection(m_SQLConnection);
            }
         }).ConfigureAwait(false);
      }

      /// <summary>
      /// Clears both caches before reading, so after an error they may hold no rows or only part of
      /// them. Rows are ordered by Reporter, so both lists share the same sorted order. An empty
      /// table gives TableNotFound rather than Success.
      /// </summary>
      public async Task<StatusCode> SelectAll()
      {
         return await Task.Run(() =>
         {
            try
            {
               m_Reporters.Clear();
               m_ReportersList.Clear();

               OpenTableConnection(m_SQLConnection);

               using (var sqlCmd = new SQLiteCommand(SelectAllSQL(), m_SQLConnection))
               {
                  using (var reader = sqlCmd.ExecuteReader())
                  {
                     while (reader.Read())
                     {
                        var record = new ReporterRecord();

                        SetRecord(record, reader);

                        m_Reporters.Add(record);
                        m_ReportersList.Add(record.Reporter);
                     }
                  }
               }

               return m_Reporters.Count > 0 ? StatusCode.Success : StatusCode.TableNotFound;
            }
            catch (Exception ex)
            {
               LogMessage("SelectAll", ex);
               return StatusCode.UnhandledCatch;
            }
            finally
            {
               CloseTableConnection(m_SQLConnection);
            }
         }).ConfigureAwait(false);
      }

      /// <summary>
      /// RecordFound when the table holds at least one row, RecordNotFound when it is empty.
      /// </summary>
      public async Task<StatusCode> TableLoaded()
      {
         return await Task.Run(() =>
         {
            try
            {
               OpenTableConnection(m_SQLConnection);

               using (var sqlCmd = new SQLiteCommand(TableLoadedSQL(), m_SQLConnection))
               {
                  var value = sqlCmd.ExecuteScalar().ToInt32(0);

                  return value > 0 ? StatusCode.RecordFound : StatusCode.RecordNotFound;
               }
            }
            catch (Exception ex)
            {
               LogMessage("TableLoaded", ex);
               return StatusCode.UnhandledCatch;
            }
            finally
            {
               CloseTableConnection(m_SQLConnection);
            }
         }).ConfigureAwait(false);
      }

      /// <summary>
      /// Deletes every row but leaves the table and the cached lists as they are, so SelectAll must
      /// run again to refresh the cache.
      /// </summary>
      public async Task<StatusCode> TruncateTable()
      {
         return await Task.Run(() =>
         {
            try
            {
               OpenTableConnection(m_SQLConnection);

               using (var sqlCmd = new SQLiteCommand(TruncateTableSQL(), m_SQLConnection))
               {
                  sqlCmd.ExecuteNonQuery();
               }

               return StatusCode.Success;
            }
            catch (Exception ex)
            {
               LogMessage("TruncateTable", ex);
               return StatusCode.UnhandledCatch;
            }
            finally
            {
               CloseTableConnection(m_SQLConnection);
            }
         }).ConfigureAwait(false);
      }

      /// <summary>
      /// True when sqlite_master lists a Reporter table, because ExecuteScalar gives null when no
      /// row matches.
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

      #region Public Properties

      /// <summary>
      /// AsReadOnly wraps the live list without copying, so a view taken earlier shows the contents
      /// loaded by any later SelectAll.
      /// </summary>
      public IReadOnlyList<ReporterRecord> Reporters => m_Reporters.AsReadOnly();

      public IReadOnlyList<string> ReportersList => m_ReportersList.AsReadOnly();

      #endregion

      #region Private Methods

      private void SetRecord(ReporterRecord record, SQLiteDataReader reader)
      {
         record.Id = reader["Id"].ToInt32(0);
         record.Reporter = DatabaseFunction.ToString(reader["Reporter"], "");
      }

      private void LogMessage(string procedureName, Exception ex = null)
      {
         TOAGlobal.LogMessage("Reporters.cs", "ReporterTable", procedureName, ex);
      }

      /// <summary>
      /// Id integer primary key makes Id the rowid, which SQLite assigns because InsertSQL leaves
      /// it out.
      /// </summary>
      private string CreateTableSQL()
      {
         return @"
            CREATE TABLE Reporter
            (
                Id integer primary key,
                Reporter text NOT NULL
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
                Name = 'Reporter';";
      }

      private string InsertSQL()
      {
         return @"
            INSERT INTO Reporter
            (
                Reporter
            )
            VALUES
            (
                @Reporter
            );
            ".Trim();
      }

      private string SelectAllSQL()
      {
         return @"
            SELECT
                Id,
                Reporter
            FROM
                Reporter
            ORDER BY
                Reporter;
            ".Trim();
      }

      private string TableLoadedSQL()
      {
         return @"
            SELECT
                COUNT(1)
            FROM
                Reporter;
            ".Trim();
      }

      private string TruncateTableSQL()
      {
         return @"
            DELETE FROM Reporter;
            ".Trim();
      }

      #endregion
   }
}
