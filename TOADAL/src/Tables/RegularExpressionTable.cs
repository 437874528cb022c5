/*
 * Stores, loads and resolves named regular expressions in a SQLite table keyed by state code,
 * county code, category and name index. Pattern text is encrypted or Base64-encoded before it is
 * written and decoded as it is read. LoadTable bulk-imports text files from a folder inside one
 * transaction, inserting one row per description/pattern pair and applying composite indexes from
 * lines that start with '$'. Lookups by code or by name first pick the most specific level that
 * has a row (state and county, state, federal, then generic), then expand @Name@ tokens by
 * resolving each name the same way. Each RegularExpressionRecord read is appended to
 * ExecutionStack once per Id; most public methods open the shared connection, close it in a
 * finally block, and log and return an error value instead of throwing.
 */
using WellaRio.Cryptography;
using WellaRio.Processing;
using WellaRio.Database;
using SettingsDAL;
using SettingsDAL.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using TOAAddInGlobals;
using TOAAddInGlobals.DALModels;
using TOAAddInGlobals.Models;
using Conversion = WellaRio.Processing.Conversion;

namespace TOADAL.Tables
{
    /// <summary>
    /// Table access object for the RegularExpression table. Disposing it releases only the password
    /// and salt SecureStrings; the SQLiteConnection passed to the constructor belongs to the caller
    /// and is never disposed here.
    /// </summary>
    public class RegularExpressionTable : BaseConnection, IDisposable
    {
        // ********************************************************
        #region Public Properties

        public StateOptionData              StateOptionData                 { get; set; } = new StateOptionData();
        /// <summary>
        /// Holds every RegularExpressionRecord read since the last ClearExecutionStack, each Id at
        /// most once, with SortOrder giving the order it was added (1, 2, 3...). A record is added
        /// before its own tokens are resolved, so a parent pattern always sorts ahead of the
        /// patterns it pulls in.
        /// </summary>
        public List<RegularExpressionRecord> ExecutionStack                 { get; } = new List<RegularExpressionRecord>();

        #endregion
        // ********************************************************
        #region Private Constants

        private const int RegExSize = 4096;

        #endregion
        // ********************************************************
        #region Private Variables

        private static readonly         object                  m_Lock                  = new object();

        /// <summary>
        /// Set once by Dispose(bool), so a second Dispose call or the finalizer running after
        /// Dispose does nothing further.
        /// </summary>
        private volatile                bool                    m_Disposed              = false;

        /// <summary>
        /// Settings store used only by GetRuleIndex and UpdateRuleIndex to read and write the
        /// RuleBookIndexNN values.
        /// </summary>
        private readonly                SettingsDataAccessLayer Settings =              SettingsDataAccessLayer.Instance;

        /// <summary>
        /// Shared by every method in this class; operations open and close it through the
        /// BaseConnection helpers rather than creating their own connections.
        /// </summary>
        private readonly                SQLiteConnection        m_SQLConnection;
        /// <summary>
        /// Built once in the constructor from the password and salt values; Encode and Decode use
        /// it only when m_Encrypted is true.
        /// </summary>
        private readonly                Encryption              m_Encryption;
        /// <summary>
        /// Filled by CreatePassword before m_Encryption is built and released in Dispose(true).
        /// </summary>
        private readonly SecureString   m_PasswordString = new SecureString();
        /// <summary>
        /// Filled by CreateSalt before m_Encryption is built and released in Dispose(true).
        /// </summary>
        private readonly SecureString   m_SaltString = new SecureString();
        /// <summary>
        /// Chooses the stored format of the RegularExpression column: encrypted bytes as Base64
        /// when true, Base64 of the plain text when false. Rows must be read with the same setting
        /// they were written with, or Decode fails.
        /// </summary>
        private readonly                bool                    m_Encrypted             = true;

        /// <summary>
        /// Set by SelectRegExByCode when the state code is positive, and cleared by the first
        /// SetRecord(authorityMode, ...) call that sees it. That call then returns the federal base
        /// pattern for the record's category, expanded, instead of the record's own pattern.
        /// </summary>
        private                         bool                    m_FederalSwitch         = false;

        /// <summary>
        /// Number of records in ExecutionStack and the last SortOrder handed out. Zero means
        /// nothing has been read yet, which the recursive selects use to tell a top-level lookup
        /// from a nested token lookup.
        /// </summary>
        private                         int                     m_StackIndex            = 0;

        /// <summary>
        /// Name index requested by SelectRegExByCode or SelectRegExByName. It applies only while
        /// m_StackIndex is 0, so callers must clear the stack first for a nonzero value to take
        /// effect; nested token lookups always use name index 0.
        /// </summary>
        private                         int                     m_NameIndex            = 0;

        #endregion

        // ********************************************************
        #region Main

        public RegularExpressionTable(SQLiteConnection sqlConnection, bool encrypted = true)
        {
            m_SQLConnection = sqlConnection;
            m_Encrypted = encrypted;

            // The password and salt must be filled before the Encryption instance is created,
            // because their plain values are read out on the next line.
            CreatePassword();
            CreateSalt();
            m_Encryption = new Encryption(PasswordValue(), SaltValue());
        }

        /// <summary>
        /// Runs only when Dispose was not called; Dispose(false) only marks the object disposed and
        /// leaves the SecureStrings to their own finalization.
        /// </summary>
        ~RegularExpressionTable()
        {
            Dispose(false);
        }

        #endregion
        // ********************************************************
        #region Dispose Methods

        // Public implementation of Dispose pattern callable by consumers.
        public void Dispose()
        {
            Dispose(true);
            // The SecureStrings were released by Dispose(true), so the finalizer has nothing left
            // to do.
            GC.SuppressFinalize(this);
        }

        #endregion
        // ********************************************************
        #region Public Interface

        public int                              ExecutionStackBaseId            { get; set; }

