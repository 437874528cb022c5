/*
 * Creates the add-in unauthorized, as the host would, and checks the start: the reference and
 * settings databases are open, the global instance and active document are the ones the add-in
 * holds, and the ribbon XML for documents contains Find but not SignIn. Only the account settings
 * control is enabled; every listed job control is disabled.
 */
using GarlaDor;
using SettingsDAL;
using TOADAL;
using Xunit;

namespace TOA.Tests
{
    /// <summary>
    /// The start: the add-in as the host creates it.
    /// </summary>
    [Collection("Database")]
    public class StartTests
    {
        /// <summary>
        /// Taking the fixture makes xUnit run the start and database build before this test.
        /// </summary>
        public StartTests(ReferenceDatabase database) { }

        [Fact]
        public void StartingOnTheBriefOpensBothDatabasesAndRefusedLicenceLeavesOnlyTheAccountControls()
        {
            using (var addIn = new AddIn(authorized: false))
            {
                Assert.NotEmpty(TOADataAccessLayer.Instance.StateTable.SelectAll());
                Assert.True(SettingsDataAccessLayer.Instance.IsDatabaseOpen);
                Assert.Same(addIn.Instance, Globals.BenchlyTOA);
                Assert.Same(addIn.Instance.Application.ActiveDocument, addIn.Document);
                Assert.False(addIn.Processing.Common.IsAuthorized);

                Ribbon ribbon = addIn.Instance.Ribbon;
                Assert.Contains("id=\"Find\"", ribbon.GetCustomUI("Microsoft.Word.Document"));
                Assert.DoesNotContain("id=\"SignIn\"", ribbon.GetCustomUI("Microsoft.Word.Document"));
                Assert.True(addIn.Enabled("SettingsAccount"));
                // The job name is passed as the assert message, so a failure names the control
                // that was enabled.
                foreach (string job in new[] { "Find", "RuleBook", "Review", "CiteCapture", "ConfirmCase", "CaseViewer", "FormatTable", "InsertTable", "UpdateTable", "Reset" })
                {
                    Assert.False(addIn.Enabled(job), job);
                }
            }
        }
    }
}
