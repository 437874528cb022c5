/*
 * Runs authority finding end to end on a fresh temp copy of the sample brief, either through the
 * AddIn harness's ribbon clicks or directly on a TOAProcessing from BriefDocument.Open. Each test
 * then checks the records in DocumentData.Result, their occurrences, and the bookmarks and TA
 * fields written into the document. The rule book and the Format Table options are set before Find
 * runs. Reset is clicked before a second Find with other options. The rule book test puts the
 * stored choice back in a finally block, because the settings database is shared by the other
 * tests of the "Database" collection.
 */
using System.Linq;
using CalvoVo.Classes;
using GarlaDor;
using GarlaDor.Controls;
using Microsoft.Office.Interop.Word;
using SettingsDAL;
using SettingsDAL.Classes;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;
using WellaRio.Processing;
using Xunit;

namespace TOA.Tests
{
    /// <summary>
    /// Finding the authorities of a brief and marking them in the document, by the rule book and by
    /// hand from the selection.
    /// </summary>
    [Collection("Database")]
    public class FindTests
    {
        /// <summary>
        /// Taking the fixture places the class in the xUnit "Database" collection, which shares one
        /// ReferenceDatabase and runs its tests one at a time; the constructor uses nothing of it.
        /// </summary>
        public FindTests(ReferenceDatabase database) { }

        /// <summary>
        /// Single throws when the authority is missing or listed twice, so every lookup also
        /// asserts that the authority has exactly one record.
        /// </summary>
        private static IdentifierResult Authority(TOACommon common, AuthorityType type, string identifier) =>
            common.DocumentData.Result.Single(record => record.AuthorityType == type && record.Identifier == identifier);

        [Fact]
        public void FindListsEachAuthorityOnceWithEveryOccurrenceAndMarksThem()
        {
            using (var addIn = new AddIn())
            {
                addIn.Click("Find");
                var processing = addIn.Processing;
                var common = processing.Common;
                Document document = common.Document;

                var roe = Authority(common, AuthorityType.FederalCases, "410 U.S. 113");
                // Roe is cited twice in the brief and gets one record holding two occurrences, not
                // two records.
                Assert.Equal(2, roe.Occurrences.Count);
                Assert.Equal("Roe v. Wade, 410 U.S. 113 (1973)", roe.TOAEntryTitle);
                Assert.Equal(2, Authority(common, AuthorityType.FederalCases, "556 U.S. 662").Occurrences.Count);
                Assert.Single(Authority(common, AuthorityType.FederalStatutes, "42 U.S.C. § 1983").Occurrences);
                // Each of these three types has exactly one record, since Single throws otherwise.
                Assert.Equal(new[] { "Fed. R. Civ. P. 12(b)(6)", "U.S. Const. amend. XIV", "29 C.F.R. § 1910.1200" },
                    new[] { AuthorityType.FederalRules, AuthorityType.ConstitutionalProvisions, AuthorityType.Regulations }
                        .Select(type => common.DocumentData.Result.Single(record => record.AuthorityType == type).Identifier));
                Assert.Single(common.DocumentData.Result, record => record.AuthorityType == AuthorityType.Treatises);
                // Under the default rule book the "3211" citation is not found; the New York test
                // below finds it as a state rule.
                Assert.DoesNotContain(common.DocumentData.Result, record => record.Identifier.Contains("3211"));

                // Every occurrence has an Automated bookmark over the citation text, a TA field
                // built from the record's long title and identifier, and the document's default
                // highlight colour.
                foreach (Occurrence occurrence in roe.Occurrences)
                {
                    string name = processing.Global.BookmarkName(BookmarkType.Automated, AuthorityType.FederalCases, occurrence.BookmarkNumber);
                    Assert.Equal("Roe v. Wade, 410 U.S. 113 (1973)", document.Bookmarks[name].Range.Text);
                    Field field = processing.Global.GetFieldByBookmarkNumber(AuthorityType.FederalCases, occurrence.BookmarkNumber);
                    Assert.Equal(" TA \\l \"Roe v. Wade, 410 U.S. 113 (1973)\" \\s \"410 U.S. 113\" \\c 1 ", field.Code.Text);
                    Assert.Equal(common.DocumentData.TOADefaultHighLightColor, document.Bookmarks[name].Range.Font.Color);
                }
                Assert.Contains(common.FoundAuthorityDataSource, record => record.IdGUID == roe.IdGUID);
            }
        }

