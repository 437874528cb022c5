using WellaRio.Processing;
using SettingsDAL;
using SettingsDAL.Classes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using TOAAddInGlobals;
using TOAAddInGlobals.DALModels;
using TOAAddInGlobals.Models;
using TOADAL.Classes;
using TOADAL.Tables;

namespace TOADAL
{
    /// <summary>
    /// Singleton data layer over one SQLite file. Normal opens read the per-user copy read-only. A
    /// rebuild deletes and rewrites the file in the execution folder instead.
    /// </summary>
    public class TOADataAccessLayer : IDisposable
    {
        //---------------------------------------------------------------------------------------
        #region Constructors, Initializer, and Destructor
        //---------------------------------------------------------------------------------------
        private volatile bool m_Disposed = false;

        TOAAddInGlobals.TOACommon Common;
        private const string EncryptedDatabase = "TOA-RegEx.db";
        private const string UnencryptedDatabase = "TOA-Unencrypted-RegEx.db";
        private const string LocalFolder = "Cyvitia";

        /// <summary>
        /// Constructor. Instantiates the TOADataAccessLayer and determines the active database file names
        /// </summary>
        /// <param name="databaseFolder">the initial database folder</param>
        /// <param name="userDatabaseFolder">the user database folder</param>
        public TOADataAccessLayer(string databaseFolder, string userDatabaseFolder)
        {
            ExecutionFolder = databaseFolder;
            UserDatabaseFolder = userDatabaseFolder;

            // Must come after the two folder assignments, because the setter builds
            // DatabaseFilename and UserDatabaseFilename from those folders.
            Encrypted = true;
        }

        /// <summary>
        /// SQLite database folder
        /// </summary>
        public string DatabaseDataSource { get; private set; } = "";

        /// <summary>
        /// Folder containing the table data files
        /// </summary>
        public string TableDataFolder { get; private set; } = "";

        /// <summary>
        /// The current executable folder
        /// </summary>
        public string ExecutionFolder { get; private set; } = "";

        /// <summary>
        /// User specific database folder
        /// </summary>
        public string UserDatabaseFolder { get; private set; } = "";

        /// <summary>
        /// User specific database file
        /// </summary>
        public string UserDatabaseFilename { get; private set; } = "";

        /// <summary>
        /// Database file name based on the Encrypted property
        /// </summary>
        public string DatabaseName { get; private set; } = "";

        /// <summary>
        /// Database file fullpath based on the database folder and Encrypted property
        /// </summary>
        public string DatabaseFilename { get; private set; } = "";

        //---------------------------------------------------------------------------------------
        #region Singleton implementation
        //---------------------------------------------------------------------------------------
        /// <summary>
        /// Singleton instance object
        /// </summary>
        static readonly SettingsDataAccessLayer Settings = SettingsDataAccessLayer.Instance;

        /// <summary>
        /// For thread safety
        /// </summary>
        static readonly object m_Lock = new object();

        /// <summary>
        /// The singleton instance.
        /// </summary>
        static TOADataAccessLayer m_Instance = TOADataAccessLayer.Instance;

        /// <summary>
        /// Gets the instance of the TOADataAccessLayer object.
        /// </summary>
        public static TOADataAccessLayer Instance
        {
            get
            {
                // The static field initializer calls this getter, so the first instance is built
                // when the type initializes. After Clear, the next access repeats the copy.
                if (m_Instance == null)
                {
                    lock (m_Lock)
                    {
                        // The encrypted file name is used here whatever Encrypted is later set to.
                        string ExecutionFilename = EncryptedDatabase;
                        string ExecutionFolder = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
                        string ExecutionFile = Path.Combine(ExecutionFolder, ExecutionFilename);

                        string UserFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), LocalFolder);
                        string UserFile = Path.Combine(UserFolder, ExecutionFilename);

                        // Creates the per-user folder if it is missing and does nothing if it
                        // already exists. It has to exist before the copy into it.
                        Directory.CreateDirectory(UserFolder);

                        // Runs before the instance is built, so the per-user file is in place
                        // before any connection points at it.
                        ProcessingFunction.UpdateFile(ExecutionFile, UserFile);

                        m_Instance = new TOADataAccessLayer(ExecutionFolder, UserFolder);
                    }
                }

