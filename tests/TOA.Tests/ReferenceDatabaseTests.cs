/*
 * Tests the reference database that the shared ReferenceDatabase fixture builds at start, through
 * the TOADataAccessLayer singleton. All tests in the "Database" collection get the same fixture
 * instance, built once before the first of them, and xUnit runs that collection's tests one at a
 * time, which matters because they all use the same singleton. The reopen test closes and reopens
 * the database the other tests read and leaves it open again. The loader and update tests work on
 * their own temp files instead of the shared database.
 */
using System.Data.SQLite;
using System.IO;
using System.Linq;
using TOAAddInGlobals;
using TOAAddInGlobals.DALModels;
using TOADAL;
using TOADAL.Classes;
using TOADAL.Tables;
using WellaRio.Processing;
using Xunit;

namespace TOA.Tests
{
    /// <summary>
    /// The reference database the start builds from the shipped table data files (008).
    /// </summary>
    [Collection("Database")]
    public class ReferenceDatabaseTests
    {
        /// <summary>
        /// The fixture xUnit hands in; the same instance for every test in the collection.
        /// </summary>
        private readonly ReferenceDatabase m_Database;
        /// <summary>
        /// Read on each use, so it always refers to the current singleton.
        /// </summary>
        private TOADataAccessLayer DAL => TOADataAccessLayer.Instance;

        public ReferenceDatabaseTests(ReferenceDatabase database)
        {
            m_Database = database;
        }

        [Fact]
        public void BuildingFromTheShippedFilesLoadsEveryTable()
        {
            // The status the fixture's start returned while building the database.
            Assert.Equal(StatusCode.Success, m_Database.StartStatus);

            // One check per table: New York among the states, expressions for state 0, normalize
            // rows and options for state 36, and a petition-history query that succeeds.
            Assert.Contains(DAL.StateTable.SelectAll(), state => state.StateAbbreviation == "NY");
            Assert.NotEmpty(DAL.RegularExpressionTable.SelectAllByState(0).Result);
            Assert.NotEmpty(DAL.StateNormalizeTable.SelectByStateCode(36));
            Assert.Equal(StatusCode.Success, DAL.PetitionHistoryTable.SelectByStateId(0).status);
            Assert.Equal(36, DAL.StateOptionTable.SelectByStateCode(36).Result.StateCode);
        }

        [Fact]
        public void ADamagedExpressionFileFailsItsLoad()
        {
            // A new folder, so the load sees only the one file written below.
            string folder = Path.Combine(Path.GetTempPath(), "toa-damaged-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The file's second line refers, after "#", to a name that no file in this folder has.
            File.WriteAllLines(Path.Combine(folder, "00000-FederalCases.txt"), new[] { "Federal cases", "#00000-MissingFile" });

            // LoadTable reports Error for that folder.
            Assert.Equal(StatusCode.Error, DAL.RegularExpressionTable.LoadTable(folder).Result);
        }

        /// <summary>
        /// Joins the lines with CRLF and adds no ending, so the last row of each file has no line
        /// break.
        /// </summary>
        private static string TempFile(params string[] lines) => WellaRioTests.WriteTemp(string.Join("\r\n", lines));

        [Fact]
        public void TheDataLoadersReadTheLastRowAndFailOnABadRow()
        {
            // The "WY" row is last and has no line break, yet it is read.
            var counties = new LoadStateCountyData(TempFile("FIPS,CountyName,StateAbbreviation", "36000,New York,NY", "56000,Wyoming,WY"));
            Assert.Equal(StatusCode.Success, counties.LoadFile().Result);
            Assert.Equal(new[] { "NY", "WY" }, counties.StateCountyData.Select(county => county.StateAbbreviation));

            // A FIPS value of three digits, unlike the five-digit ones above, makes the load
            // report SQLError.
            Assert.Equal(StatusCode.SQLError, new LoadStateCountyData(TempFile("FIPS,CountyName,StateAbbreviation", "360,New York,NY")).LoadFile().Result);
            // The first data row has no CategoryId value.
            Assert.Equal(StatusCode.SQLError, new LoadAuthorityCategoryData(TempFile("AuthorityName,CategoryId", "FederalCases", "StateCases,2")).LoadFile().Result);
            // The first data row has three values for a four-column header.
            Assert.Equal(StatusCode.SQLError, new LoadStateNormalizeData(TempFile("StateCode,CountyCode,Expression,Normalized", "36,0,Penal Law", "36,0,CPLR,CPLR")).LoadFile().Result);
            // Each of these files has a row that does not fit its header, and each loader reports
            // SQLError.
            Assert.Equal(StatusCode.SQLError, new LoadStateOptionData(TempFile("StateCode", "StateBookName", "", "36", "", "0", "Bluebook")).LoadFile().Result);
        }

        [Fact]
        public void AReopenedDatabaseIsRebuiltAndRead()
        {
            // The shipped table data files next to the executing assembly.
            string tableDataFolder = TOAGlobal.ExecutingAssemblyFolder("TableData");
            // Closed, opened plainly (read-only), then rebuilt over that open connection.
            Assert.Equal(StatusCode.Success, DAL.CloseDatabase());
            // Its result is not checked; the rebuild below runs on whatever connection this leaves
            // open.
            DAL.OpenDatabase().Wait();
            Assert.Equal(StatusCode.Success, DAL.OpenDatabase(true, tableDataFolder).Result);
            // A plain open after the rebuild also succeeds while the database is open.
            Assert.Equal(StatusCode.Success, DAL.OpenDatabase().Result);

            // A plain open reads the per-user copy, which the next start takes from the rebuilt file.
            ProcessingFunction.UpdateFile(DAL.DatabaseFilename, DAL.UserDatabaseFilename);
            Assert.Equal(StatusCode.Success, DAL.CloseDatabase());
            Assert.Equal(StatusCode.Success, DAL.OpenDatabase().Result);
            // After closing and opening again, the rebuilt data is read; the database is left open
            // for the other tests in the collection.
            Assert.Contains(DAL.StateTable.SelectAll(), state => state.StateAbbreviation == "NY");
        }

        [Fact]
        public void UpdatingAnExpressionChangesOnlyThatRecord()
        {
            // An empty file; SQLite treats a zero-length file as an empty database.
            string file = TempFile();
            var connection = new SQLiteConnection("Data Source=" + file);
            var table = new RegularExpressionTable(connection);
            Assert.Equal(StatusCode.Success, table.CreateTable().Result);
            connection.Open();
            foreach (string name in new[] { "First", "Second" })
                table.Insert(new RegularExpressionRecord { Name = name, StateCode = 36, Description = name, RegularExpression = "x" });
            connection.Close();

            // Found by name, so the test does not depend on the ids the inserts gave.
            RegularExpressionRecord first = table.SelectAll().Result.First(record => record.Name == "First");
            first.Description = "Changed";
            Assert.Equal(StatusCode.Success, table.Update(first).Result);
            // Only the updated record changes; the other keeps "Second", and SelectAll returns the
            // rows in insert order.
            Assert.Equal(new[] { "Changed", "Second" }, table.SelectAll().Result.Select(record => record.Description));
        }
    }
}