        [Fact]
        public void TheAuthoritiesAndTheirMarksAreSavedWithTheDocument()
        {
            // BriefDocument.Open needs neither the add-in nor the licence step and sets rule book
            // 0; Wait blocks until finding ends.
            var processing = BriefDocument.Open();
            processing.FindAuthorities().Wait();
            Document document = processing.Common.Document;
            int results = processing.Common.DocumentData.Result.Count, bookmarks = document.Bookmarks.Count, fields = document.Fields.Count;
            document.Save();

            // The saved file is opened in a new Word instance and a new TOAProcessing, so the
            // counts compared come from the saved document, not from memory.
            var reopened = new Application().Documents.Open(document.FullName);
            var again = new GarlaDor.Classes.TOAProcessing(reopened.Application, reopened);

            Assert.Equal(results, again.Common.DocumentData.Result.Count);
            Assert.Equal((bookmarks, fields), (reopened.Bookmarks.Count, reopened.Fields.Count));
            Assert.True(again.Common.GetAuthorityExists(AuthorityType.FederalCases));
        }

        [Fact]
        public void ARuleBookChosenOnTheRibbonFindsThatStatesCitationsAndNormalizesThem()
        {
            using (var addIn = new AddIn())
            {
                Ribbon ribbon = addIn.Instance.Ribbon;
                var ruleBook = new AddIn.RibbonControl("RuleBook");
                // The New York index is looked up by label, so the test does not depend on the
                // order of the list.
                int newYork = Enumerable.Range(0, ribbon.GetItemCount(ruleBook)).Single(i => ribbon.GetItemLabel(ruleBook, i).StartsWith("New York"));
                // The selection sets the processing's state code and stores it in settings; the
                // finally puts back index 0 so that later tests start from the default rule book.
                ribbon.OnRuleBookSelected(ruleBook, "", newYork);
                try
                {
                    Assert.Equal(newYork, ribbon.GetSelectedItemIndex(ruleBook));
                    Assert.Equal(36, addIn.Processing.Common.StateOptionData.StateCode);
                    Assert.Equal(36, SettingsDataAccessLayer.Instance.GetSetting(SettingsCommon.DocumentSection, SettingsCommon.RuleBookKey, 0));

                    addIn.Click("Find");
                    var rule = addIn.Processing.Common.DocumentData.Result.Single(record => record.AuthorityType == AuthorityType.StateRules);
                    Assert.Equal("N.Y. C.P.L.R. 3211", rule.Identifier);
                    // The identifier is the normalized "N.Y. C.P.L.R. 3211", while the bookmark
                    // covers the text as written in the brief, "CPLR 3211".
                    Assert.Equal("CPLR 3211", addIn.Document.Bookmarks[addIn.Processing.Global.BookmarkName(BookmarkType.Automated, AuthorityType.StateRules, rule.BookmarkNumber)].Range.Text);
                }
                finally
                {
                    ribbon.OnRuleBookSelected(ruleBook, "", 0);
                }
            }
        }

        [Fact]
        public void AManualAuthorityFromTheSelectionJoinsTheList()
        {
            var processing = BriefDocument.Open();
            var common = processing.Common;
            string text = "the Due Process Clause";
            // The selection spans exactly the phrase, found by its offset in the content text;
            // SelectedAuthorityType sets the type the manual record gets.
            int start = common.Document.Content.Text.IndexOf(text);
            common.Application.Selection.SetRange(start, start + text.Length);
            common.SelectedAuthorityType = AuthorityType.OtherAuthorities;

            Assert.True(processing.AddManualAuthority(CaseType.Upper, ""));

            // The identifier keeps the selected text as written, lower-case "the" included, even
            // though CaseType.Upper was passed.
            var record = common.DocumentData.Result.Single(item => item.Identifier == text);
            Assert.Equal(AuthorityType.OtherAuthorities, record.AuthorityType);
            // Manual records get a Manual bookmark name, separate from the Automated names that
            // Find uses.
            Assert.True(common.Document.Bookmarks.Exists(processing.Global.BookmarkName(BookmarkType.Manual, AuthorityType.OtherAuthorities, record.BookmarkNumber)));
        }

