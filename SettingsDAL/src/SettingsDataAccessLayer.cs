/*
 * Opens, creates, closes and deletes a SQLite settings file and reads and writes settings through
 * a shared SettingsTable. Instance builds one object that places the file in the local application
 * data folder. OpenDatabase must run before the setting methods, because it creates the connection
 * and the static Settings table they all call; a missing file is created there, its table built
 * and OnTableCreation raised. Values are written as trimmed strings and converted back to the
 * requested type when read. Most methods catch exceptions and report them as false, a default
 * value or a StatusCode.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.IO;

using WellaRio.Processing;

using System.Data.SQLite;
using SettingsDAL.Tables;
using SettingsDAL.Classes;
using TOAAddInGlobals;

namespace SettingsDAL
{
    public class SettingsDataAccessLayer : IDisposable
    {
        #region Fields / Properties

        /// <summary>
        /// Settings table.
        /// </summary>
        static private SettingsTable Settings { get; set; } = null;

        /// <summary>
        /// Synchronization object
        /// </summary>
        static private readonly object m_Lock               = new object();

        /// <summary>
        /// SettingsDataAccessLayer instance object.
        /// </summary>
        static private SettingsDataAccessLayer m_Instance   = null;

        #endregion

        #region Constants

        /// <summary>
        /// File name of the settings database; LocalFolder is the subfolder under local application
        /// data.
        /// </summary>
        private const string Database                       = "CyvitiaSettings.db";
        private const string LocalFolder                    = "Cyvitia";

        #endregion

        #region NotifyHandler

        public delegate void NotifyHandler();

        /// <summary>
        /// Raised only when OpenDatabase has just created the file and CreateTable returned
        /// NotifySuccess.
        /// </summary>
        public event NotifyHandler                          OnTableCreation          = null;

        #endregion

        #region Private Fields

        /// <summary>
        /// Null until InitializeDatabaseConnection runs; CloseDatabase sets it back to null, which
        /// makes IsInitialized false so the next OpenDatabase builds a new connection.
        /// </summary>
        private SQLiteConnection        m_SQLConnection     = null;
        private volatile bool           m_Disposed          = false;

        #endregion

        #region Properties

        /// <summary>
        /// Always the local application data folder plus LocalFolder, whatever folder the
        /// constructor was given for the database file.
        /// </summary>
        public string UserDataFolder { get; }               = "";
        public string ExecutionFolder { get; private set; } = "";
        public string UserDatabaseFilename { get; private set; } = "";
        public bool IsDatabaseOpen { get; private set; }    = false;

        #endregion

        #region Constructor / Destructor

        /// <summary>
        /// Only the second argument decides where the file lives: "C:\Data" gives
        /// "C:\Data\CyvitiaSettings.db"; databaseFolder is only stored as ExecutionFolder.
        /// </summary>
        public SettingsDataAccessLayer(string databaseFolder, string userDatabaseFolder)
        {
            ExecutionFolder         = databaseFolder;
            UserDatabaseFilename    = Path.Combine(userDatabaseFolder, Database);
            UserDataFolder          = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), LocalFolder);
        }

        /// <summary>
        /// Runs Dispose(false), which only marks the object disposed and leaves the connection
        /// alone.
        /// </summary>
        ~SettingsDataAccessLayer()
        {
            Dispose(false);
        }

        #endregion

        #region Singleton Pattern

        static public SettingsDataAccessLayer Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    lock (m_Lock)
                    {
                        string codeBase                 = new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath;
                        string databaseFolder           = Path.GetDirectoryName(codeBase);
                        string userDataFolder           = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), LocalFolder);

                        m_Instance                      = new SettingsDataAccessLayer(databaseFolder, userDataFolder);
                    }
                }

                return m_Instance;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Status handling: DatabaseCreated leads to CreateTable and returns that result; any other
        /// code besides NotifySuccess becomes AssignmentError. IsDatabaseOpen becomes true only
        /// when the final status is NotifySuccess.
        /// </summary>
        public StatusCode OpenDatabase()
        {
            try
            {
                // If Database does not exist, Database will be created
                StatusCode  returnCode = InitializeDatabaseConnection();

                // Settings is static, so this replaces the table for every instance; it happens on
                // each call, even when initialization failed, and must precede CreateTable, which
                // calls through it.
                Settings               = new SettingsTable(m_SQLConnection);

                if (returnCode == StatusCode.DatabaseCreated)
                {
                    // Table creation
                    returnCode         = CreateTable();

                    // If table creation fails here, the file and connection stay, so a later
                    // OpenDatabase returns NotifySuccess at once and does not retry CreateTable.
                    if (returnCode == StatusCode.NotifySuccess) // Success
                    {
                        OnTableCreation?.Invoke();

                        IsDatabaseOpen = true;
                    }

                    return returnCode;
                }

                else if (returnCode != StatusCode.NotifySuccess) // Other invalid status
                {
                    return StatusCode.AssignmentError;
                }

                IsDatabaseOpen = true;

                return returnCode;
            }

            catch
            {
                return StatusCode.UnhandledException;
            }
        }

        public StatusCode CloseDatabase()
        {
            try
            {
                // After this, calling again with no connection still returns NotifySuccess.
                m_SQLConnection?.Dispose();
                m_SQLConnection = null;

                IsDatabaseOpen = false;

                return StatusCode.NotifySuccess;
            }

            catch
            {
                return StatusCode.UnhandledException;
            }
        }

        public StatusCode DeleteDatabase()
        {
            try
            {
                // Closed first so the connection no longer refers to the file being removed.
                if (IsDatabaseOpen)
                {
                    CloseDatabase();
                }

                // Returns NoDatabase when the file is absent, otherwise DatabaseDeleted or
                // Exception according to whether FileIO.DeleteFile succeeded.
                if (!FileIO.FileExists(UserDatabaseFilename))     // Not Exist
                {
                    return StatusCode.NoDatabase;
                }
                
                // Exists
                return FileIO.DeleteFile(UserDatabaseFilename) ? StatusCode.DatabaseDeleted : StatusCode.Exception;
            }

            catch
            {
                return StatusCode.UnhandledException;
            }
        }

        /// <summary>
        /// Deletes all settings in a Section if no key is supplied.
        /// </summary>
        public bool DeleteSetting(string section, string key = "")
        {
            // Only the section is checked; an empty key goes on to Exists and Delete. Returns
            // false when nothing matches or an exception is thrown.
            if (InvalidParameters(section))
            {
                return false;
            }

            try
            {
                if (Settings.Exists(section, key))
                {
                    return Settings.Delete(section, key);
                }

                return false;
            }

            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Example: SetSetting("Application", "UseTraceLog", true) stores "True", and
        /// GetSetting&lt;bool&gt; with those names converts it back to true. Enums go through
        /// Enum.Parse, which takes a name or a number; other types use Convert.ChangeType. A value
        /// that fails to convert, a missing key or a blank section or key all yield defaultValue.
        /// </summary>
        public T GetSetting<T>(string section, string key, T defaultValue = default)
        {
            if (InvalidParameters(section, key))
            {
                return defaultValue;
            }

            try
            {
                if (Settings.Exists(section, key))
                {
                    SettingRecord settingRecord = Settings.Select(section, key);

                    if (typeof(T).IsEnum)
                    {
                        return (T)Enum.Parse(typeof(T), settingRecord.Value);
                    }

                    return (T)Convert.ChangeType(settingRecord.Value, typeof(T));
                }

                // When the key is missing and T is string, a null default becomes "", so callers
                // get an empty string; the catch path still returns the caller's original default.
                if (defaultValue == null)
                {
                    if (typeof(T) == typeof(string))
                    {
                        defaultValue = (T)Convert.ChangeType("", typeof(T));
                    }
                }

                return defaultValue;
            }

            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// The value is saved as value.ToString(), so a null value throws and is caught as false;
        /// typeof(T).Name, such as "Boolean" or "Int32", is recorded only on insert.
        /// </summary>
        public bool SetSetting<T>(string section, string key, T value)
        {
            if (InvalidParameters(section, key))
            {
                return false;
            }

            try
            {
                if (Settings.Exists(section, key))
                {
                    return Settings.Update<string>(section, key, value.ToString());
                }
                
                return Settings.Insert(new SettingRecord(section, key, value.ToString(), typeof(T).Name));
            }

            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Neither this nor the two enumeration methods below catch exceptions or check parameters,
        /// and all throw NullReferenceException if OpenDatabase has not yet set Settings.
        /// </summary>
        public bool SettingExists(string section, string key = "")
        {
            return Settings.Exists(section, key);
        }

        public List<SettingRecord> EnumerateSection(string section)
        {
            return Settings.EnumerateSection(section);
        }

        public List<string> EnumerateSectionKeys(string section)
        {
            return Settings.EnumerateSectionKeys(section);
        }

        /// <summary>
        /// Only sectionRecords[0].Section is cleared, so all records are expected to share that section.
        /// Values are written back as strings, and the new rows get ValueDataType "String". A
        /// failing SetSetting does not stop the loop, and the result is true once the loop ends.
        /// </summary>
        public bool RestoreSection(List<SettingRecord> sectionRecords)
        {
            if (sectionRecords == null || sectionRecords.Count == 0)
            {
                return false;
            }

            try
            {
                // The result of DeleteSetting is ignored, so a section that is already empty still
                // proceeds to the inserts.
                DeleteSetting(sectionRecords[0].Section);      // Clean slate

                foreach (SettingRecord sectionRecord in sectionRecords)
                {
                    // Since the section was just cleared, each call inserts; if two records share
                    // a key, the later one updates the row the earlier one inserted.
                    SetSetting(sectionRecord.Section, sectionRecord.SettingsKey, sectionRecord.Value);
                }

                return true;
            }

            catch
            {
                return false;
            }
        }

        #endregion

        #region Interface IDisposable Implementation

        public void Dispose()
        {
            Dispose(true);

            // The connection is already closed by Dispose(true), so the finalizer is not needed.
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Private Methods

        private bool IsInitialized => m_SQLConnection != null;

        private StatusCode InitializeDatabaseConnection()
        {
            try
            {
                // An existing connection is reused as is; the file is not checked again.
                if (IsInitialized)
                {
                    return StatusCode.NotifySuccess;
                }

                // Checked before the connection is created, so a file that is missing now leads to
                // DatabaseCreated below.
                bool databaseExists         = FileIO.FileExists(UserDatabaseFilename);

                // When ProcessingFunction.IsUNCPath is true, two more backslashes are prefixed:
                // \\server\share\x.db becomes Data Source=\\\\server\share\x.db.
                string connectionString     = ProcessingFunction.IsUNCPath(UserDatabaseFilename) ? 
                                              @"Data Source=\\" + UserDatabaseFilename : 
                                              @"Data Source=" + UserDatabaseFilename;

                // The connection is only constructed here, not opened; DefaultTimeout is the
                // command timeout in seconds.
                m_SQLConnection = new SQLiteConnection(connectionString)
                {
                    DefaultTimeout = 30             // 30 seconds
                };

                if (!databaseExists)
                {
                    SQLiteConnection.CreateFile(UserDatabaseFilename);  // Create the database but continues to CreateTableStage

                    // DatabaseCreated is not a failure; OpenDatabase uses it as the signal to run
                    // CreateTable on the new, empty file.
                    return StatusCode.DatabaseCreated;
                }

                return StatusCode.NotifySuccess;
            }

            catch
            {
                return StatusCode.UnhandledException;
            }
        }

        private StatusCode CreateTable()
        {
            // Without a connection there is nothing to create the table in, so NoDatabase is
            // returned before Settings is touched.
            if (!IsInitialized)
            {
                return StatusCode.NoDatabase;
            }

            try
            {
                return Settings.CreateTable();
            }

            catch
            {
                return StatusCode.UnhandledException;
            }
        }

        private bool InvalidParameters(string section)
        {
            // A section counts as invalid when TOAGlobal.CompareString matches it to the empty
            // string.
            return TOAGlobal.CompareString(section, "");
        }

        private bool InvalidParameters(string section, string key)
        {
            return InvalidParameters(section) || TOAGlobal.CompareString(key, "");
        }

        private void Dispose(bool disposing)
        {
            // m_Disposed makes repeat calls do nothing; only the Dispose() path, with disposing
            // true, closes the connection.
            if (!m_Disposed)
            {
                if (disposing)
                {
                    CloseDatabase();
                }

                m_Disposed  = true;
            }
        }

        #endregion
    }
}