        /// <summary>
        /// Create Regular Expression table
        /// </summary>
        /// <returns>TaskStatus</returns>
        public async Task<StatusCode>           CreateTable()
        {
            // Runs on a thread-pool thread. The SQL has no IF NOT EXISTS clause, so calling this
            // when the table already exists makes SQLite throw, which is logged and returned as
            // Error.
            return await Task.Run(() =>
            {
                try
                {
                    OpenTableConnection(m_SQLConnection);

                    using (SQLiteCommand sqlCommand = new SQLiteCommand(CreateTableSQL(), m_SQLConnection))
                    {
                        sqlCommand.ExecuteNonQuery();
                        return StatusCode.Success;
                    }
                }
                catch (Exception ex)
                {
                    LogMessage(nameof(CreateTable), ex);
                    return StatusCode.Error;
                }
                finally
                {
                    // Runs on success and on failure, so the connection is closed even when
                    // ExecuteNonQuery throws.
                    CloseTableConnection(m_SQLConnection);
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Load records into Regular Expression table
        /// </summary>
        /// <param name="folder">string</param>
        /// <returns>TaskStatus</returns>
        public async Task<StatusCode>           LoadTable(string folder)
        {
            // We need to make sure the folder exists first before we do anything
            if (!FileIO.FolderExists(folder)) { return StatusCode.FolderNotFound; }

            // All inserts and composite-index updates for every file share one transaction on
            // m_SQLConnection, so a thrown exception anywhere rolls back the whole import.
            return await Task.Run(async () =>
            {
                SQLiteTransaction transaction = null;
                try
                {
                    OpenTableConnection(m_SQLConnection);

                    transaction = m_SQLConnection.BeginTransaction();

                    // Only .txt files directly in the folder are read; subfolders are ignored.
                    var files = await FileIO.GetFiles(folder, "*.txt", SearchOption.TopDirectoryOnly);
                    foreach (var nextFile in files)
                    {
                        // The file name must start with a four-digit code preceded by a minus
                        // sign, or with a five-digit code, followed by a hyphen and a word; the
                        // match ignores case. Files that fail the test are skipped silently.
                        if (Regex.Match(nextFile.Name, @"(?si)^(-?\d{4}|\d{5})\-\w+.txt").Success)
                        {
                            StatusCode statusCode = StatusCode.Success;
                            int nameIndex = 0;
                            int lineCounter = 0;
                            string description = "";
                            string longDescription = "";
                            string regularExpression = "";

                            var fileNameWithoutExtension = Path.GetFileNameWithoutExtension(nextFile.Name);
                            // The name is whatever follows the first six characters. For example,
                            // "12345-Final" gives the name "Final", and "-1000-Generic" gives
                            // "Generic".
                            var name = fileNameWithoutExtension.Substring(6, fileNameWithoutExtension.Length - 6).Trim();
                            // The first two characters are the state code and the next three the
                            // county code. For example, "12345-Final" gives state 12 and county
                            // 345, while "-1000-Generic" gives state -1 and county 0, the generic
                            // level.
                            var stateCode = Conversion.ToInt32(fileNameWithoutExtension.Substring(0, 2), int.MaxValue);
                            var countyCode = Conversion.ToInt32(fileNameWithoutExtension.Substring(2, 3), int.MaxValue);
                            // Looks the file's name up in the AuthorityCategory table, matching
                            // case-insensitively. A missing category or a lookup error leaves 0.
                            var categoryId = SelectCategory(name)?.CategoryId ?? 0;

                            // Read as Windows-1252 rather than the UTF-8 default, so bytes above
                            // 0x7F decode with that code page's characters.
                            string[] lines = File.ReadAllLines(nextFile.FullName, Encoding.GetEncoding("Windows-1252"));
                            foreach (var nextLine in lines)
                            {
                                var currentLine = nextLine.Trim();
                                if (string.IsNullOrWhiteSpace(currentLine)) { continue; }
                                // Lines starting with // are comments in the input file and
                                // produce nothing.
                                if (currentLine.StartsWith("//")) { continue; }
                                // A '$' line has the form "$n | value". It stores value, with all
                                // spaces removed, as the CompositeIndex of the already inserted
                                // row with NameIndex n for this file's codes. For example, "$3 |
                                // 1.2 a" sets "1.2a" on NameIndex 3, so such lines must come after
                                // the pairs they refer to. A NotFound or Error result stops the
                                // whole load.
                                if (currentLine.StartsWith("$"))
                                {
                                    lineCounter = 0;
                                    var parseLine = currentLine.Split('|');
                                    // A '$' line without a '|' is skipped rather than treated as
                                    // an error.
                                    if (parseLine.Length <= 1) { continue; }
                                    var compositeIndex = Conversion.ToInt32(parseLine[0].TrimStart('$').Trim(), 0);
                                    statusCode = UpdateCompositeIndex(stateCode, countyCode, categoryId, compositeIndex, parseLine[1].Replace(" ", "").Trim());
                                    if (statusCode == StatusCode.Success) { continue; }
                                    return statusCode;
                                }

                                // Record lines come in pairs. The first is a description,
                                // optionally written as "short | long"; the second is the pattern
                                // itself or a '#Name' reference. A row is inserted only after the
                                // second line.
                                switch (lineCounter)
                                {
                                    case 0:
                                        // The description is always empty at this point because it
                                        // is cleared after each insert, so the first line of a
                                        // pair is always taken here.
                                        if (string.IsNullOrWhiteSpace(description))
                                        {
                                            lineCounter++;
                                            var parseLine = currentLine.Split('|');
                                            description = parseLine.Length > 1 ? parseLine[0].Trim() : currentLine;
                                            longDescription = parseLine.Length > 1 ? parseLine[1].Trim() : "";
                                        }
                                        // Skips the insert, because a row is written only once the
                                        // pattern line has been read.
                                        continue;
                                    case 1:
                                        // A '#Name' line takes its pattern from Name.txt in the
                                        // same folder, using the second qualifying line of that
                                        // file. A missing file throws, which rolls back the load.
                                        if (currentLine.StartsWith("#"))
                                        {
                                            lineCounter++;
                                            var externalRegexFilename = $"{currentLine.Trim('#')}.txt";
                                            regularExpression = GetFirstRegexFromFile(Path.Combine(folder, externalRegexFilename));
                                        }
                                        else
                                        {
                                            // Pattern lines are taken verbatim after trimming,
                                            // including any '|' characters.
                                            if (!string.IsNullOrWhiteSpace(regularExpression)) { continue; }
                                            lineCounter++;
                                            regularExpression = currentLine;
                                        }
                                        break;
                                }

                                // Generic rows (negative state code) are stored with category 0,
                                // which matches ExpandRegEx using category 0 for generic names.
                                // CompositeIndex starts empty until a later '$' line fills it.
                                var regex = new RegularExpressionRecord()
                                {
                                    StateCode = stateCode,
                                    CountyCode = countyCode,
                                    CategoryId = stateCode > -1 ? categoryId : 0,
                                    Name = name,
                                    NameIndex = nameIndex,
                                    CompositeIndex = "",
                                    Description = description,
                                    LongDescription = longDescription,
                                    RegularExpression = regularExpression
                                };

                                // Insert encodes record.RegularExpression in place. The first
                                // non-success result ends the load with that status.
                                statusCode = Insert(regex);
                                if (statusCode != StatusCode.Success) { return statusCode; }

                                // NameIndex counts pairs within one file starting at 0, so the
                                // first pair in a file is the row that lookups with the default
                                // name index select.
                                nameIndex++;
                                lineCounter = 0;
                                description = "";
                                longDescription = "";
                                regularExpression = "";
                            }
                        }
                    }

                    return StatusCode.Success;
                }
                catch (Exception ex)
                {
                    // Rolls back and nulls the transaction so the finally block does not also try
                    // to commit it.
                    transaction?.Rollback();
                    transaction = null;
                    LogMessage(nameof(LoadTable), ex);
                    return StatusCode.Error;
                }
                finally
                {
                    // Commits whenever the transaction was not rolled back, which includes the
                    // early returns after a failed insert or composite-index update.
                    transaction?.Commit();
                    CloseTableConnection(m_SQLConnection);
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Get the second regular expression line from an external regular expression file
        /// </summary>
        /// <param name="regexFilename">file name</param>
        /// <returns>regular expression; otherwise, empty string</returns>
        private string                          GetFirstRegexFromFile(string regexFilename)
        {
            // Counts lines that are not blank and do not start with //, # or $, and returns the
            // second one counted. In the pair layout that is the pattern line of the first pair.
            // Returns an empty string when the file has fewer than two such lines.
            int recordCounter = 0;

            // Read with File.ReadAllLines' default UTF-8 decoding, unlike the Windows-1252 read
            // used for the main files.
            var lines = File.ReadAllLines(regexFilename);
            foreach (var nextLine in lines)
            {
                var line = nextLine.Trim();
                if (string.IsNullOrEmpty(line)) { continue; }
                if (line.StartsWith("//")) { continue; }
                if (line.StartsWith("#")) { continue; }
                if (line.StartsWith("$")) { continue; }

                recordCounter++;
                if (recordCounter == 2) { return line; }
            }

            return "";
        }

        /// <summary>
        /// Delete the regular expression if it exists
        /// </summary>
        /// <param name="stateCode">state code</param>
        /// <param name="countyCode">county code</param>
        /// <param name="categoryId">amendment category (acceptable, approved, final, lut, etc.)</param>
        /// <returns>TaskStatus</returns>
        public async Task<StatusCode>           Delete(int stateCode, int countyCode = 0, int categoryId = 0)
        {
            return await Task.Run(() =>
            {
                try
                {
                    OpenTableConnection(m_SQLConnection);

                    // A county code or category of 0 or less drops that filter. For example,
                    // Delete(12) removes every row with state 12, and Delete(12, 0, 3) removes
                    // state 12 rows in category 3 across all counties.
                    using (SQLiteCommand sqlCommand = new SQLiteCommand(DeleteSQL(stateCode, countyCode, categoryId), m_SQLConnection))
                    {
                        // NotFound means the statement ran but matched no rows.
                        return (sqlCommand.ExecuteNonQuery() > 0 ? StatusCode.Success : StatusCode.NotFound);
                    }
                }
                catch (Exception ex)
                {
                    LogMessage(nameof(Delete), ex);
                    return StatusCode.Error;
                }
                finally
                {
                    CloseTableConnection(m_SQLConnection);
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Check if the record exists
        /// </summary>
        /// <param name="stateCode">state code</param>
        /// <param name="countyCode">county code</param>
        /// <param name="categoryId">amendment category (acceptable, approved, final, lut, etc.)</param>
        /// <returns>StatusCode</returns>
        public StatusCode                       Exists(int stateCode, int countyCode = 0, int categoryId = 0)
        {
            // Opens the connection itself, then uses RecordExists. StateCountyOverride calls it
            // several times per lookup. Returns Found, RecordNotFound, or Error after logging.
            try
            {
                OpenTableConnection(m_SQLConnection);
                return RecordExists(stateCode, countyCode, categoryId);
            }
            catch (Exception ex)
            {
                LogMessage(nameof(Exists), ex);
                return StatusCode.Error;
            }
            finally
            {
                CloseTableConnection(m_SQLConnection);
            }
        }

        /// <summary>
        /// Check if the record exists
        /// </summary>
        /// <param name="regexName">regular expression name</param>
        /// <param name="stateCode">state code</param>
        /// <param name="countyCode">county code</param>
        /// <returns>StatusCode</returns>
        public StatusCode                       Exists(string regexName, int stateCode, int countyCode = 0)
        {
            // Name overload: the name is compared case-insensitively, the category is not
            // filtered, and a county code of 0 means any county.
            try
            {
                OpenTableConnection(m_SQLConnection);
                return RecordExists(regexName, stateCode, countyCode);
            }
            catch (Exception ex)
            {
                LogMessage(nameof(Exists), ex);
                return StatusCode.Error;
            }
            finally
            {
                CloseTableConnection(m_SQLConnection);
            }
        }

        /// <summary>
        /// Get the starting value for the category rule book index
        /// </summary>
        /// <param name="categoryId">category id</param>
        /// <returns>int</returns>
        public int                              GetRuleIndex(int categoryId)
        {
            // Only categories 1 through 16 have a stored value. The key is zero-padded to two
            // digits, so category 7 reads "RuleBookIndex07". Any other category returns 0 without
            // touching the settings store.
            return ((categoryId > 0) && (categoryId < 17)) ? 
                Settings.GetSetting(SettingsCommon.DocumentSection, $"RuleBookIndex{categoryId:D2}", 0) : 
                0;
        }

        /// <summary>
        /// Update the category rule book index
        /// </summary>
        /// <param name="categoryId">category id</param>
        /// <param name="value">value to save</param>
        public void                             UpdateRuleIndex(int categoryId, int value)
        {
            // Out-of-range categories are ignored silently, mirroring the range used by
            // GetRuleIndex.
            if ((categoryId > 0) && (categoryId < 17))
            {
                Settings.SetSetting(SettingsCommon.DocumentSection, $"RuleBookIndex{categoryId:D2}", value);
            }
        }

        /// <summary>
        /// Check if rule book indexes (composite index) are available
        /// </summary>
        /// <param name="categoryId">category id</param>
        /// <param name="stateCode">state code</param>
        /// <returns>true if available; otherwise, false</returns>
        public bool                             HasRuleBookIndexes(int categoryId, int stateCode)
        {
            try
            {
                OpenTableConnection(m_SQLConnection);

                using (SQLiteCommand sqlCommand = new SQLiteCommand(HasRuleBookIndexesSQL(categoryId, stateCode), m_SQLConnection))
                {
                    // True only when more than one row exists for this exact category and state,
                    // so a single row gives false. Any exception also gives false.
                    return (sqlCommand.ExecuteScalar().ToInt32() > 1);
                }
            }
            catch (Exception ex)
            {
                LogMessage(nameof(HasRuleBookIndexes), ex);
                return false;
            }
            finally
            {
                CloseTableConnection(m_SQLConnection);
            }
        }

        /// <summary>
        /// Insert a new regular expression record
        /// </summary>
        /// <param name="record">Regular expression record</param>
        /// <returns>TaskStatus</returns>
        public StatusCode                       Insert(RegularExpressionRecord record)
        {
            // Does not open or close the connection and relies on the caller having it open, as
            // LoadTable does inside its transaction.
            try
            {
                // Overwrites the caller's record with the encoded text, so after the call
                // record.RegularExpression holds the stored form, not the readable pattern.
                record.RegularExpression = Encode(record.RegularExpression);

                // Numeric fields are formatted into the SQL text; the text fields are bound as
                // parameters by AddRecordParameters. Id is not supplied, so SQLite assigns it
                // through the integer primary key.
                using (SQLiteCommand sqlCommand = new SQLiteCommand(InsertSQL(record), m_SQLConnection))
                {
                    AddRecordParameters(sqlCommand, record);
                    return sqlCommand.ExecuteNonQuery() > 0 ? StatusCode.Success : StatusCode.NotFound;
                }
            }
            catch (Exception ex)
            {
                LogMessage(nameof(Insert), ex);
                return StatusCode.Error;
            }
        }

        /// <summary>
        /// Get the category id of a regular expression by name
        /// </summary>
        /// <param name="categoryName">regular expression name</param>
        /// <param name="stateCode">state code</param>
        /// <param name="countyCode">county code</param>
        /// <returns>category id; -1 on error</returns>
        public int                              SelectCategoryId(string categoryName, int stateCode, int countyCode)
        {
            try
            {
                OpenTableConnection(m_SQLConnection);

                using (SQLiteCommand sqlCommand = new SQLiteCommand(SelectCategoryIdSQL(categoryName, stateCode, countyCode), m_SQLConnection))
                {
                    sqlCommand.Parameters.AddWithValue("@Name", categoryName ?? "");
                    // ExecuteScalar returns the CategoryId of the first matching row. The state
                    // and county codes must match exactly, while the category is not filtered.
                    return sqlCommand.ExecuteScalar().ToInt32();
                }
            }
            catch (Exception ex)
            {
                LogMessage(nameof(SelectCategoryId), ex);
                return -1;
            }
            finally
            {
                CloseTableConnection(m_SQLConnection);
            }
        }

        /// <summary>
        /// Get a list of all regular expression records in the table
        /// </summary>
        /// <returns>Array of RegularExpression records</returns>
        public async Task<IReadOnlyList<RegularExpressionRecord>>   SelectAll()
        {
            // Every row read here also goes through SetRecord, so it is appended to ExecutionStack
            // as well as returned. CompositeIndex and LongDescription are left unset because
            // SetRecord does not read those columns.
            return await Task.Run(() =>
            {
                try
                {
                    OpenTableConnection(m_SQLConnection);

                    var records = new List<RegularExpressionRecord>();

                    using (SQLiteCommand sqlCommand = new SQLiteCommand(SelectAllSQL(), m_SQLConnection))
                    {
                        using (SQLiteDataReader reader = sqlCommand.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                var record = new RegularExpressionRecord();
                                SetRecord(record, reader);
                                records.Add(record);
                            }
                        }
                    }

                    return (records.AsReadOnly());
                }
                catch (Exception ex)
                {
                    LogMessage(nameof(SelectAll), ex);
                    // Null signals an error; an empty table gives an empty list instead.
                    return null;
                }
                finally
                {
                    CloseTableConnection(m_SQLConnection);
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Get a list of all regular expression records by a specific category
        /// </summary>
        /// <param name="categoryId"></param>
        /// <param name="stateCode"></param>
        /// <returns></returns>
        public async Task<IReadOnlyList<RegularExpressionRecord>>   SelectAllByCategory(int categoryId, int stateCode = 0)
        {
            return await Task.Run(() =>
            {
                try
                {
                    OpenTableConnection(m_SQLConnection);

                    var records = new List<RegularExpressionRecord>();

                    // A category of 0 or less selects all rows with a positive category, and a
                    // state code of 0 or less drops the state filter. For example, (0, 12) gives
                    // "WHERE CategoryId > 0 AND StateCode = 12".
                    using (SQLiteCommand sqlCommand = new SQLiteCommand(SelectAllByCategorySQL(categoryId, stateCode), m_SQLConnection))
                    {
                        using (SQLiteDataReader reader = sqlCommand.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                var record = new RegularExpressionRecord();
                                SetRecord(record, reader);
                                records.Add(record);
                            }
                        }
                    }

                    return (records.AsReadOnly());
                }
                catch (Exception ex)
                {
                    LogMessage(nameof(SelectAllByCategory), ex);
                    return null;
                }
                finally
                {
                    CloseTableConnection(m_SQLConnection);
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Get a list of all regular expression records in the table
        /// </summary>
        /// <param name="stateCode"></param>
        /// <returns>Array of RegularExpression records</returns>
        public async Task<IReadOnlyList<RegularExpressionRecord>>   SelectAllByState(int stateCode)
        {
            return await Task.Run(() =>
            {
                try
                {
                    OpenTableConnection(m_SQLConnection);

                    var records = new List<RegularExpressionRecord>();

                    // A state code of 0 or more selects that state only, -1 selects generic rows,
                    // and anything below -1 selects every row with a positive state code.
                    using (SQLiteCommand sqlCommand = new SQLiteCommand(SelectAllByStateSQL(stateCode), m_SQLConnection))
                    {
                        using (SQLiteDataReader reader = sqlCommand.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                var record = new RegularExpressionRecord();
                                SetRecord(record, reader);
                                records.Add(record);
                            }
                        }
                    }

                    return (records.AsReadOnly());
                }
                catch (Exception ex)
                {
                    LogMessage(nameof(SelectAllByState), ex);
                    return null;
                }
                finally
                {
                    CloseTableConnection(m_SQLConnection);
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Get a list of composite indexed regular expression records by composite index by state and category
        /// </summary>
        /// <param name="stateCode"></param>
        /// <returns>List of matching regular expression records</returns>
        public async Task<List<MultiExpressionRecord>> SelectRegexExpressionByState(int stateCode)
        {
            return await Task.Run(() =>
            {
                try
                {
                    OpenTableConnection(m_SQLConnection);

                    // Returns MultiExpressionRecord rows without the pattern column. These rows
                    // are not added to ExecutionStack, because that SetRecord overload does not
                    // call AddToExecutionStack.
                    using (SQLiteCommand sqlCommand = new SQLiteCommand(SelectCategoriesByStateSQL(stateCode), m_SQLConnection))
                    {
                        using (SQLiteDataReader reader = sqlCommand.ExecuteReader())
                        {
                            var records = new List<MultiExpressionRecord>();
                            while (reader.Read())
                            {
                                var record = new MultiExpressionRecord();
                                SetRecord(record, reader);
                                records.Add(record);
                            }
                            return records;
                        }
                    }

                }
                catch (Exception ex)
                {
                    LogMessage(nameof(SelectRegexExpressionByState), ex);
                    return null;
                }
                finally
                {
                    CloseTableConnection(m_SQLConnection);
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Get the regular expression record based on the id
        /// </summary>
        /// <param name="id">record id</param>
        /// <returns>Regular expression record</returns>
        public async Task<RegularExpressionRecord>  SelectById(int id)
        {
            return await Task.Run(() =>
            {
                try
                {
                    OpenTableConnection(m_SQLConnection);

                    // Returns null both when no row has this Id and on error. A found record is
                    // also appended to ExecutionStack.
                    using (SQLiteCommand sqlCommand = new SQLiteCommand(SelectByIdSQL(id), m_SQLConnection))
                    {
                        using (SQLiteDataReader reader = sqlCommand.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                var record = new RegularExpressionRecord();
                                SetRecord(record, reader);
                                return record;
                            }
                            else
                            {
                                return null;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogMessage(nameof(SelectById), ex);
                    return null;
                }
                finally
                {
                    CloseTableConnection(m_SQLConnection);
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Select Regular Expression by code (will check for federal, state, county test result codes)
        /// </summary>
        /// <param name="authorityMode"></param>
        /// <param name="stateCode">State code</param>
        /// <param name="categoryId">Category (Final, Acceptable, Approved, LUT)</param>
        /// <param name="nameIndex">Name index</param>
        /// <param name="countyCode">County code</param>
        /// <param name="expand">Expand all regular expressions</param>
        /// <returns>Regular expression record</returns>
        public string   SelectRegExByCode(AuthorityMode authorityMode, int stateCode, int countyCode, int categoryId, int nameIndex = 0, bool expand = true)
        {
            // Both fields must be set before the lookup because SelectByCodeRecursive reads
            // m_NameIndex and SetRecord reads m_FederalSwitch. For any positive state code, the
            // text returned is the expanded federal pattern of the matched record's category, not
            // that record's own pattern.
            m_NameIndex = nameIndex;
            SetFederalSwitch(stateCode);
            RegularExpressionRecord regexRecord = SelectByCodeBase(authorityMode, stateCode, countyCode, categoryId, expand);
            // Empty string when no level has a row or the lookup failed; otherwise the pattern is
            // passed through ExpandRegexSpaces.
            return regexRecord?.RegularExpression.ExpandRegexSpaces() ?? "";
        }

        /// <summary>
        /// Select Regular Expression by name (will check for federal, state, county test result codes)
        /// </summary>
        /// <param name="authorityMode"></param>
        /// <param name="regexName">Regular expression name</param>
        /// <param name="stateCode">State code</param>
        /// <param name="countyCode">County code</param>
        /// <param name="nameIndex">Name index</param>
        /// <param name="expand">Expand all regular expressions</param>
        /// <returns>Regular expression record</returns>
        public string   SelectRegExByName(AuthorityMode authorityMode, string regexName, int stateCode, int countyCode, int nameIndex = 0, bool expand = true)
        {
            m_NameIndex = nameIndex;
            // The category is found from the caller's exact state and county codes, but
            // SelectByNameRecursive then chooses the level from StateOptionData.StateCode, not
            // from the stateCode argument. Unlike SelectRegExByCode, this method does not set the
            // federal switch.
            RegularExpressionRecord regexRecord = SelectByNameBase(authorityMode, regexName, SelectCategoryId(regexName, stateCode, countyCode), expand);
            return (regexRecord != null) ? regexRecord.RegularExpression.ExpandRegexSpaces() : "";
        }

        /// <summary>
        /// Get a list of regular expression records based on type, (final, acceptable, approved, lut)
        /// </summary>
        /// <param name="authorityMode"></param>
        /// <param name="stateCode"></param>
        /// <param name="countyCode"></param>
        /// <param name="categoryId"></param>
        /// <returns>List of matching regular expression records</returns>
        public IReadOnlyList<RegularExpressionRecord> SelectNames(AuthorityMode authorityMode, int stateCode, int countyCode, int categoryId)
        {
            try
            {
                OpenTableConnection(m_SQLConnection);

                // Uses the exact codes given, with no fallback to federal or generic levels, and
                // name index 0 only. Each row is expanded in SetRecord, so a token that cannot be
                // resolved makes the whole call log and return null.
                using (SQLiteCommand sqlCommand = new SQLiteCommand(SelectByCodeSQL(stateCode, countyCode, categoryId, 0), m_SQLConnection))
                {
                    using (SQLiteDataReader reader = sqlCommand.ExecuteReader())
                    {
                        var records = new List<RegularExpressionRecord>();
                        while (reader.Read())
                        {
                            var record = new RegularExpressionRecord();
                            SetRecord(authorityMode, record, reader, true);
                            records.Add(record);
                        }
                        return records.AsReadOnly();
                    }
                }

            }
            catch (Exception ex)
            {
                LogMessage(nameof(SelectNames), ex);
                return null;
            }
            finally
            {
                CloseTableConnection(m_SQLConnection);
            }
        }

        /// <summary>
        /// Update an exiting regex record
        /// </summary>
        /// <param name="record">RegularExpression record</param>
        /// <returns>TaskStatus</returns>
        public async Task<StatusCode>           Update(RegularExpressionRecord record)
        {
            return await Task.Run(() =>
            {
                try
                {
                    OpenTableConnection(m_SQLConnection);

                    // Overwrites the caller's record with the encoded text, the same way Insert
                    // does.
                    record.RegularExpression = Encode(record.RegularExpression);

                    using (SQLiteCommand sqlCommand = new SQLiteCommand(UpdateSQL(record), m_SQLConnection))
                    {
                        AddRecordParameters(sqlCommand, record);
                        // Id is bound separately because UpdateSQL matches on @Id, which
                        // AddRecordParameters does not supply.
                        sqlCommand.Parameters.AddWithValue("@Id", record.Id);
                        // NotFound means no row has that Id; every other column of a matching row
                        // is overwritten.
                        return (sqlCommand.ExecuteNonQuery() > 0 ? StatusCode.Success : StatusCode.NotFound);
                    }

                }
                catch (Exception ex)
                {
                    LogMessage(nameof(Update), ex);
                    return StatusCode.Error;
                }
                finally
                {
                    CloseTableConnection(m_SQLConnection);
                }
            }).ConfigureAwait(false);

        }

        /// <summary>
        /// Expands a regular expression recursively by substituting tokens for actual regular expressions
        /// Ignores current regular expression record
        /// </summary>
        /// <param name="authorityMode"></param>
        /// <param name="regexName">Starting Regular Expression name</param>
        /// <param name="baseRegEx">Starting Regular Expression</param>
        /// <returns>Expanded Regular Expression</returns>
        public async Task<string> ExpandRegularExpression(AuthorityMode authorityMode, string regexName, string baseRegEx)
        {
            return await Task.Run(async () =>
            {
                try
                {
                    OpenTableConnection(m_SQLConnection);

                    // Resets the stack and seeds it with the ExecutionStackBaseId record. This
                    // makes m_StackIndex nonzero, so every token lookup during expansion uses name
                    // index 0, and the base record appears first with SortOrder 1.
                    await BaseRecord();

                    // Returns null if any token cannot be resolved, because ExpandRegEx throws and
                    // the catch below logs it.
                    return ExpandRegEx(regexName, authorityMode, baseRegEx);
                }
                catch (Exception ex)
                {
                    LogMessage(nameof(ExpandRegularExpression), ex);
                    return null;
                }
                finally
                {
                    CloseTableConnection(m_SQLConnection);
                }
            }).ConfigureAwait(false);
        }

        public void ClearExecutionStack()
        {
            // m_StackIndex and the list are reset together so that SortOrder restarts at 1 and the
            // next lookup counts as top level.
            lock (m_Lock)
            {
                m_StackIndex = 0;
                ExecutionStack.Clear();
            }
        }

        public async Task   BaseRecord()
        {
            ClearExecutionStack();
            // If no row has ExecutionStackBaseId, SelectById returns null and the stack stays
            // empty. Otherwise SelectById has already added the record, and this second add is
            // skipped because the Id is present.
            AddToExecutionStack(await SelectById(ExecutionStackBaseId));
        }

        /// <summary>
        /// Check if the Regular Expression table exists (used for testing)
        /// </summary>
        /// <returns>true if exists; otherwise, false</returns>
        public bool TableExists()
        {
            try
            {
                OpenTableConnection(m_SQLConnection);

                using (SQLiteCommand sqlCommand = new SQLiteCommand(TableExistsSQL(), m_SQLConnection))
                {
                    // The scalar is the table name when sqlite_master lists the table and null
                    // otherwise. Unlike the other methods, errors are rethrown after logging.
                    return (sqlCommand.ExecuteScalar() != null);
                }
            }
            catch (Exception ex)
            {
                LogMessage(nameof(TableExists), ex);
                throw;
            }
            finally
            {
                CloseTableConnection(m_SQLConnection);
            }
        }

        #endregion
        // ********************************************************
        #region Regex Global Table Methods

        /// <summary>
        /// Check if a Regex Global table record exists for a given state and county code pair
        /// </summary>
        /// <param name="stateCode">state code</param>
        /// <param name="countyCode">state code</param>
        /// <param name="categoryId"> category code</param>
        /// <returns>TaskStatus</returns>
        private StatusCode              RecordExists(int stateCode, int countyCode, int categoryId)
        {
            try
            {
                // Requires the connection already open. A zero county code or category drops that
                // filter in ExistsSQL, so Found means at least one row at this state level, not
                // necessarily one with these exact values.
                using (SQLiteCommand sqlCommand = new SQLiteCommand(ExistsSQL(stateCode, countyCode, categoryId), m_SQLConnection))
                {
                    if(sqlCommand.ExecuteScalar().ToInt32() > 0) { return StatusCode.Found; }
                    return StatusCode.RecordNotFound;
                }
            }
            catch (Exception ex)
            {
                LogMessage(nameof(RecordExists), ex);
                return StatusCode.Error;
            }
        }

        private StatusCode              RecordExists(string name, int stateCode, int countyCode)
        {
            try
            {
                // The category is passed as 0, so it is never filtered. A county code of 0 means
                // any county.
                using (SQLiteCommand sqlCommand = new SQLiteCommand(ExistsSQL(name, stateCode, countyCode, 0), m_SQLConnection))
                {
                    sqlCommand.Parameters.AddWithValue("@Name", name ?? "");
                    if(sqlCommand.ExecuteScalar().ToInt32() > 0) { return StatusCode.Found; }
                    return StatusCode.RecordNotFound;
                }
            }
            catch (Exception ex)
            {
                LogMessage(nameof(RecordExists), ex);
                return StatusCode.Error;
            }
        }

        private RegularExpressionRecord SelectByCodeBase(AuthorityMode authorityMode, int stateCode, int countyCode, int categoryId = 0, bool expand = true)
        {
            try
            {
                OpenTableConnection(m_SQLConnection);
                // Any exception from the override checks, the select, or token expansion is logged
                // here and turned into a null record.
                return SelectByCodeRecursive(authorityMode, stateCode, countyCode, categoryId, expand);
            }
            catch (Exception ex)
            {
                LogMessage(nameof(SelectByCodeBase), ex);
                return null;
            }
            finally
            {
                CloseTableConnection(m_SQLConnection);
            }
        }

        private RegularExpressionRecord SelectByNameBase(AuthorityMode authorityMode, string regexName, int categoryId, bool expand = true)
        {
            try
            {
                OpenTableConnection(m_SQLConnection);
                return SelectByNameRecursive(authorityMode, regexName, categoryId, expand);
            }
            catch (Exception ex)
            {
                LogMessage(nameof(SelectByNameBase), ex);
                return null;
            }
            finally
            {
                CloseTableConnection(m_SQLConnection);
            }
        }

        private StatusCode UpdateCompositeIndex(int stateCode, int countyCode, int categoryId, int nameIndex, string compositeIndex)
        {
            try
            {
                OpenTableConnection(m_SQLConnection);

                // Updates every row matching all four codes. NotFound means no inserted row had
                // that NameIndex, which LoadTable treats as fatal.
                using (SQLiteCommand sqlCommand = new SQLiteCommand(UpdateCompositeIndexSQL(stateCode, countyCode, categoryId, nameIndex, compositeIndex), m_SQLConnection))
                {
                    sqlCommand.Parameters.AddWithValue("@CompositeIndex", compositeIndex ?? "");
                    return sqlCommand.ExecuteNonQuery() > 0 ? StatusCode.Success : StatusCode.NotFound;
                }
            }
            catch (Exception ex)
            {
                LogMessage(nameof(UpdateCompositeIndex), ex);
                return StatusCode.Error;
            }
            finally
            {
                CloseTableConnection(m_SQLConnection);
            }
        }

        #endregion
        // ********************************************************
        #region Regex Table Recursive Methods

        private bool    CodeNotFound(int stateCode, int countyCode) => 
                        (stateCode == -1 && countyCode == -1);
    
        /// <summary>
        /// (-1, -1) and (-1, -1, -1) are the sentinels the StateCountyOverride overloads return
        /// when no level has a row.
        /// </summary>
        private bool    CodeNotFound(int stateCode, int countyCode, int categoryId) => 
                        (stateCode == -1 && countyCode == -1 && categoryId == -1);

        /// <summary>
        /// Select a Regular Expression by name
        /// </summary>
        /// <param name="authorityMode">Authority mode</param>
        /// <param name="regexName">Regular expression name</param>
        /// <param name="categoryId">Category (final, acceptable, approved, lut)</param>
        /// <param name="expand">Expand the regular expressions</param>
        /// <returns>Matching Regular Expression record</returns>
        private RegularExpressionRecord SelectByNameRecursive(AuthorityMode authorityMode, string regexName, int categoryId, bool expand)
        {
            // The level is chosen from the name and StateOptionData.StateCode alone; the category
            // passed in is used unchanged in the select.
            var (stateCode, countyCode) = StateCountyOverride(regexName);
            if (CodeNotFound(stateCode, countyCode))
            {
                return null;
            }

            // Only the top-level lookup, made while the stack is still empty, uses the requested
            // name index; token lookups made during expansion use 0.
            var nameIndex = (m_StackIndex == 0) ? m_NameIndex : 0;

            // All of name, state, county, category and name index must match exactly, and only the
            // first row read is used.
            using (SQLiteCommand sqlCommand = new SQLiteCommand(SelectByNameSQL(regexName, stateCode, countyCode, categoryId, nameIndex), m_SQLConnection))
            {
                sqlCommand.Parameters.AddWithValue("@Name", regexName ?? "");
                using (SQLiteDataReader reader = sqlCommand.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        var record = new RegularExpressionRecord();
                        SetRecord(authorityMode, record, reader, expand);
                        return record;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Select a Regular Expression by code
        /// </summary>
        /// <param name="stateCode">State code</param>
        /// <param name="categoryId">Category (final, acceptable, approved, lut)</param>
        /// <param name="countyCode">County code</param>
        /// <param name="expand">Expand the regular expressions</param>
        /// <returns>Matching Regular Expression record</returns>
        private RegularExpressionRecord SelectByCodeRecursive(AuthorityMode authorityMode, int stateCode, int countyCode, int categoryId, bool expand)
        {
            (stateCode, countyCode, categoryId) = StateCountyOverride(authorityMode, stateCode, countyCode, categoryId);
            // No level has a row for these codes, so there is nothing to select.
            if (CodeNotFound(stateCode, countyCode, categoryId))
            {
                return null;
            }

            var nameIndex = (m_StackIndex == 0) ? m_NameIndex : 0;

            // Uses the adjusted codes from the override, which may differ from the caller's. For
            // example, state 12 in All mode with no state 12 row falls back to federal (0, 0,
            // category).
            using (SQLiteCommand sqlCommand = new SQLiteCommand(SelectByCodeSQL(stateCode, countyCode, categoryId, nameIndex), m_SQLConnection))
            {
                using (SQLiteDataReader reader = sqlCommand.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        var record = new RegularExpressionRecord();
                        SetRecord(authorityMode, record, reader, expand);
                        return record;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Select the base result of whatever category you are looking for
        /// </summary>
        /// <param name="categoryId">Category index</param>
        /// <param name="expand">Expand the [span] regular expressions</param>
        /// <returns>Base regular expression for the given category</returns>
        private RegularExpressionRecord SelectFederalRegEx(int categoryId, bool expand = true)
        {
            // Federal mode skips the state checks in the override, so this finds the (0, 0,
            // category) row or else falls back to the generic row.
            return SelectByCodeBase(AuthorityMode.Federal, 0, 0, categoryId, expand);
        }

        /// <summary>
        /// Set the federal switch for select commands to enable or disable (expand=false only)
        /// </summary>
        /// <param name="stateCode">State code</param>
        private void SetFederalSwitch(int stateCode)
        {
            // Zero (federal) and negative (generic) state codes leave the switch off.
            m_FederalSwitch = stateCode > 0;
        }

        /// <summary>
        /// Set the regular expression record from the data reader
        /// </summary>
        /// <param name="record">Reqular expression record</param>
        /// <param name="reader">data reader</param>
        private void SetRecord(RegularExpressionRecord record, SQLiteDataReader reader)
        {
            record.Id = reader["Id"].ToInt32();
            record.Name = reader["Name"].ToString();
            record.NameIndex = reader["NameIndex"].ToInt32();
            record.Description = reader["Description"].ToString();
            record.StateCode = reader["StateCode"].ToInt32();
            record.CountyCode = reader["CountyCode"].ToInt32();
            record.CategoryId = reader["CategoryId"].ToInt32();
            // Labels the level: -1 is Generic, 0 is Federal, and any other state code is State
            // when the county code is 0, otherwise County. For example, state 12 with county 345
            // gives County.
            record.Source = SourceDescription(record.StateCode, record.CountyCode);
            // Decoding uses the current m_Encrypted setting, which must match how the row was
            // written.
            record.RegularExpression = Decode(reader["RegularExpression"].ToString());
            // Each record read, including those from SelectAll and SelectById, lands on
            // ExecutionStack unless its Id is already present.
            AddToExecutionStack(record);
        }

        private void SetRecord(AuthorityMode authorityMode, RegularExpressionRecord record, SQLiteDataReader reader, bool expand)
        {
            try
            {
                SetRecord(record, reader);

                if (m_FederalSwitch)
                {
                    // Cleared before the nested federal select so that the nested SetRecord does
                    // not take this branch again.
                    m_FederalSwitch = false;

                    // Get the federal (base) regular expression from db
                    // and expand it here
                    var baseRecord = SelectFederalRegEx(record.CategoryId);
                    // Rethrown by the catch below and turned into a null result by
                    // SelectByCodeBase.
                    if (baseRecord == null) { throw new Exception("Federal record not found"); }
                    record.RegularExpression = ExpandRegEx(record.Name, AuthorityMode.Federal, baseRecord.RegularExpression);
                }
                else if (expand)
                {
                    // Expand the regular expression at this level
                    // using the base passed in from table select
                    record.RegularExpression = ExpandRegEx(record.Name, authorityMode, record.RegularExpression);
                }

                // The stack already holds this same record object from the first SetRecord, so it
                // shows the expanded pattern assigned above; this call adds nothing new.
                AddToExecutionStack(record);
            }
            catch (Exception ex)
            {
                LogMessage(nameof(SetRecord), ex);
                throw;
            }
        }

        private void SetRecord(MultiExpressionRecord record, SQLiteDataReader reader)
        {
            try
            {
                // Reads description and composite-index columns only; no pattern is read or
                // decoded, and nothing is added to ExecutionStack.
                record.Id = reader["Id"].ToInt32();
                record.NameIndex = reader["NameIndex"].ToInt32();
                record.CompositeIndex = reader["CompositeIndex"].ToString();
                record.CategoryId = reader["CategoryId"].ToInt32();
                record.StateCode = reader["StateCode"].ToInt32();
                record.CountyCode = reader["CountyCode"].ToInt32();
                record.Description = reader["Description"].ToString();
                record.LongDescription = reader["LongDescription"].ToString();
            }
            catch (Exception ex)
            {
                LogMessage("MultiExpressionRecord", ex);
                throw;
            }
        }

        /// <summary>
        /// Convert the state and county codes to European Union style (federal, state, county) descriptions
        /// </summary>
        /// <param name="stateCode">State code</param>
        /// <param name="countyCode">County code</param>
        /// <returns>Description</returns>
        private string SourceDescription(int stateCode, int countyCode)
        {
            switch (stateCode)
            {
                case -1:
                    return "Generic";
                case 0:
                    return "Federal";
                default:
                    return countyCode == 0 ? "State" : "County";
            }
        }


        private void AddToExecutionStack(RegularExpressionRecord record)
        {
            // m_Lock is static, so adds and clears are serialized across all instances of this
            // class, not just this one.
            lock (m_Lock)
            {
                try
                {
                    if (record == null) { return; }

                    // Duplicate Ids are skipped, so a token referenced several times during
                    // expansion appears once, and m_StackIndex grows only on a real add.
                    var found = ExecutionStack.Exists(stackRecord => stackRecord.Id == record.Id);
                    if (!found)
                    {
                        m_StackIndex++;
                        record.SortOrder = m_StackIndex;
                        ExecutionStack.Add(record);
                    }
                }
                catch (Exception ex)
                {
                    LogMessage("AddToExecutionStack", ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// Recursively expand a regular expression non-AI version
        /// </summary>
        /// <param name="tokenName">Token name (without the @ tags)</param>
        /// <param name="authorityMode"></param>
        /// <param name="regularExpression">regular expression with token or fully expanded</param>
        /// <returns>fully expanded regular expression</returns>
        private string ExpandRegEx(string tokenName, AuthorityMode authorityMode, string regularExpression)
        {
            StringBuilder regexBuilder = null;

            // A token is letters only, of any case, between two @ signs. Two adjacent @ signs form
            // a token with an empty name, which finds no record and throws. Example:
            // "@DATE@\s+@AMT@" yields the tokens DATE and AMT.
            var tokens = Regex.Matches(regularExpression, @"(?si)(?<Token>@(?<TokenName>[A-Z]*?)@)", RegexOptions.IgnoreCase);
            // A pattern without tokens is returned unchanged, which ends the recursion.
            if (tokens.Count == 0) { return regularExpression; }

            // 4096 is only the builder's starting capacity; it grows when substitutions make the
            // text longer.
            regexBuilder = new StringBuilder(regularExpression, RegExSize);

            foreach (Match token in tokens)
            {
                var strToken = token.Groups["Token"].Value.Trim();
                tokenName = token.Groups["TokenName"].Value.Trim();

                // Only the level matters here: a generic (-1) or unresolved name uses category 0,
                // matching how LoadTable stores generic rows.
                var (stateCode, _) = StateCountyOverride(tokenName);

                var categoryId = 0;
                if (stateCode > -1)
                {
                    categoryId = SelectCategory(tokenName)?.CategoryId ?? 0;
                }
                // expand is true, so SetRecord resolves the token's own tokens before returning,
                // and substitution proceeds depth-first.
                var regexRecord = SelectByNameRecursive(authorityMode, tokenName, categoryId, true);
                // An unresolved token aborts the whole expansion; callers log the exception and
                // return null or an empty result.
                if (regexRecord == null) { throw new InvalidDataException("Unable to locate record for '" + tokenName + "' in database"); }

                // Replaces every occurrence of this token at once. A later match of the same token
                // finds nothing left to replace but still performs a lookup.
                regexBuilder.Replace(strToken, regexRecord.RegularExpression);

                regularExpression = ExpandRegEx(tokenName, authorityMode, regexBuilder.ToString());
            }

            // Every token from the original string has been replaced by its fully expanded
            // pattern.
            return regexBuilder.ToString();
        }

        /// <summary>
        /// Get state code and county code of dominant regular expression
        /// </summary>
        /// <param name="regexName">regular expression name</param>
        /// <returns>state and county codes</returns>
        private (int stateCode, int countyCode) StateCountyOverride(string regexName)
        {
            try
            {
                // Most specific level first. For example, with StateOptionData.StateCode 12, the
                // order is name at state 12 county 1, then state 12 in any county, then federal
                // (0, 0), then generic (-1, 0), else (-1, -1).
                var stateCode = StateOptionData.StateCode;
                var countyCode = 1;
                // County 1 is the only county code checked; rows for any other county are found
                // only through the state-level check on the next line.
                if (Exists(regexName, stateCode, countyCode) == StatusCode.Found) { return (stateCode, countyCode); }
                if (Exists(regexName, stateCode)             == StatusCode.Found) { return (stateCode, 0); }
                if (Exists(regexName, 0)                     == StatusCode.Found) { return (0, 0); }
                if (Exists(regexName, -1)                    == StatusCode.Found) { return (-1, 0); }
                return (-1, -1);
            }
            catch (Exception ex)
            {
                LogMessage(nameof(StateCountyOverride), ex);
                throw;
            }
        }

        private (int stateCode, int countyCode, int categoryId) StateCountyOverride(AuthorityMode authorityMode, int stateCode, int countyCode, int categoryId)
        {
            try
            {
                // The state levels are checked only in State or All mode: first the exact state,
                // county and category, then the state in any county.
                if ((authorityMode == AuthorityMode.State) || (authorityMode == AuthorityMode.All))
                {
                    if (Exists(stateCode, countyCode, categoryId) == StatusCode.Found) { return (stateCode, countyCode, categoryId); }

                    if (Exists(stateCode, 0, categoryId) == StatusCode.Found) { return (stateCode, 0, categoryId); }
                }

                // The federal level for this category is checked only in All or Federal mode.
                if ((authorityMode == AuthorityMode.All) || (authorityMode == AuthorityMode.Federal))
                {
                    if (Exists(0, 0, categoryId) == StatusCode.Found) { return (0, 0, categoryId); }
                }

                // The generic level is checked in every mode, with the category filter dropped,
                // and is returned with category 0. For example, Federal mode with no (0, 0, 3) row
                // gives (-1, 0, 0) when any generic row exists.
                if (Exists(-1, 0, 0) == StatusCode.Found) { return (-1, 0, 0); }

                return (-1, -1, -1);

            }
            catch (Exception ex)
            {
                LogMessage(nameof(StateCountyOverride), ex);
                throw;
            }
        }

        private AuthorityCategoryData SelectCategory(string categoryName)
        {
            try
            {
                // Does not open the connection and relies on the caller; both LoadTable and
                // ExpandRegEx run with it open. Returns null when no row matches or on error.
                using (SQLiteCommand sqlCommand = new SQLiteCommand(SelectCategorySQL(categoryName), m_SQLConnection))
                {
                    sqlCommand.Parameters.AddWithValue("@AuthorityName", categoryName ?? "");
                    using (SQLiteDataReader reader = sqlCommand.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            var record = new AuthorityCategoryData();
                            SetCategoryRecord(record, reader);
                            return record;
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage(nameof(SelectCategory), ex);
                return null;
            }
        }

        private void SetCategoryRecord(AuthorityCategoryData record, SQLiteDataReader reader)
        {
            record.Id = reader["Id"].ToInt32();
            record.AuthorityName = reader["AuthorityName"].ToString();
            record.CategoryId = reader["CategoryId"].ToInt32();
        }

        #endregion
        // ********************************************************
        #region Private Methods
        private void CreatePassword()
        {
            var codeString = "0000000000000000000000000000000000000000000000000000000000000000";

            m_PasswordString.Clear();
            for (var index = 0; index < codeString.Length; index++)
            {
                var code = codeString[index];
                // Each character of codeString is parsed as a hex digit from 0 to 15 and used as
                // an index into the 16-character alphabet, so the password has one character per
                // code digit.
                m_PasswordString.AppendChar("AOCQESGU2IJXLZ53"[Convert.ToInt32(code.ToString(), 16)]);
            }
        }
        private void CreateSalt()
        {
            var codeString = "0000000000000000000000000000000000000000000000000000000000000000";

            m_SaltString.Clear();
            for (var index = 0; index < codeString.Length; index++)
            {
                var code = codeString[index];
                // The same mapping as CreatePassword, with a different alphabet.
                m_SaltString.AppendChar("1NBPDRFT6HVWKYM4"[Convert.ToInt32(code.ToString(), 16)]);
            }
        }

        private string SaltValue()
        {
            // NetworkCredential is used only to copy the SecureString's characters into an
            // ordinary string for the Encryption constructor.
            return new NetworkCredential("", m_SaltString).Password;
        }
        private string PasswordValue()
        {
            return new NetworkCredential("", m_PasswordString).Password;
        }

        private string Encode(string regularExpression)
        {
            // In encrypted mode, the encrypted bytes are stored as Base64 text; otherwise the
            // plain text is Base64-encoded. Decode must reverse whichever branch wrote the row.
            return m_Encrypted ?
                Conversion.BytesToBase64String(m_Encryption.EncryptString(regularExpression)) :
                Conversion.Base64EncodeString(regularExpression);
        }

        private string Decode(string regularExpression) =>
            m_Encrypted ?
                m_Encryption.DecryptString(Conversion.Base64StringToBytes(regularExpression)) :
                Conversion.Base64DecodeString(regularExpression);

        private void AddRecordParameters(SQLiteCommand sqlCommand, RegularExpressionRecord record)
        {
            // Null text fields become empty strings, so the NOT NULL columns Name, Description and
            // RegularExpression never receive NULL.
            sqlCommand.Parameters.AddWithValue("@Name", record.Name ?? "");
            sqlCommand.Parameters.AddWithValue("@CompositeIndex", record.CompositeIndex ?? "");
            sqlCommand.Parameters.AddWithValue("@Description", record.Description ?? "");
            sqlCommand.Parameters.AddWithValue("@LongDescription", record.LongDescription ?? "");
            sqlCommand.Parameters.AddWithValue("@RegularExpression", record.RegularExpression ?? "");
        }

        private void LogMessage(string procedureName, Exception ex = null)
        {
            // Every log entry from this class carries the same file and class tags plus the
            // calling method's name.
            TOAGlobal.LogMessage("RegularExpression.cs", "RegularExpressionTable", procedureName, ex);
        }

        #endregion
        // ********************************************************
        #region Protected methods

        // Protected implementation of Dispose pattern.
        protected virtual void Dispose(bool disposing)
        {
            if (m_Disposed)
            {
                return;
            }

            // Only an explicit Dispose releases the SecureStrings; the finalizer path skips this
            // block.
            if (disposing)
            {
                m_PasswordString.Dispose();
                m_SaltString.Dispose();
            }

            m_Disposed = true;
        }

        #endregion
        //*********************************************************
        #region SQL Statements

        private string CreateTableSQL()
        {
            // Id is an integer primary key, so SQLite assigns it on insert. The varchar lengths
            // are not enforced by SQLite's type affinity rules.
            return @"
            CREATE TABLE RegularExpression
            (
                Id integer PRIMARY KEY,
                Name varchar(25) NOT NULL,
                NameIndex integer NOT NULL,
                CompositeIndex varchar(10),
                CategoryId integer NOT NULL,
                StateCode integer NOT NULL,
                CountyCode integer NOT NULL,
                Description varchar(80) NOT NULL,
                LongDescription varchar(256),
                RegularExpression text NOT NULL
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
                Name = 'RegularExpression';";
        }

        /// <summary>
        /// A county code or category of 0 or less leaves out that condition. For example, (12, 0,
        /// 3) gives "StateCode = 12 AND CategoryId = 3".
        /// </summary>
        private string DeleteSQL(int stateCode, int countyCode, int categoryId)
        {
            return $@"
            DELETE 
            FROM 
                RegularExpression
            WHERE
                (StateCode = {stateCode})
                {(countyCode > 0 ? $"AND CountyCode = {countyCode}" : "")}
                {(categoryId > 0 ? $"AND CategoryId = {categoryId}" : "")}
            ".Trim();
        }

        /// <summary>
        /// Test to see if record exists
        /// </summary>
        /// <param name="stateCode">state code</param>
        /// <param name="countyCode">county code</param>
        /// <param name="categoryId">category id</param>
        /// <returns>SQL string</returns>
        private string ExistsSQL(int stateCode, int countyCode, int categoryId)
        {
            // Uses the same rule as DeleteSQL: a zero or negative county code or category means no
            // filter on that column.
            return $@"
            SELECT
                COUNT(1)
            FROM
                RegularExpression
            WHERE
                StateCode = {stateCode}
                {(countyCode > 0 ? $"AND CountyCode = {countyCode}" : "")}
                {(categoryId > 0 ? $"AND CategoryId = {categoryId}" : "")}
            ".Trim();
        }

        /// <summary>
        /// Test to see if record exists
        /// </summary>
        /// <param name="regexName">regular expression name (bound as @Name)</param>
        /// <param name="stateCode">state code</param>
        /// <param name="countyCode">county code</param>
        /// <param name="categoryId">category id</param>
        /// <returns>SQL string</returns>
        private string ExistsSQL(string regexName, int stateCode, int countyCode, int categoryId)
        {
            // The name is bound as @Name and compared in upper case on both sides, so "dates" and
            // "DATES" match the same row.
            return $@"
            SELECT
                COUNT(1)
            FROM
                RegularExpression
            WHERE
                Upper(Name) = Upper(@Name) AND
                StateCode = {stateCode}
                {(countyCode > 0 ? $"AND CountyCode = {countyCode}" : "")}
                {(categoryId > 0 ? $"AND CategoryId = {categoryId}" : "")}
            ".Trim();
        }

        /// <summary>
        /// Check if Rule Book Indexes (composite indexes) are available
        /// </summary>
        /// <param name="categoryId">category id</param>
        /// <param name="stateCode">state code</param>
        /// <returns>SQL string</returns>
        private string HasRuleBookIndexesSQL(int categoryId, int stateCode)
        {
            // Both conditions are exact; HasRuleBookIndexes turns this count into true only above
            // 1.
            return $@"
            SELECT
                COUNT(1)
            FROM
	            RegularExpression
            WHERE
	            CategoryId = {categoryId}
	            AND StateCode = {stateCode}
            ".Trim();
        }

        /// <summary>
        /// Insert regular expression record
        /// </summary>
        /// <param name="record">regular expression record</param>
        /// <returns>SQL string</returns>
        private string InsertSQL(RegularExpressionRecord record)
        {
            // Numeric fields are formatted straight into the SQL; the @ placeholders must match
            // the parameter names set in AddRecordParameters.
            return $@"
            INSERT INTO RegularExpression
            (
                Name,
                NameIndex,
                CompositeIndex,
                CategoryId,
                StateCode,
                CountyCode,
                Description,
                LongDescription,
                RegularExpression
            )
            VALUES
            (
                @Name,
                {record.NameIndex},
                @CompositeIndex,
                {record.CategoryId},
                {record.StateCode},
                {record.CountyCode},
                @Description,
                @LongDescription,
                @RegularExpression
            )
            ".Trim();
        }

        /// <summary>
        /// Select all records from the table
        /// </summary>
        /// <returns>SQL string</returns>
        private string SelectAllSQL()
        {
            // Rows are ordered by name, then description.
            return @"
            SELECT
                Id,
                Name,
                NameIndex,
                CompositeIndex,
                CategoryId,
                StateCode,
                CountyCode,
                Description,
                LongDescription,
                RegularExpression
            FROM
                RegularExpression
            ORDER BY
                Name, Description
            ".Trim();
        }

        /// <summary>
        /// Select all records with a specific category
        /// </summary>
        /// <param name="categoryId"></param>
        /// <param name="stateCode"></param>
        /// <returns></returns>
        private string SelectAllByCategorySQL(int categoryId, int stateCode)
        {
            return $@"
            SELECT
                Id,
                Name,
                NameIndex,
                CompositeIndex,
                CategoryId,
                StateCode,
                CountyCode,
                Description,
                LongDescription,
                RegularExpression
            FROM
                RegularExpression
                {(categoryId > 0 ? $"WHERE CategoryId = {categoryId}" : "WHERE CategoryId > 0")}
                {(stateCode > 0 ? $" AND StateCode = {stateCode}" : "")}
            ORDER BY
                Name, Description
            ".Trim();
        }

        /// <summary>
        /// Select all records with a specific state and federal (EU)
        /// </summary>
        /// <param name="stateCode"></param>
        /// <returns></returns>
        private string SelectAllByStateSQL(int stateCode)
        {
            // Example: stateCode 12 gives "StateCode = 12", -1 gives the generic rows, and -2
            // gives every positive state.
            return $@"
            SELECT
	            Id,
                Name,
                NameIndex,
                CompositeIndex,
                CategoryId,
                StateCode,
                CountyCode,
                Description,
                LongDescription,
                RegularExpression
            FROM
	            RegularExpression
                {(stateCode > -1 ? $"WHERE StateCode > -1 AND StateCode = {stateCode}" : (stateCode == -1 ? "WHERE StateCode = -1" : "WHERE StateCode > 0"))}
            ORDER BY
	            StateCode, Name
            ".Trim();
        }

        /// <summary>
        /// Select a regular expression record by id
        /// </summary>
        /// <param name="id">record id</param>
        /// <returns>SQL string</returns>
        private string SelectByIdSQL(int id)
        {
            return $@"
            SELECT
                Id,
                Name,
                NameIndex,
                CompositeIndex,
                CategoryId,
                StateCode,
                CountyCode,
                Description,
                LongDescription,
                RegularExpression
            FROM
                RegularExpression
            WHERE
                Id = {id}
            ".Trim();
        }

        /// <summary>
        /// Select a regular expression record by auth category
        /// </summary>
        /// <param name="stateCode">state code</param>
        /// <param name="countyCode">county code</param>
        /// <param name="categoryId">category id</param>
        /// <returns>SQL string</returns>
        private string SelectByCodeSQL(int stateCode, int countyCode, int categoryId, int nameIndex = 0)
        {
            // Unlike ExistsSQL, every code here must match exactly, including 0 values and the
            // name index.
            return $@"
            SELECT
                Id,
                Name,
                NameIndex,
                CompositeIndex,
                CategoryId,
                StateCode,
                CountyCode,
                Description,
                LongDescription,
                RegularExpression
            FROM
                RegularExpression
            WHERE
                StateCode = {stateCode} AND
                CountyCode = {countyCode} AND
                CategoryId = {categoryId} AND
                NameIndex = {nameIndex}
            ".Trim();
        }

        /// <summary>
        /// Select a regular expression record by regular expression name
        /// </summary>
        /// <param name="regexName">regular expression name (bound as @Name)</param>
        /// <param name="stateCode">state code</param>
        /// <param name="countyCode">county code</param>
        /// <param name="categoryId">category id</param>
        /// <returns>SQL string</returns>
        private string SelectByNameSQL(string regexName, int stateCode, int countyCode, int categoryId, int nameIndex = 0)
        {
            // Same exact matching as SelectByCodeSQL, plus a case-insensitive name bound as @Name.
            // Readers use only the first row.
            return $@"
            SELECT
                Id,
                Name,
                NameIndex,
                CompositeIndex,
                CategoryId,
                StateCode,
                CountyCode,
                Description,
                LongDescription,
                RegularExpression
            FROM
                RegularExpression
            WHERE
                UPPER(Name) = UPPER(@Name) AND
                StateCode = {stateCode} AND
                CountyCode = {countyCode} AND
                CategoryId = {categoryId} AND
                NameIndex = {nameIndex};
            ".Trim();
        }

        /// <summary>
        /// Update regular expression record
        /// </summary>
        /// <param name="record">regular expression record</param>
        /// <returns>SQL string</returns>
        private string UpdateSQL(RegularExpressionRecord record)
        {
            // Every column except Id is overwritten from the record, so a partially filled record
            // blanks the fields it leaves empty.
            return $@"
            UPDATE RegularExpression
            SET
                Name = @Name,
                NameIndex = {record.NameIndex},
                CompositeIndex = @CompositeIndex,
                CategoryId = {record.CategoryId},
                StateCode = {record.StateCode},
                CountyCode = {record.CountyCode},
                Description = @Description,
                LongDescription = @LongDescription,
                RegularExpression = @RegularExpression
            WHERE
                Id = @Id;
            ".Trim();
        }

        /// <summary>
        /// Update regular expression record composite index
        /// </summary>
        /// <param name="stateCode">state code</param>
        /// <param name="countyCode">county code</param>
        /// <param name="categoryId">category id</param>
        /// <param name="nameIndex">name index</param>
        /// <param name="compositeIndex">composite index (bound as @CompositeIndex)</param>
        /// <returns>SQL string</returns>
        private string UpdateCompositeIndexSQL(int stateCode, int countyCode, int categoryId, int nameIndex, string compositeIndex)
        {
            // The compositeIndex argument is not placed in the text; UpdateCompositeIndex binds
            // its value as @CompositeIndex.
            return $@"
            UPDATE RegularExpression
            SET
                CompositeIndex = @CompositeIndex
            WHERE
                StateCode = {stateCode} AND
                CountyCode = {countyCode} AND
                CategoryId = {categoryId} AND
                NameIndex = {nameIndex}
            ".Trim();
        }

        /// <summary>
        /// Select the category id of a regular expression by name, state and county
        /// </summary>
        /// <param name="categoryName">regular expression name (bound as @Name)</param>
        /// <param name="stateCode"></param>
        /// <param name="countyCode"></param>
        /// <returns>SQL string</returns>
        private string SelectCategoryIdSQL(string categoryName, int stateCode, int countyCode)
        {
            // The category is not filtered; SelectCategoryId reads only the first row's
            // CategoryId.
            return $@"
            SELECT 
	            CategoryId
            FROM 
	            RegularExpression
            WHERE
	            UPPER(Name) = UPPER(@Name) AND
                StateCode = {stateCode} AND
                CountyCode = {countyCode}
            ".Trim();
        }

        private string SelectCategorySQL(string categoryName)
        {
            // Reads the separate AuthorityCategory table, matching AuthorityName
            // case-insensitively.
            return @"
            SELECT
                Id,
                AuthorityName,
                CategoryId
            FROM
                AuthorityCategory
            WHERE
                UPPER(AuthorityName) = UPPER(@AuthorityName);
            ".Trim();
        }

        private string SelectCategoriesByStateSQL(int stateCode)
        {
            // The subquery yields stateCode when any row has it; if none does, it yields NULL and
            // no rows match. Categories are limited to the shared minimum and maximum category
            // indexes, and results are ordered by category and then name index.
            return $@"
            SELECT
	            Id,
                NameIndex,
                CompositeIndex,
	            CategoryId,
                StateCode,
	            CountyCode,
                Description,
                LongDescription
            FROM
	            RegularExpression
            WHERE
	            StateCode =
	            (
		            SELECT
			            StateCode
		            FROM
			            RegularExpression
		            WHERE 
			            StateCode = {stateCode}
	            ) AND
	            CategoryId BETWEEN {TOACommon.MinCategoryIndex} AND {TOACommon.MaxCategoryIndex}
            ORDER BY 
	            CategoryId, 
	            NameIndex".Trim();
        }
        #endregion
    }
}
