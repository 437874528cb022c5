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
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GarlaDor.Controls;
using Microsoft.Office.Interop.Word;
using TOAAddInGlobals.Models;
using Xunit;
using Application = System.Windows.Forms.Application;

namespace TOA.Tests
{
    /// <summary>
    /// Resolving the exceptions the online check gives (job J8) in the found authorities pane and
    /// the citation resolver, and the case viewer in step with the document (J10), through the
    /// add-in's ribbon with the web API stand-in.
    /// </summary>
    [Collection("Database")]
    public class ExceptionTests
    {
        public ExceptionTests(ReferenceDatabase database) { }

        /// <summary>
        /// Starts the add-in on the brief with each given text replaced, clicks Find and Check
        /// Cases, and hands over the exceptions grid.
        /// </summary>
        private static GridInactiveAuthorityControl CheckCases(AddIn addIn, params (string Text, string By)[] edits)
        {
            foreach (var (text, by) in edits)
            {
                int at;
                while ((at = addIn.Document.Content.Text.IndexOf(text)) >= 0) addIn.Document.Range(at, at + text.Length).Text = by;
            }
            addIn.Click("Find");
            var pane = addIn.Pane<FoundAuthorityControl>("Found Authorities");
            pane.SelectedTabPage = pane.GetTabPage(AuthorityType.FederalCases);
            addIn.Click("ConfirmCase");
            return Descendants(pane.ActiveBaseControl).OfType<GridInactiveAuthorityControl>().Single();
        }

