/*
 * Checks the Format Table pane and the table it formats. The FormatTable toggle opens the pane, a
 * test edits the pane's controls, and InsertTable or UpdateTable writes the table into the brief.
 * Dispose deletes the stored default profile after each test, so a profile saved by one test does
 * not carry over to the next.
 */
using System;
using GarlaDor.Controls;
using SettingsDAL;
using SettingsDAL.Classes;
using Xunit;

namespace TOA.Tests
{
    /// <summary>
    /// The Format Table pane and the table it formats, through the ribbon.
    /// </summary>
    [Collection("Database")]
    public class FormatTests : IDisposable
    {
        /// <summary>
        /// The fixture only places the class in the shared "Database" collection.
        /// </summary>
        public FormatTests(ReferenceDatabase database) { }

        /// <summary>
        /// Each test starts from the document's default profile.
        /// </summary>
        public void Dispose() => SettingsDataAccessLayer.Instance.DeleteSetting(SettingsCommon.TOAFormatSection, SettingsCommon.DefaultProfileKey);

        [Fact]
        public void ThePaneShowsTheDocumentDefaultsAndInsertUsesWhatTheUserChanged()
        {
            using (var addIn = new AddIn())
            {
                addIn.Click("Find");
                addIn.Click("FormatTable", true);
                var pane = addIn.Pane<FormatTOAControl>("Format Table");
                // With no stored profile the pane shows the document defaults: the title, position
                // index 1 and the entry style name.
                Assert.Equal(("TABLE OF AUTHORITIES", 1, "Table of Authorities"), (pane.TbTitle.Text, pane.RgTOAPosition.SelectedIndex, pane.FscEntries.GetStyleSettings().StyleName));

                pane.TbTitle.Text = "AUTHORITIES CITED";
                // The edited title is read from the open pane when InsertTable runs, and the table
                // goes at the start of the document; after one insert, InsertTable is disabled and
                // UpdateTable is enabled.
                addIn.Click("InsertTable");
                Assert.StartsWith("AUTHORITIES CITED\rFederal Cases\r", addIn.Document.Content.Text);
                Assert.False(addIn.Enabled("InsertTable"));
                Assert.True(addIn.Enabled("UpdateTable"));
            }
        }

        [Fact]
        public void EntriesAreListedAsFoundInTheDocumentWithoutPinCites()
        {
            using (var addIn = new AddIn())
            {
                addIn.Click("Find");
                addIn.Click("FormatTable", true);
                var pane = addIn.Pane<FormatTOAControl>("Format Table");
                // With sort order 1 the entries come in the order the brief cites them (Twombly,
                // Iqbal, Roe), and removing pin cites drops Iqbal's ", 678".
                pane.RgEntrySortOrder.SelectedIndex = 1;
                pane.CbRemovePinCitesInTOA.Checked = true;
                addIn.Click("InsertTable");

                Assert.Contains("Federal Cases\rBell Atl. Corp. v. Twombly,\v550 U.S. 544 (2007)\t1\rAshcroft v. Iqbal,\v556 U.S. 662 (2009)\t1\rRoe v. Wade,", addIn.Document.Content.Text);
            }
        }

        [Fact]
        public void UpdateTableAfterResetAndFindGivesTheTableInsertGave()
        {
            using (var addIn = new AddIn())
            {
                addIn.Click("Find");
                addIn.Click("InsertTable");
                string inserted = addIn.Document.Content.Text;

                addIn.Click("Reset");
                addIn.Click("Find");
                // Update gives exactly the text that the insert gave, so it replaces the existing
                // table rather than adding a second one.
                addIn.Click("UpdateTable");
                Assert.Equal(inserted, addIn.Document.Content.Text);
            }
        }

        [Fact]
        public void FindAfterInsertTableMarksNothingAgain()
        {
            using (var addIn = new AddIn())
            {
                addIn.Click("Find");
                addIn.Click("InsertTable");
                int bookmarks = addIn.Document.Bookmarks.Count, fields = addIn.Document.Fields.Count;

                // A second Find after the insert adds no bookmarks or fields, so neither the
                // table's text nor the earlier marks are marked again.
                addIn.Click("Find");
                Assert.Equal((bookmarks, fields), (addIn.Document.Bookmarks.Count, addIn.Document.Fields.Count));
            }
        }
    }
}