                return m_Instance;
            }
        }

        /// <summary>
        /// Clears the DataAccessLayer singleton instance
        /// </summary>
        public static void Clear()
        {
            // Only drops the instance reference. The static connection stays as it was, so a new
            // instance finds IsInitialized already true.
            m_Instance = null;
        }
        #endregion  // Singleton implementation
        //---------------------------------------------------------------------------------------
        #region Static data access methods
        /// <summary>
        /// Gets or sets the Reporter table.
        /// </summary>
        public Tables.ReporterTable ReporterTable { get; set; }

        /// <summary>
        /// Gets the County table.
        /// </summary>
        public Tables.CountyTable CountyTable { get; private set; }

        /// <summary>
        /// Gets or sets the PetitionHistory table.
        /// </summary>
        public Tables.PetitionHistoryTable PetitionHistoryTable { get; set; }

        /// <summary>
        /// Gets or sets the AuthorityCategory table.
        /// </summary>
        public Tables.AuthorityCategoryTable AuthorityCategoryTable { get; set; }

        /// <summary>
        /// Gets the RegularExpressions table.
        /// </summary>
        public Tables.RegularExpressionTable RegularExpressionTable { get; private set; }

        /// <summary>
        /// Gets the State table.
        /// </summary>
        public Tables.StateTable StateTable { get; private set; }

        /// <summary>
        /// Gets the StateOption table.
        /// </summary>
        public Tables.StateOptionTable StateOptionTable { get; private set; }

        /// <summary>
        /// Gets the StateNormalize table.
        /// </summary>
        public Tables.StateNormalizeTable StateNormalizeTable { get; private set; }

        /// <summary>
        /// Gets the WeightedAuthority table.
        /// </summary>
        public Tables.WeightedAuthoritiesTable WeightedAuthoritiesTable { get; private set; }

        /// <summary>
        /// Gets or sets the CurrentCountyRecord property
        /// </summary>
        public CountyRecord CurrentCountyRecord { get; set; }

        /// <summary>
        /// Gets or sets the CurrentRegularExpressionRecord property
        /// </summary>
        public RegularExpressionRecord CurrentRegularExpressionRecord { get; set; }

        /// <summary>
        /// Gets or sets the CurrentStateRecord property
        /// </summary>
        public StateRecord CurrentStateRecord { get; set; }

        /// <summary>
        /// Check if a datatable update is required
        /// </summary>
        public bool IsTableUpdateRequired { get; private set; }

        /// <summary>
        /// Force initilization to use only the user database folder
        /// </summary>
        public bool ForceUserDataFolder { get; set; }

        /// <summary>
        /// Gets or sets the Encrypted flag
        /// Default is true
        /// </summary>
        public bool Encrypted
        {
            get
            {
                return m_Encrypted;
            }
            set
            {
                m_Encrypted = value;

                DatabaseName = m_Encrypted ? EncryptedDatabase : UnencryptedDatabase;

                // Changing Encrypted after a connection exists does not reopen it. For example,
                // false selects "TOA-Unencrypted-RegEx.db" in both folders.
                DatabaseFilename = Path.Combine(ExecutionFolder, DatabaseName);

                UserDatabaseFilename = Path.Combine(UserDatabaseFolder, DatabaseName);
            }
        }

        #endregion  // Static data access methods

        /// <summary>
        /// destructor
        /// </summary>
        ~TOADataAccessLayer()
        {
            Dispose(false);
        }
        #endregion  // Constructors and Initializer
        //---------------------------------------------------------------------------------------

        #region Public Methods
        //---------------------------------------------------------------------------------------
        #region Database Management
        //---------------------------------------------------------------------------------------
        /// <summary>
        /// Checks whether any txt files have later dates than the database file, as a simple check to detect need for table update. Call when bringing up UI
        /// Sets IsTableUpdateRequired to true if any datatable txt files are newer than database file
        /// </summary>
        public async Task CheckTableUpdateRequired()
        {
            // With no table folder there is nothing to compare, so IsTableUpdateRequired keeps its
            // previous value.
            if (string.IsNullOrWhiteSpace(TableDataFolder))
                return;

            await Task.Run(() =>
            {
                try
                {
                    // Starts at MinValue so that an empty folder never reports an update.
                    DateTime txtDateTime = DateTime.MinValue;
                    DirectoryInfo info = new DirectoryInfo(TableDataFolder);
                    foreach (FileInfo file in info.GetFiles("*.txt"))
                    {
                        if (DateTime.Compare(file.LastWriteTime, txtDateTime) > 0)
                            txtDateTime = file.LastWriteTime;
                    }

                    // Compares against the file in the execution folder, not the user copy. If
                    // that path is missing, the returned time is the earliest file time, so any
                    // txt file marks an update as required.
                    DateTime databaseTime = Directory.GetLastWriteTime(DatabaseFilename);

                    IsTableUpdateRequired = (DateTime.Compare(txtDateTime, databaseTime) > 0);
                }
                catch (Exception ex)
                {
                    LogMessage("CheckTableUpdateRequired", ex);

                    // Unlike the other methods, this one rethrows, so callers awaiting it must
                    // handle FileLoadException.
                    throw new FileLoadException("CheckTableUpdateRequired", ex);
                }
            }).ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <summary>
        /// Opens the TOA database
        /// </summary>
        /// <param name="createDatabase">true to create a new database from the table data files</param>
        /// <param name="tableDataFolder">folder containing the table data files</param>
        /// <returns>the resulting status</returns>
        public async Task<StatusCode> OpenDatabase(bool createDatabase = false, string tableDataFolder = "")
        {
            LogMessage("OpenDatabase");

            return await Task.Run(async () =>
            {
                try
                {
                    // The connection must exist before the table objects below are given it.
                    StatusCode statusCode = InitializeDatabaseConnection(createDatabase);
                    if (statusCode != StatusCode.Success)
                    {
                        return StatusCode.Fail;
                    }

                    // Table objects are rebuilt on every call and bound to the shared connection.
                    AuthorityCategoryTable = new AuthorityCategoryTable(m_SQLConnection);
                    RegularExpressionTable = new RegularExpressionTable(m_SQLConnection, Encrypted);
                    StateTable = new StateTable(m_SQLConnection);
                    StateOptionTable = new StateOptionTable(m_SQLConnection);
                    StateNormalizeTable = new StateNormalizeTable(m_SQLConnection);
                    CountyTable = new CountyTable(m_SQLConnection);
                    ReporterTable = new ReporterTable(m_SQLConnection);
                    WeightedAuthoritiesTable = new WeightedAuthoritiesTable(m_SQLConnection);
                    // Takes StateTable, so StateTable has to be constructed first.
                    PetitionHistoryTable = new PetitionHistoryTable(m_SQLConnection, StateTable);

                    // This only checks that the file exists. The connection itself uses the user
                    // file unless a rebuild was requested.
                    if (ForceUserDataFolder)
                        statusCode = FileIO.FileExists(UserDatabaseFilename) ? StatusCode.Success : StatusCode.NoFileFound;
                    else
                        statusCode = FileIO.FileExists(DatabaseFilename) ? StatusCode.Success : StatusCode.NoFileFound;

                    // Create the database tables when there is no database file or when requested
                    if ((statusCode == StatusCode.NoFileFound) || createDatabase)
                    {
                        statusCode = await CreateDatabaseTables(tableDataFolder);
                    }

                    // After a rebuild the in-memory lookups are not loaded. Only a plain open
                    // fills them.
                    if ((statusCode == StatusCode.Success) && !createDatabase)
                    {
                        return await LoadMemoryLookups();
                    }
                    else
                    {
                        return statusCode;
                    }
                }
                catch (Exception ex)
                {
                    LogMessage("OpenDatabase", ex);

                    // Failures come back as a status value and are never thrown.
                    return StatusCode.Exception;
                }
            }).ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <summary>
        /// Closes the currently opened database connection
        /// </summary>
        public StatusCode CloseDatabase()
        {
            LogMessage("CloseDatabase");

            try
            {
                // If no connection was ever created, or it was already closed, the null reference
                // throws here and the method returns Exception.
                m_SQLConnection.Close();
                m_SQLConnection.Dispose();
                m_SQLConnection = null;
                // Forces collection so that undisposed SQLite objects let go of the database file.
                GC.Collect();

                return StatusCode.Success;
            }
            catch (Exception ex)
            {
                LogMessage("CloseDatabase", ex);

                return StatusCode.Exception;
            }
        }

        /// <summary>
        /// Sets current document selections from the document
        /// </summary>
        /// <param name="common">the document selections</param>
        public async Task SetCommon(TOACommon common)
        {
            Common = common;

            // While the database is closed, only Common is stored and its StateOptionData is left
            // unchanged.
            if (Settings.IsDatabaseOpen)
            {
                // Use setting for ruleBook state, not selectedState from document
                int ruleBookSetting = Settings.GetSetting(SettingsCommon.DocumentSection, SettingsCommon.RuleBookKey, 0);

                Common.StateOptionData = await StateOptionTable.SelectByStateCode(ruleBookSetting);

                // Keeps the expression table using the same option data as Common.
                RegularExpressionTable.StateOptionData = Common.StateOptionData;
            }
        }

        /// <summary>
        /// Updates the Common.CurrentStateOptionData and the RegularExpressionTables.StateOptionData for the given state
        /// </summary>
        /// <param name="stateCode">the state code</param>
        public async Task UpdateStateOptionData(int stateCode)
        {
            // Needs SetCommon to have stored a Common with StateOptionData. Asking for the code
            // already selected does nothing and writes no setting.
            if (Common.StateOptionData.StateCode != stateCode)
            {
                // Saved first, so the choice is kept even if the lookup below fails.
                Settings.SetSetting(SettingsCommon.DocumentSection, SettingsCommon.RuleBookKey, stateCode);

                Common.StateOptionData = await StateOptionTable.SelectByStateCode(stateCode);

                RegularExpressionTable.StateOptionData = Common.StateOptionData;
            }

        }
        #endregion  // Database Management
        //---------------------------------------------------------------------------------------

        #region IDisposable
        //---------------------------------------------------------------------------------------
        /// <summary>
        /// Disposes of resources used by this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        //---------------------------------------------------------------------------------------
        #endregion  // Public Methods
        //---------------------------------------------------------------------------------------

        #region Private Methods and Data
        //---------------------------------------------------------------------------------------
        private bool IsInitialized
        {
            get
            {
                return m_SQLConnection != null;
            }
        }

        /// <summary>
        /// Opens the local database connection and optionally creates a new database file
        /// </summary>
        /// <param name="createDatabase">true to create a new database file</param>
        private StatusCode InitializeDatabaseConnection(bool createDatabase)
        {
            LogMessage("InitializeDatabaseConnection");

            try
            {
                // Once a connection object exists, a plain open returns Success without changing
                // it, while a rebuild replaces it with a writable one to the execution-folder file.
                if (IsInitialized && !createDatabase)
                {
                    return StatusCode.Success;
                }

                // A rebuild targets the file beside the assembly, while a normal open uses the
                // per-user copy. When IsUNCPath reports a UNC path, two extra backslashes go in
                // front of the data source.
                string databaseFilename = createDatabase ? DatabaseFilename : UserDatabaseFilename;

                // Open Database file
                string connectionString = ProcessingFunction.IsUNCPath(databaseFilename) ? "Data Source=\\\\" + databaseFilename : "Data Source=" + databaseFilename;
                // Only a rebuild opens the file writable.
                if (!createDatabase)
                    connectionString += ";ReadOnly=True";

                // Not opened here. DefaultTimeout is in seconds.
                m_SQLConnection = new SQLiteConnection(connectionString)
                {
                    DefaultTimeout = 30
                };

                // Get rid of any old database and create a new one if needed
                try
                {
                    // Any error from the delete or create is only logged and Success is still
                    // returned. In that case the failure shows up later, when CreateTables runs.
                    if (createDatabase)
                    {
                        FileIO.DeleteFile(databaseFilename);
                        SQLiteConnection.CreateFile(databaseFilename);
                    }
                }
                catch (Exception ex)
                {
                    LogMessage("InitializeDatabaseConnection", ex);
                }

                return StatusCode.Success;
            }
            catch (Exception ex)
            {
                LogMessage("InitializeDatabaseConnection", ex);

                return StatusCode.Exception;
            }
        }

        /// <summary>
        /// Creates new database tables
        /// </summary>
        /// <param name="tableDataFolder">folder containing the table data files</param>
        private async Task<StatusCode> CreateDatabaseTables(string tableDataFolder)
        {
            LogMessage("CreateDatabaseTables");

            // One flag per table. Every load is attempted even after a failure, then any false
            // flag turns the result into Exception.
            BitArray status = new BitArray(9);
            try
            {
                // Create new tables in created database file
                if (await CreateTables() != StatusCode.Success)
                    return StatusCode.InitError;

                // Plain concatenation with a backslash. An empty folder gives
                // "\StateCountyData.csv", which is at the root of the current drive.
                LoadStateCountyData loadStateCountyData = new LoadStateCountyData(tableDataFolder + @"\StateCountyData.csv");

                if (await loadStateCountyData.LoadFile() != StatusCode.Success)
                    throw new Exception("Initialization failure loading State/County data");

                status[0] = await StateOptionTable.LoadTable(tableDataFolder) == StatusCode.Success;
                // The state and county tables are both filled from the single parsed CSV.
                status[1] = await StateTable.LoadTable(loadStateCountyData.StateCountyData) == StatusCode.Success;
                status[2] = await CountyTable.LoadTable(loadStateCountyData.StateCountyData) == StatusCode.Success;

                status[3] = await AuthorityCategoryTable.LoadTable(tableDataFolder) == StatusCode.Success;
                status[4] = await RegularExpressionTable.LoadTable(tableDataFolder) == StatusCode.Success;
                status[5] = await ReporterTable.LoadTable(tableDataFolder) == StatusCode.Success;
                status[6] = await WeightedAuthoritiesTable.LoadTable(tableDataFolder) == StatusCode.Success;
                status[7] = await PetitionHistoryTable.LoadTable(tableDataFolder) == StatusCode.Success;
                status[8] = await StateNormalizeTable.LoadTable(tableDataFolder) == StatusCode.Success;

                if ((status.Cast<bool>()).Contains(false))
                    throw new Exception("Error initializing database tables");

                return StatusCode.Success;
            }
            catch (Exception ex)
            {
                LogMessage("CreateDatabaseTables", ex);

                return StatusCode.Exception;
            }
        }

        /// <summary>
        /// Load all memory lookups
        /// </summary>
        private async Task<StatusCode> LoadMemoryLookups()
        {
            LogMessage("LoadMemoryLookups");

            try
            {
                BitArray status = new BitArray(2);

                StateTable.TableExists();

                // Only reporters and weighted authorities are cached here.
                status[0] = (await ReporterTable.SelectAll()) == StatusCode.Success;
                status[1] = (await WeightedAuthoritiesTable.SelectAll()) == StatusCode.Success;

                // Any false flag fails the whole load.
                if (status.OfType<bool>().Contains(false))
                {
                    throw new Exception("Error loading Memory Lookups");
                }

                return StatusCode.Success;
            }
            catch (Exception ex)
            {
                LogMessage("LoadMemoryLookups", ex);

                return StatusCode.Exception;
            }
        }

        /// <summary>
        /// Create all data tables in database file
        /// </summary>
        private async Task<StatusCode> CreateTables()
        {
            LogMessage("CreateTables");

            // Tables can only be created once the shared connection object exists.
            if (!IsInitialized)
                return StatusCode.NotInitialized;

            try
            {
                // Every table is attempted, and any failure turns the result into Exception.
                BitArray status = new BitArray(9);

                status[0] = await StateTable.CreateTable() == StatusCode.Success;
                status[1] = await StateOptionTable.CreateTable() == StatusCode.Success;
                status[2] = await CountyTable.CreateTable() == StatusCode.Success;

                status[3] = await AuthorityCategoryTable.CreateTable() == StatusCode.Success;
                status[4] = await RegularExpressionTable.CreateTable() == StatusCode.Success;
                status[5] = await ReporterTable.CreateTable() == StatusCode.Success;
                status[6] = await WeightedAuthoritiesTable.CreateTable() == StatusCode.Success;
                status[7] = await PetitionHistoryTable.CreateTable() == StatusCode.Success;
                status[8] = await StateNormalizeTable.CreateTable() == StatusCode.Success;

                if ((status.Cast<bool>()).Contains(false))
                    throw new Exception("Error creating SQLite tables.");

                return StatusCode.Success;
            }
            catch (Exception ex)
            {
                LogMessage("CreateTables", ex);

                return StatusCode.Exception;
            }
        }

        /// <summary>
        /// Static, so every instance, including one built after Clear, shares this connection.
        /// IsInitialized tests it too.
        /// </summary>
        private static SQLiteConnection m_SQLConnection = null;
        private bool m_Encrypted = true;

        /// <summary>
        /// Dispose of resources used by this object.
        /// </summary>
        /// <param name="disposing">true when called from Dispose</param>
        private void Dispose(bool disposing)
        {
            // Runs once. The finalizer path skips managed cleanup, including closing the
            // connection.
            if (!m_Disposed)
            {
                if (disposing)
                {
                    // Dispose of managed resources.
                    RegularExpressionTable?.Dispose();

                    // Closes the static connection that every instance shares.
                    CloseDatabase();
                }

                m_Disposed = true;
            }
        }

        private void LogMessage(string procedureName, Exception ex = null)
        {
            TOAGlobal.LogMessage("TOADataAccessLayer.cs", "TOADataAccessLayer", procedureName, ex);
        }
        #endregion  // Private Methods and Data
        //---------------------------------------------------------------------------------------
    }
}