        private static IEnumerable<Control> Descendants(Control control) =>
            control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));

        private static Control Named(Control parent, string name) => Descendants(parent).First(control => control.Name == name);

        /// <summary>The records the exceptions grid shows.</summary>
        private static List<IdentifierResult> Rows(GridInactiveAuthorityControl grid)
        {
            var view = (GridView)grid.FormGrid.MainView;
            return Enumerable.Range(0, view.RowCount).Select(view.GetRow).Cast<IdentifierResult>().ToList();
        }

        private static void Click(Control control)
        {
            ((IButtonControl)control).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Clicks a row of a grid as the mouse does, which checks it.</summary>
        private static void ClickRow(GridControl grid, int row)
        {
            DataGridView table = grid.Controls.OfType<DataGridView>().Single();
            var args = new DataGridViewCellMouseEventArgs(table.Columns.Count - 1, row, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            foreach (string handler in new[] { "OnCellMouseDown", "OnCellMouseClick" })
                typeof(DataGridView).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(table, new object[] { args });
            Application.DoEvents();
        }

        /// <summary>
        /// Clicks Resolve Exceptions and, once the resolver is shown, answers it; the resolver is
        /// closed afterwards if the answer left it open.
        /// </summary>
        private static void Resolve(GridInactiveAuthorityControl grid, Action<CitationResolverForm> answer)
        {
            Exception failure = null;
            bool answered = false;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    var resolver = Application.OpenForms.OfType<CitationResolverForm>().FirstOrDefault(form => form.Visible);
                    if (resolver == null) return;
                    timer.Stop();
                    answered = true;
                    try { answer(resolver); }
                    catch (Exception ex) { failure = ex; }
                    if (!resolver.IsDisposed && resolver.Visible) resolver.Close();
                };
                timer.Start();
                Click(Named(grid, "ButtonResolveExceptions"));
            }
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
            Assert.True(answered, "The resolver was not shown");
        }

        /// <summary>Replaces the resolver's record as the card found it and applies the change.</summary>
        private static void ReplaceAndApply(CitationResolverForm resolver)
        {
            Click(Named(Descendants(resolver).OfType<CitationExceptionControl>().First(), "ButtonReplace"));
            Click(Named(resolver, "ButtonApplyChanges"));
        }

        private static string FieldCodes(AddIn addIn, IdentifierResult record) =>
            string.Join("\n", record.Occurrences.Select(occurrence => addIn.Processing.Global.GetFieldByBookmarkNumber(occurrence.AuthorityType, occurrence.BookmarkNumber).Code.Text));

        [Fact]
        public void TheResolverGoesOnToTheNextRecordAfterApplyingOne()
        {
            using (new CaseService())
            using (var addIn = new AddIn())
            {
                var grid = CheckCases(addIn);
                var rows = Rows(grid);
                Assert.True(rows.Count > 1);

                Resolve(grid, resolver =>
                {
                    ReplaceAndApply(resolver);
                    Assert.True(resolver.Visible);
                    Assert.Equal(rows.Skip(1), resolver.IdentifierResults);
                    Assert.Same(rows[1], resolver.CurrentRecord);
                    Assert.Equal(rows.Skip(1), Rows(grid));
                });
            }
        }

        [Fact]
        public void AppliedCorrectionIsWrittenOnce()
        {
            using (new CaseService())
            using (var addIn = new AddIn())
            {
                var grid = CheckCases(addIn, ("Roe v. Wade", "Roe v. Wad"));
                var roe = Rows(grid).Single(record => record.Identifier == "410 U.S. 113");

                Resolve(grid, resolver =>
                {
                    while (resolver.CurrentRecord != roe) Click(Named(resolver, "ButtonNextCitation"));
                    ReplaceAndApply(resolver);
                });

                string text = addIn.Document.Content.Text;
                Assert.Contains("limits. Roe v. Wade, 410 U.S. 113 (1973). Even read generously, the policy is lawful under Roe v. Wade, 410 U.S. 113 (1973), and", text);
                Assert.DoesNotContain("Wadee", text + FieldCodes(addIn, roe));
                Assert.Contains("\"Roe v. Wade, 410 U.S. 113 (1973)\"", FieldCodes(addIn, roe));
            }
        }

        [Fact]
        public void ReplacingACitationNotFoundLeavesItAsCited()
        {
            using (new CaseService())
            using (var addIn = new AddIn())
            {
                var grid = CheckCases(addIn);
                var twombly = Rows(grid).First();
                Assert.Equal("550 U.S. 544", twombly.Identifier);

                Resolve(grid, ReplaceAndApply);

                Assert.Contains("plausible. Bell Atl. Corp. v. Twombly, 550 U.S. 544, 570 (2007); Ashcroft", addIn.Document.Content.Text);
                Assert.Contains("550 U.S. 544", FieldCodes(addIn, twombly));
            }
        }

        [Fact]
        public void IgnoreSelectedMarksTheCheckedExceptionsIgnoredAndTakesThemOffTheGrid()
        {
            using (new CaseService())
            using (var addIn = new AddIn())
            {
                var grid = CheckCases(addIn);
                var rows = Rows(grid);
                ClickRow(grid.FormGrid, 0);
                Assert.True(rows[0].Selected);

                Click(Named(grid, "ButtonIgnoreExceptions"));

                Assert.All(rows[0].ResolutionExceptions, exception => Assert.True(exception.ManuallyIgnored));
                Assert.Equal(rows.Skip(1), Rows(grid));
            }
        }

        [Fact]
        public void TheDocumentFollowsTheCaseViewer()
        {
            using (new CaseService())
            using (var addIn = new AddIn())
            {
                CheckCases(addIn);
                addIn.Click("CaseViewer", true);
                var viewer = addIn.Pane<CaseViewerTaskPane>("Case Viewer");
                var common = addIn.Processing.Common;
                IdentifierResult first = common.CurrentIdentifierRecord;
                // Next is taken only once the first case is shown; the next one is waited for too,
                // so nothing is left loading when the test ends.
                var rendering = typeof(CaseViewerTaskPane).GetField("m_DocumentRendering", BindingFlags.Instance | BindingFlags.NonPublic);
                void WaitShown()
                {
                    for (DateTime until = DateTime.Now.AddSeconds(20); (bool)rendering.GetValue(viewer) && DateTime.Now < until; Thread.Sleep(20)) Application.DoEvents();
                }
                WaitShown();

                Click(Named(viewer, "ButtonNextDocument"));
                WaitShown();

                IdentifierResult next = common.CurrentIdentifierRecord;
                Assert.NotSame(first, next);
                Assert.Equal(addIn.Document.Bookmarks[addIn.Processing.Global.BookmarkName(BookmarkType.Automated, next.AuthorityType, next.BookmarkNumber)].Start,
                    common.Application.Selection.Start);
            }
        }
    }
}
