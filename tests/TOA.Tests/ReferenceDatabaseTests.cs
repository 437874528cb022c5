using System.IO;
using TOADAL;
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
        private readonly ReferenceDatabase m_Database;
        private TOADataAccessLayer DAL => TOADataAccessLayer.Instance;

        public ReferenceDatabaseTests(ReferenceDatabase database)
        {
            m_Database = database;
        }

        [Fact]
        public void BuildingFromTheShippedFilesLoadsEveryTable()
        {
            Assert.Equal(StatusCode.Success, m_Database.StartStatus);

            Assert.Contains(DAL.StateTable.SelectAll(), state => state.StateAbbreviation == "NY");
            Assert.NotEmpty(DAL.RegularExpressionTable.SelectAllByState(0).Result);
            Assert.NotEmpty(DAL.StateNormalizeTable.SelectByStateCode(36));
            Assert.Equal(StatusCode.Success, DAL.PetitionHistoryTable.SelectByStateId(0).status);
            Assert.Equal(36, DAL.StateOptionTable.SelectByStateCode(36).Result.StateCode);
        }

        [Fact]
        public void ADamagedExpressionFileFailsItsLoad()
        {
            string folder = Path.Combine(Path.GetTempPath(), "toa-damaged-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllLines(Path.Combine(folder, "00000-FederalCases.txt"), new[] { "Federal cases", "#00000-MissingFile" });

            Assert.Equal(StatusCode.Error, DAL.RegularExpressionTable.LoadTable(folder).Result);
        }
    }
}
