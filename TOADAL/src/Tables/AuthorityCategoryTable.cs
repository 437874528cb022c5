/*
 * Wraps the AuthorityCategory SQLite table: it creates the table, bulk-loads it from a CSV file in
 * one transaction, inserts single rows and reads rows back as AuthorityCategoryData objects. Each
 * public method runs on the thread pool and brackets its work with OpenTableConnection and
 * CloseTableConnection, so this object's counter decides when the shared connection is really
 * opened and closed. Failures are logged through LogMessage and come back as a StatusCode or null
 * rather than as exceptions, so callers must check the result.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Threading.Tasks;
using WellaRio.Database;
using WellaRio.Processing;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;
using TOADAL.Classes;

namespace TOADAL.Tables
{
   public class AuthorityCategoryTable : BaseConnection
   {
      #region Private Data

      /// <summary>
      /// Connection supplied by the caller and kept for the object's lifetime; methods open and
      /// close it through the BaseConnection counter and never dispose it.
      /// </summary>
      private readonly SQLiteConnection m_SQLConnection;

      #endregion

      #region Constructor

      public AuthorityCategoryTable(SQLiteConnection sqlConnection)
      {
         m_SQLConnection = sqlConnection;
      }

      #endregion

      #region Public Methods

      /// <summary>
      /// Issues a plain CREATE TABLE, so calling it when the table already exists makes SQLite
      /// raise an error, which is logged and returned as UnhandledCatch.
      /// </summary>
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
      /// Reads AuthorityCategoryData.csv from the given folder and inserts every row inside one
      /// transaction, so either all rows are stored or none are.
      /// </summary>
      public async Task<StatusCode> LoadTable(string folder)
      {
         return await Task.Run(async () =>
         {
            // Declared outside the try so catch can roll back and finally can commit; catch resets
            // it to null, so finally commits only when the loop finished without an exception.
            SQLiteTransaction transaction = null;

            try
            {
               var loadAuthorityCategoryData = new LoadAuthorityCategoryData(Path.Combine(folder, "AuthorityCategoryData.csv"));

               // The file is parsed before the connection is opened; any result other than Success
               // gives Failure with nothing written.
               if (await loadAuthorityCategoryData.LoadFile() != StatusCode.Success)
                  return StatusCode.Failure;

               OpenTableConnection(m_SQLConnection);

               transaction = m_SQLConnection.BeginTransaction();

               foreach (var iAuthorityCategory in loadAuthorityCategoryData.AuthorityCategoryData)
               {
                  // A new command is built per row because CategoryId is written into the SQL text
                  // as an integer literal; only AuthorityName is bound as a parameter.
                  using var sqlCmd = new SQLiteCommand(InsertSQL(iAuthorityCategory), m_SQLConnection);

                  // A null name is sent as an empty string because the AuthorityName column is NOT
                  // NULL.
                  sqlCmd.Parameters.AddWithValue("@AuthorityName", iAuthorityCategory.AuthorityName ?? string.Empty);

                  // Zero affected rows is turned into an exception so the catch block rolls back
                  // every row inserted so far.
                  if (sqlCmd.ExecuteNonQuery() == 0)
                     throw new Exception("Error loading AuthorityCategory table");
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
      /// Adds one row outside any transaction; SQLite assigns Id, and Success means at least one
      /// row was reported as inserted.
      /// </summary>
      public async Task<StatusCode> Insert(AuthorityCategoryData record)
      {
         return await Task.Run(() =>
         {
            try
            {
               OpenTableConnection(m_SQLConnection);

               using var sqlCmd = new SQLiteCommand(InsertSQL(record), m_SQLConnection);

               sqlCmd.Parameters.AddWithValue("@AuthorityName", record.AuthorityName ?? string.Empty);

               return sqlCmd.ExecuteNonQuery() > 0 ? StatusCode.Success : StatusCode.Failure;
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
      /// Uses only the first row the reader returns whose AuthorityName matches ignoring ASCII
      /// case, so 'police' finds 'Police'; returns null both for no match and after a logged error.
      /// </summary>
      public async Task<AuthorityCategoryData> Select(string categoryName)
      {
         return await Task.Run(() =>
         {
            try
            {
               OpenTableConnection(m_SQLConnection);

               using (var sqlCmd = new SQLiteCommand(SelectSQL(), m_SQLConnection))
               {
                  sqlCmd.Parameters.AddWithValue("@Name", categoryName ?? string.Empty);

                  using (var reader = sqlCmd.ExecuteReader())
                  {
                     if (reader.Read())
                     {
                        var record = new AuthorityCategoryData();

                        SetRecord(record, reader);

                        return record;
                     }
                     else
                        return null;
                  }
               }
            }
            catch (Exception ex)
            {
               LogMessage("Select", ex);
               return null;
            }
            finally
            {
               CloseTableConnection(m_SQLConnection);
            }
         }).ConfigureAwait(false);
      }

      /// <summary>
      /// Returns all rows ordered by AuthorityName, an empty list for an empty table, and null
      /// after a logged error.
      /// </summary>
      public async Task<List<AuthorityCategoryData>> SelectAll()
      {
         return await Task.Run(() =>
         {
            try
            {
               OpenTableConnection(m_SQLConnection);

               using (var sqlCmd = new SQLiteCommand(SelectAllSQL(), m_SQLConnection))
               {
                  using (var reader = sqlCmd.ExecuteReader())
                  {
                     var authorityCategories = new List<AuthorityCategoryData>();

                     while (reader.Read())
                     {
                        var record = new AuthorityCategoryData();

                        SetRecord(record, reader);

                        authorityCategories.Add(record);
                     }

                     return authorityCategories;
                  }
               }
            }
            catch (Exception ex)
            {
               LogMessage("SelectAll", ex);
               return null;
            }
            finally
            {
               CloseTableConnection(m_SQLConnection);
            }
         }).ConfigureAwait(false);
      }

      #endregion

      #region Private Methods

      /// <summary>
      /// The column names read here must match those selected by SelectSQL and SelectAllSQL.
      /// </summary>
      private void SetRecord(AuthorityCategoryData record, SQLiteDataReader reader)
      {
         record.Id = reader["Id"].ToInt32(0);
         record.AuthorityName = DatabaseFunction.ToString(reader["AuthorityName"], "");
         record.CategoryId = reader["CategoryId"].ToInt32(0);
      }

      private void LogMessage(string procedureName, Exception ex = null)
      {
         TOAGlobal.LogMessage("AuthorityCategory.cs", "AuthorityCategoryTable", procedureName, ex);
      }

      /// <summary>
      /// Id integer PRIMARY KEY is the rowid, assigned by SQLite when InsertSQL leaves it out;
      /// NOCASE makes comparison and sorting on AuthorityName ignore ASCII case.
      /// </summary>
      private string CreateTableSQL()
      {
         return @"
            CREATE TABLE AuthorityCategory
            (
                Id integer PRIMARY KEY,
                AuthorityName varchar(25) NOT NULL COLLATE NOCASE,
                CategoryId integer NOT NULL
            );
            ".Trim();
      }

      private string InsertSQL(AuthorityCategoryData record)
      {
         return $@"
            INSERT INTO AuthorityCategory
            (
                AuthorityName,
                CategoryId
            )
            VALUES
            (
                @AuthorityName,
                {record.CategoryId}
            );
            ".Trim();
      }

      /// <summary>
      /// UPPER on both sides gives the case-insensitive match; SQLite's UPPER folds ASCII letters
      /// only.
      /// </summary>
      private string SelectSQL()
      {
         return @"
            SELECT
                Id,
                AuthorityName,
                CategoryId
            FROM
                AuthorityCategory
            WHERE
                UPPER(AuthorityName) = UPPER(@Name);
            ".Trim();
      }

      private string SelectAllSQL()
      {
         return @"
            SELECT
                Id,
                AuthorityName,
                CategoryId
            FROM
                AuthorityCategory
            ORDER BY
                AuthorityName;
            ".Trim();
      }

      #endregion
   }
}
