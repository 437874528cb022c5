/*
 * Wraps the UserSettings table on the connection passed in at construction. Each public method
 * builds its SQL with one of the private string builders, binds named parameters and reads a
 * count, rows or an affected-row total. Insert and the generic Update call Exists and Select
 * first, and each of those does its own OpenConnection and CloseConnection, so one call from the
 * settings layer can open and close the connection several times. ExistsSQL and DeleteSQL share
 * OptionalKey, and AddSectionKeyParameters binds @SettingsKey only when OptionalKey has added that
 * clause.
 */
using System;
using System.Data.SQLite;
using System.Text;
using System.Collections.Generic;

using WellaRio.Processing;
using WellaRio.Database;
using SettingsDAL.Classes;

namespace SettingsDAL.Tables
{
    /// <summary>
    /// Runs each statement on the shared connection, opening it before and closing it after. Every
    /// public method catches exceptions and returns false, null or UnhandledException instead of
    /// throwing.
    /// </summary>
    public class SettingsTable : BaseConnection
    {
        #region Private Fields

        /// <summary>
        /// Set once in the constructor and never replaced. Every method in this class runs its
        /// commands on this one instance.
        /// </summary>
        private readonly SQLiteConnection m_SQLConnection   = null;

        #endregion

        #region Constructor

        public SettingsTable(SQLiteConnection sqlConnection)
        {
            m_SQLConnection     = sqlConnection;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The statement has no IF NOT EXISTS, so running it on a file that already has the table
        /// returns UnhandledException.
        /// </summary>
        public StatusCode CreateTable()
        {
            try
            {
                OpenConnection(m_SQLConnection);

                using (SQLiteCommand command = new SQLiteCommand(CreateTableSQL(), m_SQLConnection))
                {
                    command.ExecuteNonQuery();

                    // The return sits inside both using and try, so the command is disposed first
                    // and the finally block still calls CloseConnection before the status reaches
                    // the caller.
                    return StatusCode.NotifySuccess;
                }
            }

            catch
            {
                return StatusCode.UnhandledException;
            }

            finally
            {
                CloseConnection(m_SQLConnection);
            }
        }

        /// <summary>
        /// An empty or whitespace key tests the whole section. False means either no rows or an
        /// error.
        /// </summary>
        public bool Exists(string section, string key = "")
        {
            try
            {
                OpenConnection(m_SQLConnection);

                // ExistsSQL and AddSectionKeyParameters make the same whitespace test on key, so
                // the SQL never names a parameter that was not bound. For key "  ", the statement
                // ends at "Section = @Section;" and only @Section is added.
                using (SQLiteCommand command = new SQLiteCommand(ExistsSQL(key), m_SQLConnection))
                {
                    AddSectionKeyParameters(command, section, key);

                    // COUNT comes back as a 64-bit integer, hence the conversion.
                    return Convert.ToInt32(command.ExecuteScalar()) > 0;
                }
            }

            catch
            {
                return false;
            }

            finally
            {
                CloseConnection(m_SQLConnection);
            }
        }

        /// <summary>
        /// Returns the first matching row, or null when none matches or on error. Section and key
        /// match case-insensitively through the NOCASE collation.
        /// </summary>
        public SettingRecord Select(string section, string key)
        {
            try
            {
                OpenConnection(m_SQLConnection);

                using (SQLiteCommand command = new SQLiteCommand(SelectSQL(), m_SQLConnection))
                {
                    // The key is bound as given, unlike Exists. An empty key matches only a row
                    // whose SettingsKey is "", so it does not select the whole section.
                    command.Parameters.AddWithValue("@Section", section);
                    command.Parameters.AddWithValue("@SettingsKey", key);

                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        // Only one row is read. The query has no ORDER BY, so if duplicate
                        // section/key rows exist, which of them comes back is not fixed.
                        if (reader.Read())
                        {
                            SettingRecord @record   = new SettingRecord();

                            SetRecord(@record, reader);

                            return @record;
                        }

                        return null;
                    }
                }
            }

            catch
            {
                return null;
            }

            finally
            {
                CloseConnection(m_SQLConnection);
            }
        }

        /// <summary>
        /// Ordered by SettingsKey. An unknown section gives an empty list, while an error gives
        /// null.
        /// </summary>
        public List<SettingRecord> EnumerateSection(string section)
        {
            try
            {
                OpenConnection(m_SQLConnection);

                using (SQLiteCommand command = new SQLiteCommand(EnumerateSectionSQL(), m_SQLConnection))
                {
                    command.Parameters.AddWithValue("@Section", section);

                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        // The list is created only after the query succeeds. A section with no
                        // rows returns it empty.
                        List<SettingRecord> sectionRecords = new List<SettingRecord>();

                        while (reader.Read())
                        {
                            SettingRecord @record   = new SettingRecord();

                            SetRecord(@record, reader);

                            sectionRecords.Add(@record);
                        }

                        return sectionRecords;
                    }
                }
            }

            catch
            {
                return null;
            }

            finally
            {
                CloseConnection(m_SQLConnection);
            }
        }

