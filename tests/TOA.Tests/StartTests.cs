using System.Linq;
using GarlaDor;
using GarlaDor.Classes;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools;
using SettingsDAL;
using TOADAL;
using WellaRio.Processing;
using Xunit;

namespace TOA.Tests
{
    /// <summary>
    /// The start: the add-in as the host creates it, and the table it inserts.
    /// </summary>
    [Collection("Database")]
    public class StartTests
    {
        public StartTests(ReferenceDatabase database) { }

        private class Control : IRibbonControl
        {
            public Control(string id) { Id = id; }
            public string Id { get; }
            public string Tag => "";
        }

        [Fact]
        public void StartingOnTheBriefOpensBothDatabasesAndRefusedLicenceLeavesOnlyTheAccountControls()
        {
            Document document = BriefDocument.OpenDocument();
            Application word = document.Application;

            var addIn = new BenchlyTOA(word, new CustomTaskPaneCollection());
            Assert.Equal(StatusCode.Success, addIn.Startup().Result);

            Assert.NotEmpty(TOADataAccessLayer.Instance.StateTable.SelectAll());
            Assert.True(SettingsDataAccessLayer.Instance.IsDatabaseOpen);
            Assert.Same(addIn, Globals.BenchlyTOA);
            Assert.Same(document, addIn.Processing.Common.Document);
            Assert.False(addIn.Processing.Common.IsAuthorized);

            Ribbon ribbon = addIn.Ribbon;
            Assert.Contains("id=\"Find\"", ribbon.GetCustomUI("Microsoft.Word.Document"));
            Assert.DoesNotContain("id=\"SignIn\"", ribbon.GetCustomUI("Microsoft.Word.Document"));
            Assert.True(ribbon.GetEnabled(new Control("SettingsAccount")));
            foreach (string job in new[] { "Find", "RuleBook", "Review", "CiteCapture", "ConfirmCase", "CaseViewer", "FormatTable", "InsertTable", "UpdateTable", "Reset" })
            {
                Assert.False(ribbon.GetEnabled(new Control(job)), job);
            }
        }

        [Fact]
        public void TheTableIsInsertedWithATitleAndASectionPerCategoryAndUpdatedInPlace()
        {
            TOAProcessing processing = BriefDocument.Open();
            processing.FindAuthorities().Wait();
            Document document = processing.Common.Document;
            var roe = processing.Common.DocumentData.Result.Single(record => record.Identifier == "410 U.S. 113");

            // The found authorities pane may reorder the categories after the TA fields were written.
            processing.Common.AuthorityList.Reverse();
            Assert.Equal(StatusCode.Success, processing.InsertTableOfAuthorities());
            foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList()) form.Close();

            string text = document.Content.Text;
            Assert.StartsWith("TABLE OF AUTHORITIES\r", text);
            Assert.Contains("Federal Cases\r", text);
            Assert.Contains("Roe v. Wade,\v410 U.S. 113 (1973)\t", text);
            Assert.Contains("Federal Rules\rFed. R. Civ. P. 12(b)(6)\t", text);
            Assert.Contains("Federal Statutes\r42 U.S.C. § 1983\t", text);
            Assert.True(text.IndexOf("Roe v. Wade,\v410 U.S. 113 (1973)\t") < text.IndexOf("MEMORANDUM OF LAW"));

            processing.Global.RemoveAuthorities(roe, false);
            processing.UpdateTableOfAuthorities();
            Assert.DoesNotContain("Roe v. Wade,\v410 U.S. 113 (1973)\t", document.Content.Text);
            Assert.Contains("Brown v. Board of Education,\v347 U.S. 483 (1954)\t", document.Content.Text);
        }
    }
}
