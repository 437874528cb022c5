using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;
using TOADAL;
using WellaRio.Processing;
using Xunit;

namespace TOA.Tests
{
    /// <summary>
    /// The reference database built from the shipped table data files (008), and the rule book
    /// that selects its expressions.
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
            Assert.Equal(StatusCode.Success, m_Database.BuildStatus);
            Assert.Equal(StatusCode.Success, m_Database.OpenStatus);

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

        [Fact]
        public void ExpressionsComeBackExpandedByStateAndCategory()
        {
            var table = DAL.RegularExpressionTable;
            DAL.SetCommon(new TOACommon()).Wait();
            DAL.UpdateStateOptionData(36).Wait();
            table.ClearExecutionStack();
            string federalCases = table.SelectRegExByCode(AuthorityMode.All, 0, 0, (int)AuthorityType.FederalCases);
            table.ClearExecutionStack();
            string newYorkRules = table.SelectRegExByCode(AuthorityMode.State, 36, 0, (int)AuthorityType.StateRules);

            Assert.DoesNotContain("@", federalCases);
            Assert.Matches(federalCases, "See Roe v. Wade, 410 U.S. 113 (1973).");
            Assert.Matches(newYorkRules, "CPLR 3211");
            Assert.DoesNotMatch(newYorkRules, "Tex. R. Civ. P. 91a");
        }

        [Fact]
        public void SwitchingTheRuleBookChangesTheStateOptionsAndExpressions()
        {
            var common = new TOACommon();
            DAL.SetCommon(common).Wait();
            DAL.UpdateStateOptionData(48).Wait();
            Assert.Equal(48, common.StateOptionData.StateCode);
            Assert.Equal(48, SettingsDAL.SettingsDataAccessLayer.Instance.GetSetting("Document", "RuleBookId", 0));

            DAL.UpdateStateOptionData(36).Wait();
            Assert.Equal(36, common.StateCode);
            DAL.RegularExpressionTable.ClearExecutionStack();
            Assert.Matches(DAL.RegularExpressionTable.SelectRegExByName(AuthorityMode.State, "StateRules", 36, 0), "CPLR 3211");
        }
    }
}