        /// <summary>
        /// Returns the keys alone, sorted under the column's NOCASE collation, so "alpha", "Beta"
        /// and "gamma" come back in that order. An unknown section gives an empty list, and an
        /// error gives null.
        /// </summary>
        public List<string> EnumerateSectionKeys(string section)
        {
            try
            {
                OpenConnection(m_SQLConnection);

                using (SQLiteCommand command = new SQLiteCommand(EnumerateSectionKeysSQL(), m_SQLConnection))
                {
                    command.Parameters.AddWithValue("@Section", section);

                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        List<string> sectionKeys = new List<string>();

                        while (reader.Read())
                        {
                            sectionKeys.Add(DatabaseFunction.ToString(reader["SettingsKey"], ""));
                        }

                        return sectionKeys;
                    }
                }
            }

            catch
            {
                return null;
            }

            finally
            {
                CloseConnection(m_SQLConnection);
            }
        }

        /// <summary>
        /// The table has no unique constraint, so this check is what keeps each section/key pair to
        /// one row. A duplicate returns false.
        /// </summary>
        public bool Insert(SettingRecord userSettingsRecord)
        {
            try
            {
                // Exists runs as its own open, query and close before the insert opens again. The
                // two statements share no transaction. The check is case-insensitive, so "Theme"
                // blocks "theme". An empty or whitespace SettingsKey is refused whenever the
                // section already has any row, because Exists then tests the whole section.
                if (Exists(userSettingsRecord.Section, userSettingsRecord.SettingsKey))
                {
                    return false;
                }

                OpenConnection(m_SQLConnection);

                using (SQLiteCommand command = new SQLiteCommand(InsertSQL(), m_SQLConnection))
                {
                    command.Parameters.AddWithValue("@Section", userSettingsRecord.Section);
                    command.Parameters.AddWithValue("@SettingsKey", userSettingsRecord.SettingsKey);
                    command.Parameters.AddWithValue("@Value", userSettingsRecord.Value);
                    command.Parameters.AddWithValue("@ValueDataType", userSettingsRecord.ValueDataType);

                    // ExecuteNonQuery returns the number of rows changed, which is 1 for a
                    // successful single-row insert.
                    return command.ExecuteNonQuery() > 0;
                }
            }

            catch
            {
                return false;
            }

            finally
            {
                CloseConnection(m_SQLConnection);
            }
        }

        /// <summary>
        /// Reads the row again to get its Id and ValueDataType, then rewrites every column by Id,
        /// with only Value changed.
        /// </summary>
        public bool Update<T>(string section, string key, T value)
        {
            try
            {
                // Exists and Select are separate round trips. With an empty key, Exists counts the
                // whole section, but Select looks for key "". The null record then throws on the
                // next line and the catch returns false. A null value throws in ToString and also
                // returns false.
                if (Exists(section, key))
                {
                    SettingRecord @record   = Select(section, key);

                    @record.Value           = value.ToString();

                    // The record overload writes back Section and SettingsKey as read from the
                    // row. Updating "theme" when the stored key is "Theme" keeps "Theme".
                    return Update(@record);
                }

                return false;
            }

            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Matches by Id alone. A record left at the default Id of 0 matches no row inserted here,
        /// since SQLite assigns rowids from 1.
        /// </summary>
        public bool Update(SettingRecord userSettingsRecord)
        {
            try
            {
                OpenConnection(m_SQLConnection);

                using (SQLiteCommand command = new SQLiteCommand(UpdateSQL(), m_SQLConnection))
                {
                    command.Parameters.AddWithValue("@Section", userSettingsRecord.Section);
                    command.Parameters.AddWithValue("@SettingsKey", userSettingsRecord.SettingsKey);
                    command.Parameters.AddWithValue("@Value", userSettingsRecord.Value);
                    command.Parameters.AddWithValue("@ValueDataType", userSettingsRecord.ValueDataType);
                    // @Id selects the row. The other four parameters overwrite every column,
                    // including the ones the caller did not change.
                    command.Parameters.AddWithValue("@Id", userSettingsRecord.Id);

                    return command.ExecuteNonQuery() > 0;
                }
            }

            catch
            {
                return false;
            }

            finally
            {
                CloseConnection(m_SQLConnection);
            }
        }

        /// <summary>
        /// An empty or whitespace key deletes every row in the section. Returns false when no row
        /// matched.
        /// </summary>
        public bool Delete(string section, string key = "")
        {
            try
            {
                OpenConnection(m_SQLConnection);

                using (SQLiteCommand command = new SQLiteCommand(DeleteSQL(key), m_SQLConnection))
                {
                    AddSectionKeyParameters(command, section, key);

                    // The affected count can be above one. Deleting a section that holds 3 rows
                    // returns true because 3 > 0.
                    return command.ExecuteNonQuery() > 0;
                }
            }

            catch
            {
                return false;
            }

            finally
            {
                CloseConnection(m_SQLConnection);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Null columns become 0 or "" through the defaults given.
        /// </summary>
        private void SetRecord(SettingRecord @record, SQLiteDataReader reader)
        {
            // Columns are read by name, so every query passed here must return all five of these
            // columns. SelectSQL and EnumerateSectionSQL both list them.
            @record.Id                  = DatabaseFunction.ToInt32 (reader["Id"], 0);
            @record.Section             = DatabaseFunction.ToString(reader["Section"], "");
            @record.SettingsKey         = DatabaseFunction.ToString(reader["SettingsKey"], "");
            @record.Value               = DatabaseFunction.ToString(reader["Value"], "");
            @record.ValueDataType       = DatabaseFunction.ToString(reader["ValueDataType"], "");
        }

        private void AddSectionKeyParameters(SQLiteCommand command, string section, string key)
        {
            command.Parameters.AddWithValue("@Section", section);

            // This test has to stay identical to the one in OptionalKey. If they diverge, the
            // statement and its parameters stop matching and the command fails inside the caller's
            // catch.
            if (!string.IsNullOrWhiteSpace(key))
            {
                command.Parameters.AddWithValue("@SettingsKey", key);
            }
        }

        #region String Builders

        /// <summary>
        /// NOCASE makes "Application" and "application" the same section for ASCII letters. Value
        /// is compared exactly.
        /// </summary>
        private string CreateTableSQL()
        {
            // "integer PRIMARY KEY" makes Id an alias for the rowid, so Insert omits it and SQLite
            // assigns the next number. SQLite does not enforce the varchar(6) length, so a
            // seven-letter type name such as "Boolean" is stored in full.
            return @"
            CREATE TABLE UserSettings
            (
                Id integer PRIMARY KEY,
                Section text NOT NULL COLLATE NOCASE,
                SettingsKey text NOT NULL COLLATE NOCASE,
                Value text NOT NULL,
                ValueDataType varchar(6) NOT NULL
            );
            ".Trim();
        }

        private string ExistsSQL(string key)
        {
            // COUNT(0) counts rows regardless of column values. With key "Theme", the WHERE clause
            // becomes "Section = @Section AND SettingsKey = @SettingsKey;".
            return (@"
            SELECT
                COUNT(0)
            FROM
                UserSettings
            WHERE
                Section = @Section
                " + OptionalKey(key) +
            @"
            ").Trim();
        }

        private string SelectSQL()
        {
            // There is no LIMIT and no ORDER BY. Select reads only the first row the engine
            // returns.
            return @"
            SELECT
                Id,
                Section,
                SettingsKey,
                Value,
                ValueDataType
            FROM
                UserSettings
            WHERE
                Section = @Section AND
                SettingsKey = @SettingsKey
            ".Trim();
        }

        private string EnumerateSectionSQL()
        {
            return @"
            SELECT
                Id,
                Section,
                SettingsKey,
                Value,
                ValueDataType
            FROM
                UserSettings
            WHERE
                Section = @Section
            ORDER BY
                SettingsKey;
            ".Trim();
        }

        private string EnumerateSectionKeysSQL()
        {
            return @"
            SELECT
                SettingsKey
            FROM
                UserSettings
            WHERE
                Section = @Section
            ORDER BY
                SettingsKey;
            ".Trim();
        }

        /// <summary>
        /// The parameter order must match the column list above.
        /// </summary>
        private string InsertSQL()
        {
            // AppendLine puts a line break after each name. SQL treats it as whitespace, so the
            // VALUES list still reads "@Section, @SettingsKey, @Value, @ValueDataType".
            StringBuilder recordBuilder = new StringBuilder();

            recordBuilder.AppendLine("@Section,");
            recordBuilder.AppendLine("@SettingsKey,");
            recordBuilder.AppendLine("@Value,");
            recordBuilder.AppendLine("@ValueDataType");

            return (@"
            INSERT INTO UserSettings
            (
                Section,
                SettingsKey,
                Value,
                ValueDataType
            )
            VALUES
            (
                " + recordBuilder.ToString() +
            @"
            );
            ").Trim(); 
        }

        private string UpdateSQL()
        {
            // All four data columns are written from the record. A record built with only Id and
            // Value set would write its other fields over the stored row.
            return @"
            UPDATE UserSettings
            SET
                Section = @Section,
                SettingsKey = @SettingsKey,
                Value = @Value,
                ValueDataType = @ValueDataType
            WHERE
                Id = @Id
            ".Trim(); 
        }

        private string DeleteSQL(string key)
        {
            // With no key, this deletes every row in the section. OptionalKey supplies either the
            // key filter or just the terminating semicolon.
            return (@"
            DELETE FROM 
                UserSettings
            WHERE
                Section = @Section
                " + OptionalKey(key) +
            @"
            ").Trim();
        }
        #endregion

        /// <summary>
        /// Supplies the closing semicolon in both branches.
        /// </summary>
        private string OptionalKey(string key)
        {
            // A null key counts as absent too, the same as "" or whitespace.
            return string.IsNullOrWhiteSpace(key) ? ";" : @"AND SettingsKey = @SettingsKey;";
        }

        #endregion
    }
}