        [Fact]
        public void FindSkipsTheFirstOrLastPagesTheDocumentOptionsName()
        {
            using (var addIn = new AddIn())
            {
                Document document = addIn.Document;
                // A form feed before "II. The Claim" starts a new page there, so pageBreak divides
                // the brief into page one and page two.
                int pageBreak = document.Content.Text.IndexOf("II. The Claim");
                document.Range(pageBreak, pageBreak).InsertBefore("\f");
                // Options are set while the pane is shown, and the toggle is released before Find
                // runs.
                addIn.Click("FormatTable", true);
                var pane = addIn.Pane<FormatTOAControl>("Format Table");
                pane.CbSkipFirstEnabled.Checked = true;
                pane.SeSkipFirstCount.Value = 1;
                addIn.Click("FormatTable", false);
                addIn.Click("Find");
                // Skipping the first page leaves every bookmark after the break, and the lookup of
                // Roe throws unless Roe is still found on page two.
                Assert.All(document.Bookmarks.Cast<Bookmark>(), bookmark => Assert.True(bookmark.Range.Start > pageBreak));
                Authority(addIn.Processing.Common, AuthorityType.FederalCases, "410 U.S. 113");

                // After Reset the skip-first box is cleared, so only skip-last applies to this
                // Find.
                addIn.Click("Reset");
                addIn.Click("FormatTable", true);
                pane.CbSkipFirstEnabled.Checked = false;
                pane.CbSkipLastEnabled.Checked = true;
                pane.SeSkipLastCount.Value = 1;
                addIn.Click("FormatTable", false);
                addIn.Click("Find");
                Assert.All(document.Bookmarks.Cast<Bookmark>(), bookmark => Assert.True(bookmark.Range.End <= pageBreak));
                Authority(addIn.Processing.Common, AuthorityType.FederalCases, "556 U.S. 662");
            }
        }

        [Fact]
        public void AnIdCitationIsAnOccurrenceOfTheAuthorityCitedJustBeforeItUnlessIdProcessingIsOff()
        {
            using (var addIn = new AddIn())
            {
                Document document = addIn.Document;
                int at = document.Content.Text.IndexOf("II. The Claim");
                // The inserted page break, Id. sentence and paragraph mark put "Id. at 679" at the
                // top of page two, right after the last citation on page one.
                document.Range(at, at).InsertBefore("\fThat much is settled. Id. at 679.\r");
                addIn.Click("Find");
                var iqbal = Authority(addIn.Processing.Common, AuthorityType.FederalCases, "556 U.S. 662");
                // The Id. citation becomes an occurrence of Iqbal with its own title, page 2, and
                // a bookmark over "Id. at 679" alone.
                Occurrence id = iqbal.Occurrences.Single(occurrence => occurrence.FullTitle == "Id. at 679");
                Assert.Equal(2, id.PageNumber);
                Assert.Equal("Id. at 679", document.Bookmarks[addIn.Processing.Global.BookmarkName(BookmarkType.Automated, AuthorityType.FederalCases, id.BookmarkNumber)].Range.Text);
                addIn.Click("InsertTable");
                // The table entry gives Iqbal the pages "1, 2", so the Id. occurrence counts as a
                // page; \v breaks the line inside the entry and \t comes before the page list.
                Assert.Contains("Ashcroft v. Iqbal,\v556 U.S. 662, 678 (2009)\t1, 2\r", document.Content.Text);

                addIn.Click("Reset");
                addIn.Click("FormatTable", true);
                addIn.Pane<FormatTOAControl>("Format Table").CbEnableIdProcessing.Checked = false;
                addIn.Click("FormatTable", false);
                addIn.Click("Find");
                // With Id processing off, Iqbal keeps only its two ordinary occurrences.
                Assert.Equal(2, Authority(addIn.Processing.Common, AuthorityType.FederalCases, "556 U.S. 662").Occurrences.Count);
            }
        }
    }
}
