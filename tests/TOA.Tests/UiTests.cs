/*
 * Drives the add-in's review panes and dialogs through their own controls, on the sample brief,
 * and checks the pane, the Word document and the found data together. Found builds a new add-in,
 * runs an optional edit, clicks Find, and can change the result and show the pane again; its
 * members look up the pane, tabs, rows and records each time they are read. Private handlers such
 * as OnClick, OnNodeMouseClick and OnDragDrop, and private fields, are reached by reflection, and
 * Application.DoEvents runs the pending messages after each action. WhenShown answers a modal form
 * from a timer while the action that shows it waits, and rethrows the answer's failure on the
 * test's own path. Tests using CaseService keep it alive only for their using block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using CalvoVo.Controls;
using CalvoVo.Forms;
using CalvoVo.Panes;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraTab;
using DevExpress.XtraTab.Buttons;
using DevExpress.XtraTreeList;
using garrovio.Entities;
using GarlaDor;
using GarlaDor.Classes;
using GarlaDor.Controls;
using Microsoft.Office.Interop.Word;
using Application = System.Windows.Forms.Application;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;
using WellaRio.Processing;
using Xunit;
using ResolutionExceptionLevel = TOAAddInGlobals.ResolutionExceptionLevel;
using ResolutionExceptionType = TOAAddInGlobals.ResolutionExceptionType;

namespace TOA.Tests
{
    /// <summary>
    /// The review screens through their own controls, on the sample brief as the add-in finds it,
    /// under Xvfb.
    /// </summary>
    [Collection("Database")]
    public class UiTests
    {
        /// <summary>
        /// Taking the fixture makes xUnit build the started add-in and the reference database
        /// before these tests.
        /// </summary>
        public UiTests(ReferenceDatabase database) { }

        /// <summary>
        /// The add-in on the brief after the ribbon's Find, with the Found Authorities pane Find shows.
        /// </summary>
        private sealed class Found : IDisposable
        {
            /// <summary>
            /// Each Found creates its own add-in, which Dispose disposes.
            /// </summary>
            public AddIn AddIn { get; } = new AddIn();
            public TOAProcessing Processing => AddIn.Processing;
            public TOACommon Common => Processing.Common;
            public TOAGlobal Global => Processing.Global;
            /// <summary>
            /// Looked up by title on each use, so it reflects the pane after a ShowAgain.
            /// </summary>
            public FoundAuthorityControl Control => AddIn.Pane<FoundAuthorityControl>("Found Authorities");

            /// <param name="edit">Runs before Find (changes the brief).</param>
            /// <param name="prepare">Works on the result, then the pane is shown again.</param>
            public Found(Action<TOAProcessing> edit = null, Action<TOAProcessing> prepare = null)
            {
                // Runs before Find, so Find works on the changed text.
                edit?.Invoke(Processing);
                AddIn.Click("Find");
                // Without prepare, the pane stays as Find left it; with prepare, the result is
                // changed and then the pane is rebuilt to show the change.
                if (prepare == null) return;
                prepare(Processing);
                ShowAgain();
            }

            /// <summary>Toggles Found Authorities off and on, which refreshes the pane.</summary>
            public void ShowAgain()
            {
                // Hiding and then showing the pane makes it rebuild its contents.
                AddIn.Click("Review", false);
                AddIn.Click("Review", true);
            }

            /// <summary>
            /// The tab page that belongs to a category.
            /// </summary>
            public XtraTabPage Page(AuthorityType authorityType) => Control.GetTabPage(authorityType);

            /// <summary>Shows a category's tab, as clicking its header does.</summary>
            public void Select(AuthorityType authorityType)
            {
                // Setting the page raises the pane's tab change; DoEvents lets the work it queued
                // finish before the tree is read.
                Control.SelectedTabPage = Page(authorityType);
                Application.DoEvents();
            }

            /// <summary>The tree on the shown tab.</summary>
            public TreeList Tree => Descendants(Control.SelectedTabPage).OfType<TreeList>().First();

            /// <summary>The titles of the shown category's rows.</summary>
            public List<string> Titles => Enumerable.Range(0, Tree.Nodes.Count).Select(i => Tree.Nodes[i].GetDisplayText("FoundAuthorityTitle")).ToList();

            /// <summary>A control of the shown category's tree (its command bar's buttons).</summary>
            public Control TreeControl(string name) =>
                Descendants(Descendants(Control.ActiveBaseControl).OfType<GridActiveAuthorityControl>().First()).Single(control => control.Name == name);

            /// <summary>
            /// Single fails if no record, or more than one, has the identifier.
            /// </summary>
            public IdentifierResult Authority(string identifier) => Common.DocumentData.Result.Single(record => record.Identifier == identifier);

            /// <summary>
            /// Disposing Found disposes its add-in.
            /// </summary>
            public void Dispose() => AddIn.Dispose();
        }

        /// <summary>Misspells the first citation of Roe v. Wade.</summary>
        private static void MisspellRoe(TOAProcessing processing)
        {
            // The first match in the document text; its index is used as a range position.
            Document document = processing.Common.Document;
            int at = document.Content.Text.IndexOf("Roe v. Wade");
            // One character longer, so the check finds a misspelling rather than a match.
            document.Range(at, at + "Roe v. Wade".Length).Text = "Roe v. Wadde";
        }

        /// <summary>Pumps the window messages until the condition holds (at most 20 seconds).</summary>
        private static void WaitFor(Func<bool> condition)
        {
            // A 20-second deadline; each pass pumps messages and sleeps 20 ms.
            DateTime until = DateTime.Now.AddSeconds(20);
            while (!condition() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // Checked once more after the loop, so a timeout fails here rather than passing
            // silently.
            Assert.True(condition());
        }

        /// <summary>Checks Roe v. Wade online, which gives its misspelling as an exception.</summary>
        private static void CheckRoe(TOAProcessing processing) =>
            processing.CheckAuthority(processing.Common.DocumentData.Result.Single(record => record.Identifier == "410 U.S. 113"));

        /// <summary>Shows the federal cases and clicks Check Cases; hands over the exceptions grid.</summary>
        private static GridInactiveAuthorityControl CheckCases(Found pane)
        {
            // Shows the federal cases before Check Cases, so the check and its grid work on that
            // category.
            pane.Select(AuthorityType.FederalCases);
            pane.AddIn.Click("ConfirmCase");
            // The exceptions grid on the active control; Single fails unless there is exactly one.
            return Descendants(pane.Control.ActiveBaseControl).OfType<GridInactiveAuthorityControl>().Single();
        }

        /// <summary>Replaces the resolver's record as its card found it and applies the change.</summary>
        private static void ReplaceAndApply(CitationResolverForm resolver)
        {
            // Replace on the first exception card, then the form's private Apply Changes button.
            Click(Descendants(Descendants(resolver).OfType<CitationExceptionControl>().First()).Single(control => control.Name == "ButtonReplace"));
            Click((Control)Field(resolver, "ButtonApplyChanges"));
        }

        /// <summary>
        /// Pre-order and lazy: each child, then all of that child's controls, on each enumeration.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control control) =>
            control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));

        /// <summary>
        /// Reads a private instance field by name; a wrong name makes GetField return null, and the
        /// call then fails with a NullReferenceException.
        /// </summary>
        private static object Field(object target, string field) =>
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);

        /// <summary>The row objects a grid shows.</summary>
        private static List<object> Rows(GridControl grid)
        {
            // Row handles 0 to RowCount - 1, each turned into the object the grid shows in that
            // row.
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
            return Enumerable.Range(0, view.RowCount).Select(view.GetRow).ToList();
        }

        /// <summary>Clicks a control as the mouse does (a button through PerformClick).</summary>
        private static void Click(Control control)
        {
            // Buttons through PerformClick; any other control through its protected OnClick, which
            // raises its Click handlers without a real mouse.
            if (control is IButtonControl button) button.PerformClick();
            else typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>Clicks the row of a tree list whose title is given.</summary>
        private static void ClickRow(TreeList tree, string title)
        {
            // The tree list's rows are drawn by a TreeView inside it, whose nodes are taken to be
            // in the same order as the tree list's nodes; Single fails on a missing or repeated
            // title.
            var view = tree.Controls.OfType<TreeView>().Single();
            TreeNode node = view.Nodes[Enumerable.Range(0, tree.Nodes.Count).Single(i => tree.Nodes[i].GetDisplayText("FoundAuthorityTitle") == title)];
            var bounds = node.Bounds;
            // The cursor and the event both point at the node's centre: for bounds (0, 20, 100,
            // 18) that is (50, 29) in the view.
            Cursor.Position = view.PointToScreen(new System.Drawing.Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2));
            var args = new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
            // Raises the view's NodeMouseClick as a left click would.
            typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { args });
            Application.DoEvents();
        }

        /// <summary>Presses and releases a key on a tree list.</summary>
        private static void PressKey(TreeList tree, Keys key)
        {
            var view = tree.Controls.OfType<TreeView>().Single();
            // Only the key-up handler is raised; that is enough to open the editor in the F2 test
            // below.
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { new KeyEventArgs(key) });
            Application.DoEvents();
        }

        /// <summary>The row of the category picker's grid that holds a category.</summary>
        private static int Row(DevExpress.XtraGrid.Views.Grid.GridView view, AuthorityType authorityType) =>
            Enumerable.Range(0, view.RowCount).Single(row => ((AuthorityListData)view.GetRow(row)).AuthorityType == authorityType);

        /// <summary>The table a grid shows its rows in.</summary>
        private static DataGridView Table(GridControl grid) => grid.Controls.OfType<DataGridView>().Single();

        /// <summary>Clicks a cell of a grid, as the mouse does.</summary>
        private static void ClickRow(GridControl grid, int row, int column = 0)
        {
            // The grid's rows are shown in a DataGridView inside it.
            DataGridView table = Table(grid);
            // A left click at (5, 5), within the cell.
            var mouse = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            // Mouse-down and then click, the order a real click raises them in; column 0 is the
            // row's check box, as the ignore test shows.
            foreach (string handler in new[] { "OnCellMouseDown", "OnCellMouseClick" })
            {
                typeof(DataGridView).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(table, new object[] { new DataGridViewCellMouseEventArgs(column, row, 5, 5, mouse) });
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Runs an action while a timer waits for the first form of a type to be shown and hands it
        /// to the answer, which closes it. A failing answer closes the form and its failure is
        /// reported; a dialog of another kind still open after 20 seconds is closed, so the run
        /// does not hang on it.
        /// </summary>
        private static void WhenShown<TForm>(Action show, Action<TForm> answer) where TForm : Form
        {
            // Set on the tick that finds the form, so a form that never appeared can be told from
            // one that did.
            bool answered = false;
            Exception failure = null;
            int ticks = 0;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // Runs on the UI thread while show is still waiting, for example inside the
                // message loop of a modal form.
                timer.Tick += (s, e) =>
                {
                    var form = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => f.Visible);
                    if (form == null)
                    {
                        // After 200 ticks, about 20 seconds at 100 ms, every open modal form is
                        // closed on each later tick, so a dialog that was not expected cannot
                        // block the test.
                        if (++ticks > 200)
                            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) dialog.Close();
                        return;
                    }
                    // Stopped before the answer runs, because an answer can show nested forms
                    // whose message loops would otherwise run this handler again.
                    timer.Stop();
                    answered = true;
                    try
                    {
                        answer(form);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                        form.Close();
                    }
                };
                timer.Start();
                show();
            }
            // Rethrown with its original stack trace once show has returned.
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
            // Fails when the form never appeared within the time show took.
            Assert.True(answered, typeof(TForm).Name + " was not shown");
        }

        /// <summary>Answers the first message box shown while the action runs.</summary>
        private static void Answering(DialogResult result, Action show) =>
            WhenShown<XtraMessageBoxForm>(show, box => box.Controls.OfType<SimpleButton>().Single(b => b.DialogResult == result).PerformClick());

        [Fact]
        public void ThePaneShowsATabPerFoundCategoryWithItsAuthoritiesAlsoWhenShownAgain()
        {
            using (var pane = new Found())
            {
                // One group per category Find gave, used as the tabs and rows that should be
                // shown.
                var found = pane.Common.DocumentData.Result.GroupBy(record => record.AuthorityType).ToList();
                // Checked as Find left the pane and again after it was rebuilt.
                foreach (bool again in new[] { false, true })
                {
                    if (again) pane.ShowAgain();
                    var shown = pane.Control.Tabs.TabPages.Where(page => page.PageVisible).ToList();
                    // Both sides are sorted, so only the set of visible categories counts, not the
                    // tab order.
                    Assert.Equal(found.Select(group => group.Key).OrderBy(type => type), shown.Select(pane.Control.GetAuthorityType).OrderBy(type => type));

                    foreach (var category in found)
                    {
                        pane.Select(category.Key);
                        // The tab carries the category's default description.
                        Assert.Equal(TOAGlobal.DefaultAuthorityDescription(category.Key), pane.Control.SelectedTabPage.Text);
                        // The rows follow the order of the found records.
                        Assert.Equal(category.Select(record => record.TOAEntryTitle), pane.Titles);
                    }
                }
            }
        }

        [Fact]
        public void CheckedAuthoritiesAreRemovedFromThePaneTheDocumentAndTheUpdatedTableAndRestoredFromTheCitationsBar()
        {
            using (var pane = new Found())
            {
                var document = pane.Common.Document;
                // Inserts the table first, so Update Table below has a table to rewrite.
                pane.AddIn.Click("InsertTable");
                pane.Select(AuthorityType.FederalCases);
                var roe = pane.Authority("410 U.S. 113");
                var iqbal = pane.Authority("556 U.S. 662");
                var brown = pane.Authority("347 U.S. 483");
                // The field count before the removal, compared after the restore.
                int fields = document.Fields.Count;
                // Roe's last TA field deleted by hand: removing Roe leaves Brown's, the next one.
                pane.Global.GetFieldByBookmarkNumber(AuthorityType.FederalCases, roe.Occurrences.Last().BookmarkNumber).Delete();

                // Each click ticks another row, so both rows end up selected while the 347 U.S.
                // 483 row stays unticked.
                ClickRow(pane.Tree, roe.TOAEntryTitle);
                ClickRow(pane.Tree, iqbal.TOAEntryTitle);
                Assert.True(roe.Selected && iqbal.Selected && !brown.Selected);

                // The removal asks for confirmation, answered Yes.
                Answering(DialogResult.Yes, () => Click(pane.TreeControl("PictureDeleteView")));

                // Of the three titles, only the unticked one is still shown.
                Assert.Equal(new[] { brown.TOAEntryTitle }, pane.Titles.Intersect(new[] { roe.TOAEntryTitle, iqbal.TOAEntryTitle, brown.TOAEntryTitle }));
                foreach (Occurrence occurrence in roe.Occurrences.Concat(iqbal.Occurrences))
                {
                    // Every occurrence of both removed records lost its automated bookmark.
                    Assert.False(document.Bookmarks.Exists(pane.Global.BookmarkName(BookmarkType.Automated, occurrence.AuthorityType, occurrence.BookmarkNumber)));
                }
                Assert.DoesNotContain(document.Fields.Cast<Field>(), field => field.Code.Text.Contains("410 U.S. 113") || field.Code.Text.Contains("556 U.S. 662"));
                Assert.Contains(document.Fields.Cast<Field>(), field => field.Code.Text.Contains("347 U.S. 483"));
                pane.AddIn.Click("UpdateTable");
                // In Word's text "\v" is a manual line break and "\t" the tab before the page
                // numbers; the removed record's entry is gone from the updated table.
                Assert.DoesNotContain("Roe v. Wade,\v410 U.S. 113 (1973)\t", document.Content.Text);
                Assert.Contains("Brown v. Board of Education,\v347 U.S. 483 (1954)\t", document.Content.Text);

                // The citations bar's Restore button.
                Click(Descendants(pane.Control).Single(control => control.Name == "ButtonRestore"));

                Assert.Subset(new HashSet<string>(pane.Titles), new HashSet<string> { roe.TOAEntryTitle, iqbal.TOAEntryTitle, brown.TOAEntryTitle });
                // The restore brings back the same number of fields, including the one deleted by
                // hand before the removal.
                Assert.Equal(fields, document.Fields.Count);
                foreach (IdentifierResult record in new[] { roe, iqbal })
                {
                    foreach (Occurrence occurrence in record.Occurrences)
                    {
                        // Each restored occurrence has its bookmark back, covering the entry
                        // title, and a TA field whose \l switch carries that title.
                        Assert.Equal(record.TOAEntryTitle, document.Bookmarks[pane.Global.BookmarkName(BookmarkType.Automated, occurrence.AuthorityType, occurrence.BookmarkNumber)].Range.Text);
                        Assert.Contains("\\l \"" + record.TOAEntryTitle + "\"", pane.Global.GetFieldByBookmarkNumber(occurrence.AuthorityType, occurrence.BookmarkNumber).Code.Text);
                    }
                }
            }
        }

        [Fact]
        public void ClickingAnAuthorityListsItsOtherCitationsAndExceptionsAndClickingACitationSelectsItInTheDocument()
        {
            // The using keeps the case service running for the whole test.
            using (new CaseService())
            using (var pane = new Found(MisspellRoe, CheckRoe))
            {
                pane.Select(AuthorityType.FederalCases);
                var roe = pane.Authority("410 U.S. 113");
                // The citations grid below the tabs, and the exceptions grid the pane fills but does not show.
                GridControl citations = ((DetailBaseControl)Field(pane.Control, "DetailBaseControl")).FormGrid;
                GridControl exceptions = ((ExceptionsControl)Field(pane.Control, "ExceptionsControl")).FormGrid;

                ClickRow(pane.Tree, roe.TOAEntryTitle);

                // The citations grid lists the record's occurrences other than the clicked row's
                // own: for this record only the second one.
                Occurrence second = roe.Occurrences[1];
                Assert.Equal(new object[] { second }, Rows(citations));
                // The exceptions grid holds the one misspelling exception, the same object the
                // record keeps.
                var misspelled = (ResolutionException)Assert.Single(Rows(exceptions));
                Assert.Same(roe.ResolutionExceptions.Single(), misspelled);

                // Clicking the citation makes it the current occurrence and moves Word's selection
                // to its bookmark.
                ClickRow(citations, 0);

                Selection selection = pane.Common.Application.Selection;
                Assert.Same(second, pane.Common.CurrentOccurrenceRecord);
                Assert.Equal(pane.Common.Document.Bookmarks[pane.Global.BookmarkName(BookmarkType.Automated, second.AuthorityType, second.BookmarkNumber)].Start, selection.Start);
                Assert.Equal("Roe v. Wade, 410 U.S. 113 (1973)", selection.Text);

                // Clicking the exception row leaves the selection where the citation put it.
                ClickRow(exceptions, 0);
                Assert.Equal("Roe v. Wade, 410 U.S. 113 (1973)", selection.Text);
            }
        }

        [Fact]
        public void RefreshGridListsTheCurrentAuthoritysOtherCitationsInTheShownCitationsGrid()
        {
            using (var pane = new Found())
            {
                pane.Select(AuthorityType.FederalCases);
                // Clicking a row first fills the citations grid with that record's citations.
                ClickRow(pane.Tree, pane.Authority("410 U.S. 113").TOAEntryTitle);
                var iqbal = pane.Authority("556 U.S. 662");
                // Set directly, without a click, so RefreshGrid alone must pick up the new current
                // record.
                pane.Common.CurrentIdentifierRecord = iqbal;

                pane.Control.RefreshGrid();

                // The grid now holds the second record's citation other than its first.
                Assert.Equal(new object[] { iqbal.Occurrences[1] }, Rows(((DetailBaseControl)Field(pane.Control, "DetailBaseControl")).FormGrid));
            }
        }

        [Fact]
        public void TheCategoryPickerRenamesACategoryInThePaneAndInTheDocument()
        {
            using (var pane = new Found())
            {
                // The category picker is opened from Cite Capture, so two forms are answered one
                // inside the other.
                WhenShown<CiteCaptureForm>(() => pane.AddIn.Click("CiteCapture"), capture =>
                {
                    WhenShown<SelectAuthorities>(() => Click((Control)Field(capture, "ButtonAuthorities")), picker =>
                    {
                        var view = (DevExpress.XtraGrid.Views.Grid.GridView)Field(picker, "GridViewAuthorities");
                        // Focuses the treatises row and its description column, where the rename
                        // is typed.
                        view.FocusedRowHandle = Row(view, AuthorityType.Treatises);
                        view.FocusedColumn = view.Columns["AuthorityDescription"];
                        DataGridView table = Table((GridControl)Field(picker, "GridAuthorities"));
                        // F2 starts editing the focused cell of the DataGridView.
                        typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(table, new object[] { new KeyEventArgs(Keys.F2) });
                        table.EditingControl.Text = "Learned Treatises";
                        // Commits the typed name before Select is clicked.
                        table.EndEdit();
                        Click((Control)Field(picker, "ButtonSelect"));
                    });
                    // Cite Capture is closed once the picker has closed, ending the outer form's
                    // wait.
                    capture.Close();
                });

                // The new name reaches the tab, the document's table of authorities category at
                // the category's entry number, and the document data's tab title.
                Assert.Equal("Learned Treatises", pane.Page(AuthorityType.Treatises).Text);
                Assert.Equal("Learned Treatises", pane.Common.Document.TablesOfAuthoritiesCategories[pane.Global.TOAEntryNumber(AuthorityType.Treatises)].Name);
                Assert.Equal("Learned Treatises", pane.Common.DocumentData.AuthorityNames.Single(name => name.AuthorityType == AuthorityType.Treatises).TabTitle);
            }
        }

        [Fact]
        public void ACategoryUntickedInThePanesCategoryPickerStaysHidden()
        {
            using (var pane = new Found())
            {
                // The tab header's plus button, recognized by its tag.
                Button plus = Descendants(pane.Control).OfType<Button>().Single(button => button.Tag is CustomHeaderButton header && header.Kind == ButtonPredefines.Plus);
                WhenShown<SelectAuthorities>(() => Click(plus), picker =>
                {
                    var view = (DevExpress.XtraGrid.Views.Grid.GridView)Field(picker, "GridViewAuthorities");
                    // Clicking the regulations row unticks it.
                    ClickRow((GridControl)Field(picker, "GridAuthorities"), Row(view, AuthorityType.Regulations));
                    Click((Control)Field(picker, "ButtonSelect"));
                });

                Assert.False(pane.Page(AuthorityType.Regulations).PageVisible);
                // Only the unticked category is hidden.
                Assert.True(pane.Page(AuthorityType.FederalRules).PageVisible);
                pane.ShowAgain();
                // Still hidden after the pane is rebuilt, so the choice is kept rather than taken
                // again from the found records.
                Assert.False(pane.Page(AuthorityType.Regulations).PageVisible);
            }
        }

        [Fact]
        public void F2AndAnEditInPlaceRenameTheAuthorityInThePaneAndItsTAFields()
        {
            using (var pane = new Found())
            {
                pane.Select(AuthorityType.FederalCases);
                var roe = pane.Authority("410 U.S. 113");
                var brown = pane.Authority("347 U.S. 483");
                ClickRow(pane.Tree, roe.TOAEntryTitle);

                // F2 on the selected row opens the editor with the current title.
                WhenShown<EditorForm>(() => PressKey(pane.Tree, Keys.F2), editor =>
                {
                    var title = (Control)Field(editor, "TextTitle");
                    Assert.Equal("Roe v. Wade, 410 U.S. 113 (1973)", title.Text);
                    title.Text = "Jane Roe v. Wade, 410 U.S. 113 (1973)";
                    Click((Control)Field(editor, "ButtonSave"));
                });

                ClickRow(pane.Tree, brown.TOAEntryTitle);
                var view = pane.Tree.Controls.OfType<TreeView>().Single();
                // A double-click starts editing the row's label in place.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { EventArgs.Empty });
                view.Controls.OfType<TextBox>().Single(box => box.Visible).Text = "Brown v. Bd. of Educ., 347 U.S. 483 (1954)";
                // EndEdit(false) ends the edit without cancelling it, so the typed title is kept.
                view.Nodes.Cast<TreeNode>().Single(node => node.IsEditing).EndEdit(false);
                // Switching away and back rebuilds the rows from the renamed records.
                pane.Select(AuthorityType.FederalStatutes);
                pane.Select(AuthorityType.FederalCases);

                Assert.DoesNotContain("Roe v. Wade, 410 U.S. 113 (1973)", pane.Titles);
                foreach (var (record, title) in new[] { (roe, "Jane Roe v. Wade, 410 U.S. 113 (1973)"), (brown, "Brown v. Bd. of Educ., 347 U.S. 483 (1954)") })
                {
                    Assert.Contains(title, pane.Titles);
                    foreach (Occurrence occurrence in record.Occurrences)
                    {
                        // Every occurrence's TA field carries the new title in its \l switch.
                        Assert.Contains("\\l \"" + title + "\"", pane.Global.GetFieldByBookmarkNumber(occurrence.AuthorityType, occurrence.BookmarkNumber).Code.Text);
                    }
                }
            }
        }

        [Fact]
        public void AddingAnAuthorityOverAFoundOneMovesItsBookmarkTAFieldAndHighlightToTheSelection()
        {
            using (var pane = new Found())
            {
                pane.Select(AuthorityType.FederalCases);
                var roe = pane.Authority("410 U.S. 113");
                Document document = pane.Common.Document;
                // The bookmark of every kind around the first occurrence, with its start and end
                // kept for the colour check.
                string mark = pane.Global.BookmarkName(BookmarkType.All, AuthorityType.FederalCases, roe.Occurrences[0].BookmarkNumber);
                int start = document.Bookmarks[mark].Start, end = document.Bookmarks[mark].End;
                // Only the case name is selected, a part of the found citation.
                document.Range(start, start + "Roe v. Wade".Length).Select();

                // Adding over a found citation asks for confirmation, answered Yes.
                Answering(DialogResult.Yes, () => Click(pane.TreeControl("btnAddAuthority")));

                // The bookmark now covers just the selection.
                Assert.Equal("Roe v. Wade", document.Bookmarks[mark].Range.Text);
                Assert.Contains("Roe v. Wade", pane.Titles);
                var fields = document.Fields.Cast<Field>().Where(field => field.Code.Text.Contains("\\s \"410 U.S. 113\"")).ToList();
                // Still one TA field per occurrence, and each now carries the selected text as its
                // \l title.
                Assert.Equal(roe.Occurrences.Count, fields.Count);
                Assert.All(fields, field => Assert.Contains("\\l \"Roe v. Wade\"", field.Code.Text));
                // The text between the selection's end and the old bookmark end no longer has a
                // colour of its own.
                Assert.Equal(WdColor.wdColorAutomatic, document.Range(start + "Roe v. Wade".Length, end).Font.Color);
            }
        }

        [Fact]
        public void MovingACheckedCitationPutsItUnderTheChosenCategory()
        {
            using (var pane = new Found())
            {
                var regulation = pane.Authority("29 C.F.R. § 1910.1200");
                // Single: this record must have exactly one occurrence.
                Occurrence occurrence = regulation.Occurrences.Single();
                pane.Select(AuthorityType.Regulations);
                ClickRow(pane.Tree, regulation.TOAEntryTitle);

                WhenShown<MoveCitations>(() => Click(pane.TreeControl("btnMove")), dialog =>
                {
                    var categories = (ListBox)Field(dialog, "ListBoxAuthorities");
                    categories.SelectedItem = categories.Items.Cast<AuthorityListData>().Single(item => item.AuthorityType == AuthorityType.FederalStatutes);
                    // The chosen category is set on the dialog's list before Move is clicked.
                    Click((Control)Field(dialog, "ButtonMove"));
                });

                // The regulations tab had only this record, so it is now empty.
                Assert.Empty(pane.Titles);
                pane.Select(AuthorityType.FederalStatutes);
                Assert.Contains(regulation.TOAEntryTitle, pane.Titles);
                Assert.Equal(AuthorityType.FederalStatutes, regulation.AuthorityType);
                // The bookmark is named for the new category with the same number and still covers
                // the citation.
                string mark = pane.Global.BookmarkName(BookmarkType.Automated, AuthorityType.FederalStatutes, occurrence.BookmarkNumber);
                Assert.Equal("29 C.F.R. § 1910.1200", pane.Common.Document.Bookmarks[mark].Range.Text);
                // The field's \c switch now names the new category's entry number; TrimEnd drops
                // trailing spaces of the field code.
                Assert.EndsWith("\\c " + pane.Global.TOAEntryNumber(AuthorityType.FederalStatutes), pane.Global.GetFieldByBookmarkNumber(AuthorityType.FederalStatutes, occurrence.BookmarkNumber).Code.Text.TrimEnd());
            }
        }

        [Fact]
        public void WithReorderOnARowDroppedOnAnotherTakesItsPlaceAndOneDroppedBelowTheRowsBecomesTheLast()
        {
            using (var pane = new Found())
            {
                // A removed authority stays in the list without a row.
                pane.Select(AuthorityType.FederalCases);
                ClickRow(pane.Tree, pane.Authority("550 U.S. 544").TOAEntryTitle);
                // Removing a record first checks the reorder against a list with a removed member.
                Answering(DialogResult.Yes, () => Click(pane.TreeControl("PictureDeleteView")));
                // The rows after the removal, in the order compared against below.
                List<string> titles = pane.Titles;
                // Turns reordering on before the drops.
                Click(pane.TreeControl("btnReorder"));
                var view = pane.Tree.Controls.OfType<TreeView>().Single();
                void Drop(int row, System.Drawing.Point at)
                {
                    // The drop carries the tree list node under its type's full name.
                    var data = new DataObject();
                    data.SetData(typeof(DevExpress.XtraTreeList.Nodes.TreeListNode).FullName, pane.Tree.Nodes[row]);
                    // Drag events carry screen coordinates, so the point in the view is converted.
                    at = view.PointToScreen(at);
                    typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(pane.Tree, new object[] { new DragEventArgs(data, 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move) });
                }

                // Row 2 dropped 5 pixels into row 0 takes row 0's place: rows A, B, C become C, A,
                // B, and the compare shows the tab has exactly three rows.
                Drop(2, new System.Drawing.Point(10, view.Nodes[0].Bounds.Y + 5));
                Assert.Equal(new[] { titles[2], titles[0], titles[1] }, pane.Titles);
                // Row 0 dropped 3 pixels above the view's bottom, below all rows, becomes the
                // last: C, A, B become A, B, C again.
                Drop(0, new System.Drawing.Point(10, view.ClientSize.Height - 3));
                Assert.Equal(titles, pane.Titles);
            }
        }

        [Fact]
        public void CheckCasesResolvesAKnownCaseAndGivesTheExceptionsOfAMisspelledAndAnUnknownOne()
        {
            using (new CaseService())
            using (var pane = new Found(MisspellRoe))
            {
                var grid = CheckCases(pane);
                var roe = pane.Authority("410 U.S. 113");
                var brown = pane.Authority("347 U.S. 483");
                var twombly = pane.Authority("550 U.S. 544");

                // The correctly cited case resolves, with the found case's title and no
                // exceptions.
                Assert.Equal(ResolutionStatus.Resolved, brown.ResolutionStatus);
                Assert.Equal("Brown v. Board of Education", brown.SearchResult.Indexes[0].DisplayTitle);
                Assert.Empty(brown.ResolutionExceptions);
                // The misspelled case gives one error-level exception holding the text as cited
                // and as found.
                ResolutionException misspelled = Assert.Single(roe.ResolutionExceptions);
                Assert.Equal((ResolutionExceptionType.CitationMisspelled, (int)ResolutionExceptionLevel.Error, "Roe v. Wadde", "Roe v. Wade"),
                    (misspelled.ExceptionId, misspelled.ErrorLevel, misspelled.AsCited, misspelled.AsFound));
                // The unknown case gives one not-found exception at warning level.
                Assert.Equal(ResolutionStatus.NotFound, twombly.ResolutionStatus);
                ResolutionException notFound = Assert.Single(twombly.ResolutionExceptions);
                Assert.Equal((ResolutionExceptionType.CitationNotFound, (int)ResolutionExceptionLevel.Warning), (notFound.ExceptionId, notFound.ErrorLevel));
                // The exceptions grid lists only records with exceptions, so the resolved case is
                // missing from it.
                Assert.Contains(roe, Rows(grid.FormGrid));
                Assert.Contains(twombly, Rows(grid.FormGrid));
                Assert.DoesNotContain(brown, Rows(grid.FormGrid));
            }
        }

        [Fact]
        public void TheResolverWritesEachCorrectionOnceGoesOnToTheNextRecordAndLeavesACaseNotFoundAsCited()
        {
            using (new CaseService())
            using (var pane = new Found(processing =>
            {
                Document document = processing.Common.Document;
                // Replaces every match, searching the text again each time; "Roe v. Wad" does not
                // contain the searched text, so the loop ends.
                for (int at; (at = document.Content.Text.IndexOf("Roe v. Wade")) >= 0;) document.Range(at, at + "Roe v. Wade".Length).Text = "Roe v. Wad";
            }))
            {
                var grid = CheckCases(pane);
                var rows = Rows(grid.FormGrid);
                var roe = pane.Authority("410 U.S. 113");
                var twombly = pane.Authority("550 U.S. 544");
                // The unknown case is the grid's first row.
                Assert.Same(twombly, rows[0]);

                WhenShown<CitationResolverForm>(() => Click(Descendants(grid).Single(control => control.Name == "ButtonResolveExceptions")), resolver =>
                {
                    // Replacing the first record leaves the form open and drops that record from
                    // both the form's list and the grid.
                    ReplaceAndApply(resolver);
                    Assert.True(resolver.Visible);
                    Assert.Equal(rows.Skip(1), resolver.IdentifierResults.Cast<object>());
                    Assert.Equal(rows.Skip(1), Rows(grid.FormGrid));

                    while (resolver.CurrentRecord != roe) Click((Control)Field(resolver, "ButtonNextCitation"));
                    ReplaceAndApply(resolver);
                    resolver.Close();
                });

                string text = pane.Common.Document.Content.Text;
                // The unknown case's citation keeps its text as cited.
                Assert.Contains("plausible. Bell Atl. Corp. v. Twombly, 550 U.S. 544, 570 (2007); Ashcroft", text);
                // Both citations are corrected exactly once, not written twice over.
                Assert.Contains("limits. Roe v. Wade, 410 U.S. 113 (1973). Even read generously, the policy is lawful under Roe v. Wade, 410 U.S. 113 (1973), and", text);
                foreach (var (record, title) in new[] { (twombly, "Bell Atl. Corp. v. Twombly, 550 U.S. 544"), (roe, "Roe v. Wade, 410 U.S. 113 (1973)") })
                {
                    foreach (Occurrence occurrence in record.Occurrences)
                    {
                        // The \l title is matched as a prefix, without the closing quote.
                        Assert.Contains("\\l \"" + title, pane.Global.GetFieldByBookmarkNumber(occurrence.AuthorityType, occurrence.BookmarkNumber).Code.Text);
                    }
                }
                // The applied correction marks its exception as manually resolved.
                Assert.True(roe.ResolutionExceptions.Single().ManuallyResolved);
            }
        }

        [Fact]
        public void TheResolverWritesEveryCorrectionOfARecordToItsOwnCitationAndItsOtherCitations()
        {
            using (new CaseService())
            using (var pane = new Found(MisspellRoe))
            {
                var grid = CheckCases(pane);
                var roe = pane.Authority("410 U.S. 113");
                // A second exception on the same record, so one apply must write two corrections.
                roe.ResolutionExceptions.Add(new ResolutionException { ExceptionId = ResolutionExceptionType.TitleDoesNotMatch, ErrorLevel = (int)ResolutionExceptionLevel.Warning, AsCited = "(1973)", AsFound = "(1972)" });

                WhenShown<CitationResolverForm>(() => Click(Descendants(grid).Single(control => control.Name == "ButtonResolveExceptions")), resolver =>
                {
                    while (resolver.CurrentRecord != roe) Click((Control)Field(resolver, "ButtonNextCitation"));
                    // Taken as a list first, because clicking Replace can change the form's
                    // controls while they are enumerated.
                    foreach (var card in Descendants(resolver).OfType<CitationExceptionControl>().ToList())
                        Click(Descendants(card).Single(control => control.Name == "ButtonReplace"));
                    Click((Control)Field(resolver, "ButtonApplyChanges"));
                    resolver.Close();
                });

                // Both of the record's citations carry both corrections: the name is fixed and the
                // year reads 1972.
                Assert.Contains("limits. Roe v. Wade, 410 U.S. 113 (1972). Even read generously, the policy is lawful under Roe v. Wade, 410 U.S. 113 (1972), and", pane.Common.Document.Content.Text);
            }
        }

        [Fact]
        public void IgnoreSelectedMarksTheCheckedExceptionsIgnoredAndTakesThemOffTheGridAlsoAfterTheNextCheck()
        {
            using (new CaseService())
            using (var pane = new Found())
            {
                var grid = CheckCases(pane);
                var rows = Rows(grid.FormGrid).Cast<IdentifierResult>().ToList();
                // The row's check box.
                ClickRow(grid.FormGrid, 0);
                // Clicking column 0 ticks the row's record.
                Assert.True(rows[0].Selected);

                Click(Descendants(grid).Single(control => control.Name == "ButtonIgnoreExceptions"));

                // Ignoring marks every exception of the ticked record as manually ignored, and the
                // record leaves the grid.
                Assert.All(rows[0].ResolutionExceptions, exception => Assert.True(exception.ManuallyIgnored));
                Assert.Equal(rows.Skip(1), Rows(grid.FormGrid).Cast<IdentifierResult>());

                // The same exception found again stays ignored.
                grid = CheckCases(pane);
                Assert.All(rows[0].ResolutionExceptions, exception => Assert.True(exception.ManuallyIgnored));
                Assert.Equal(rows.Skip(1), Rows(grid.FormGrid).Cast<IdentifierResult>());
            }
        }

        [Fact]
        public void CiteCaptureFindsTextLikeTheExamplesLeavesOutWhatWasFoundAndAddsOnlyTheTickedMatches()
        {
            using (var pane = new Found())
            {
                WhenShown<CiteCaptureForm>(() => pane.AddIn.Click("CiteCapture"), capture =>
                {
                    // Examples typed in: a state rule the federal rule book does not find, a federal
                    // rule it found and a phrase.
                    ((DXLibrary.DevExpressForm.DXGridEntry)Field(capture, "GridCitationsToFind")).InitializeText = "CPLR 1\r\nFed. R. Civ. P. 1\r\nDue Process Clause";
                    Click((Control)Field(capture, "ButtonFindMatches"));
                    var matches = (GridControl)Field((SelectCitationsControl)Field(capture, "GridSelectCitations"), "Grid");
                    var fragments = Rows(matches).Cast<TextFragment>().ToList();
                    // Matches for the phrase and for text like the state rule; the federal rule is
                    // left out because Find already found it.
                    Assert.Equal(new[] { "Due Process Clause", "CPLR 3211" }, fragments.Select(fragment => fragment.Title));
                    // Every match starts ticked.
                    Assert.All(fragments, fragment => Assert.True(fragment.Selected));
                    // A match's start and end give its place in the document.
                    Assert.Equal("CPLR 3211", pane.Common.Document.Range(fragments[1].StartRange, fragments[1].EndRange).Text);

                    // Clicking row 0's check box unticks the phrase.
                    ClickRow(matches, 0);
                    var categories = (ListBox)Field(capture, "ListBoxAuthorities");
                    categories.SelectedItem = categories.Items.Cast<AuthorityListData>().Single(item => item.AuthorityType == AuthorityType.Treatises);
                    // Apply adds only the ticked match, under the chosen category.
                    Click((Control)Field(capture, "ButtonApply"));
                });

                pane.Select(AuthorityType.Treatises);
                Assert.Contains("CPLR 3211", pane.Titles);
                Assert.DoesNotContain("Due Process Clause", pane.Titles);
            }
        }

        /// <summary>The profile settings the ribbon's Format Table joined to its pane.</summary>
        private static TOAFormatProfileSettings FormatSettings(AddIn addIn)
        {
            // The add-in's private pane dictionary; Single fails unless exactly one pane entry is
            // held.
            object panes = ((System.Collections.IDictionary)Field(addIn.Instance, "m_Panes")).Values.Cast<object>().Single();
            // The settings are a public field of the pane entry, read by reflection.
            return (TOAFormatProfileSettings)panes.GetType().GetField("FormatSettings").GetValue(panes);
        }

        [Fact]
        public void AFormatProfileIsSavedWhenThePaneClosesAndShownAtTheNextStart()
        {
            // The user's choices on the pane, kept under a new profile when the ribbon closes it.
            using (var addIn = new AddIn())
            {
                addIn.Click("FormatTable", true);
                var pane = addIn.Pane<FormatTOAControl>("Format Table");
                FormatSettings(addIn).CurrentTOAFormatProfile = "Brief";
                pane.TbTitle.Text = "AUTHORITIES CITED";
                pane.CbUsePassim.Checked = false;
                pane.RgTOAPosition.SelectedIndex = 0;
                // Closing the pane through the ribbon saves the choices.
                addIn.Click("FormatTable", false);
            }

            // Opened at the next start, the pane shows the document's profile.
            using (var addIn = new AddIn())
            {
                // A second add-in reads the saved profile back.
                addIn.Click("FormatTable", true);
                var pane = addIn.Pane<FormatTOAControl>("Format Table");
                TOAFormatProfileSettings settings = FormatSettings(addIn);
                Assert.Equal("Brief", settings.CurrentTOAFormatProfile);
                Assert.Contains("Brief", settings.TOAFormatProfiles);
                // Title, passim setting and position compared together as a tuple.
                Assert.Equal(("AUTHORITIES CITED", false, 0), (pane.TbTitle.Text, pane.CbUsePassim.Checked, pane.RgTOAPosition.SelectedIndex));
            }
        }

        [Fact]
        public void TheCaseViewerShowsTheOpinionOfEachCaseFromTheCaseServiceFollowingThePane()
        {
            using (new CaseService())
            using (var pane = new Found())
            {
                pane.Select(AuthorityType.FederalCases);
                var iqbal = pane.Authority("556 U.S. 662");
                ClickRow(pane.Tree, iqbal.TOAEntryTitle);
                Assert.Same(iqbal, pane.Common.CurrentIdentifierRecord);

                // As the ribbon shows the pane: the cases, at the clicked one (not in the case
                // service), past the first.
                pane.AddIn.Click("CaseViewer", true);
                var viewer = pane.AddIn.Pane<CaseViewerTaskPane>("Case Viewer");
                var opinion = ((Control)Field(viewer, "RichEditDocumentViewer"));
                var title = (Control)Field(viewer, "MemoTitle");
                // Shown only once rendering has finished and the opinion text holds the wanted
                // words.
                bool Shown(string text) => !(bool)Field(viewer, "m_DocumentRendering") && opinion.Text.Contains(text);
                // The clicked case is not known to the case service, so the viewer shows the
                // unresolved message and its status becomes NotFound.
                WaitFor(() => Shown("Document has not been resolved") && iqbal.ResolutionStatus == ResolutionStatus.NotFound);
                // Previous is enabled because the clicked case is not the first.
                Assert.True(((Control)Field(viewer, "ButtonPreviousDocument")).Enabled);

                // Next, to Roe v. Wade: the pane's row, the current record and the document follow.
                Click((Control)Field(viewer, "ButtonNextDocument"));
                WaitFor(() => Shown("Roe v. Wade"));

                Assert.StartsWith("<html><body><h1>Roe v. Wade</h1><p>410 U.S. 113 (1973)</p>", ((DevExpress.XtraRichEdit.RichEditControl)opinion).Document.HtmlText);
                Assert.Equal("Roe v. Wade - 410 U.S. 113, 93 S. Ct. 705, 35 L. Ed. 2d 147", title.Text);
                var roe = pane.Authority("410 U.S. 113");
                // The tree's selected node carries its tree list node in its Tag.
                Assert.Equal(roe.TOAEntryTitle, ((DevExpress.XtraTreeList.Nodes.TreeListNode)pane.Tree.Controls.OfType<TreeView>().Single().SelectedNode.Tag).GetDisplayText("FoundAuthorityTitle"));
                Assert.Same(roe, pane.Common.CurrentIdentifierRecord);
                // Word's selection moves to the new current record's bookmark.
                Assert.Equal(pane.Common.Document.Bookmarks[pane.Global.BookmarkName(BookmarkType.Automated, roe.AuthorityType, roe.BookmarkNumber)].Start, pane.Common.Application.Selection.Start);

                // On the Exceptions page: that page's cases, at the one clicked there; Previous
                // moves the exceptions grid's row.
                var grid = CheckCases(pane);
                var rows = Rows(grid.FormGrid);
                // Column 1, so the click chooses the row without ticking its check box in column
                // 0.
                ClickRow(grid.FormGrid, 1, 1);
                // Hiding and showing the viewer makes it take its cases from the exceptions page.
                pane.AddIn.Click("CaseViewer", false);
                pane.AddIn.Click("CaseViewer", true);
                WaitFor(() => !(bool)Field(viewer, "m_DocumentRendering"));
                // Two cases on that page, with the viewer at the clicked one, index 1.
                Assert.Equal((2, 1), ((int)Field(viewer, "m_DocumentCount"), (int)Field(viewer, "m_DocumentRowIndex")));
                // Next is disabled at the last case.
                Assert.False(((Control)Field(viewer, "ButtonNextDocument")).Enabled);

                Click((Control)Field(viewer, "ButtonPreviousDocument"));
                Assert.Equal(0, Table(grid.FormGrid).CurrentCell.RowIndex);
                // Previous moves the exceptions grid to row 0 and makes that row's record current.
                Assert.Same(rows[0], pane.Common.CurrentExceptionRecord);
            }
        }

        [Fact]
        public void TheCaseViewerOnASavedBriefStartedAgainOpensAtItsFirstCaseBeforeThePaneIsShown()
        {
            // Saved after Find under a new name, which no processing object holds yet, as in a later start.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "saved-" + Guid.NewGuid().ToString("N") + ".txt");
            using (var addIn = new AddIn())
            {
                addIn.Click("Find");
                // Saved under a new name, so the later add-in opens it as a document no processing
                // object has seen.
                addIn.Document.SaveAs(path);
            }

            using (new CaseService())
            using (var addIn = new AddIn(document: new Microsoft.Office.Interop.Word.Application().Documents.Open(path)))
            {
                addIn.Click("CaseViewer", true);
                var viewer = addIn.Pane<CaseViewerTaskPane>("Case Viewer");
                WaitFor(() => !(bool)Field(viewer, "m_DocumentRendering"));
                // The case records in the order of the found results, which the viewer follows.
                var cases = addIn.Processing.Common.DocumentData.Result.Where(record => TOAGlobal.IsCaseAuthority(record.AuthorityType)).ToList();
                // The viewer holds all cases and stands at the first before the pane has been
                // shown.
                Assert.Equal((cases.Count, 0), ((int)Field(viewer, "m_DocumentCount"), (int)Field(viewer, "m_DocumentRowIndex")));

                // Next moves the document's selection to the second case.
                Click((Control)Field(viewer, "ButtonNextDocument"));
                // Next puts Word's selection at the second case's bookmark.
                Assert.Equal(addIn.Document.Bookmarks[addIn.Processing.Global.BookmarkName(BookmarkType.Automated, cases[1].AuthorityType, cases[1].BookmarkNumber)].Start, addIn.Document.Application.Selection.Start);
            }
        }

        [Fact]
        public void TheCaseViewerShowsACaseWhoseDownloadFailsAndAnOpinionOfAListWithoutTheOpinionShownBefore()
        {
            using (var service = new CaseService())
            using (var pane = new Found())
            {
                // Checked while the case service runs, so this case has a search result before the
                // service is disposed.
                pane.Processing.CheckAuthority(pane.Authority("347 U.S. 483"));
                pane.Select(AuthorityType.FederalCases);
                var roe = pane.Authority("410 U.S. 113");
                ClickRow(pane.Tree, roe.TOAEntryTitle);
                pane.AddIn.Click("CaseViewer", true);
                var viewer = pane.AddIn.Pane<CaseViewerTaskPane>("Case Viewer");
                var opinion = (Control)Field(viewer, "RichEditDocumentViewer");
                var title = (Control)Field(viewer, "MemoTitle");
                // Matches once rendering has finished and the title starts with the given text.
                bool Titled(string text) => !(bool)Field(viewer, "m_DocumentRendering") && title.Text.StartsWith(text);
                WaitFor(() => Titled("Roe v. Wade") && opinion.Text.Contains("Roe v. Wade"));

                // Brown, checked before, with the case service gone.
                service.Dispose();
                Click((Control)Field(viewer, "ButtonNextDocument"));
                WaitFor(() => Titled("Brown v. Board of Education"));
                // The viewer still titles this case and no longer shows the earlier opinion.
                Assert.DoesNotContain("Roe v. Wade", opinion.Text);

                // A new list holding only the first case's result, with row 0, shows that case
                // again.
                viewer.OpinionDataSource(new List<SearchResult> { roe.SearchResult });
                viewer.DocumentRowHandle = 0;
                WaitFor(() => Titled("Roe v. Wade"));
            }
        }

        [Fact]
        public void ACategoryTabDraggedToANewPlaceOrdersTheUpdatedTable()
        {
            using (var pane = new Found())
            {
                // Inserts the table, so Update Table below has one to rewrite.
                pane.AddIn.Click("InsertTable");
                XtraTabControl tabs = pane.Control.Tabs;
                System.Drawing.Point Centre(XtraTabPage page)
                {
                    // The tab's rectangle at the page's index, with its centre as the grab point.
                    var bounds = tabs.GetTabRect(((TabControl)tabs).TabPages.IndexOf(page));
                    return new System.Drawing.Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
                }
                void Raise(string handler, EventArgs args) =>
                    typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tabs, new object[] { args });

                // Federal Statutes' tab dragged onto Federal Cases', as the mouse does.
                var from = Centre(pane.Page(AuthorityType.FederalStatutes));
                // The drop point in screen coordinates, as drag events carry them; the mouse-down
                // uses the tabs' own coordinates.
                var to = tabs.PointToScreen(Centre(pane.Page(AuthorityType.FederalCases)));
                // Mouse-down, drag-over and drop in the order a real drag raises them.
                Raise("OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
                Raise("OnDragOver", new DragEventArgs(null, 0, to.X, to.Y, DragDropEffects.Move, DragDropEffects.None));
                Raise("OnDragDrop", new DragEventArgs(null, 0, to.X, to.Y, DragDropEffects.Move, DragDropEffects.Move));

                pane.AddIn.Click("UpdateTable");
                // In the updated table the federal statutes now come before the federal cases;
                // "\r" ends each paragraph and "\t1" is the page number.
                Assert.StartsWith("TABLE OF AUTHORITIES\rFederal Statutes\r42 U.S.C. § 1983\t1\r\rFederal Cases\r", pane.Common.Document.Content.Text);
            }
        }

        [Fact]
        public void QuickStartShowsTheGettingStartedPageInItsPaneAndHidesIt()
        {
            using (var addIn = new AddIn())
            {
                addIn.Click("QuickStart", true);
                // Single fails unless exactly one pane has that title.
                var pane = addIn.TaskPanes.Single(item => item.Title == "Quick Start");
                Assert.True(pane.Visible);
                Assert.Contains("Getting Started with the Table of Authorities add-in", ((Control)Field(pane.Control, "RichEditDocument")).Text);

                addIn.Click("QuickStart", false);
                // Clicking Quick Start off hides the same pane.
                Assert.False(pane.Visible);
            }
        }
    }
}
