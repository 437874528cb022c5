using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalvoVo.Controls;
using DevExpress.XtraEditors;
using Microsoft.Office.Interop.Word;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;
using Xunit;
using Application = System.Windows.Forms.Application;

namespace TOA.Tests
{
    /// <summary>
    /// Editing in the Found Authorities pane (J5) as the add-in shows it after Find: a title edited
    /// in place, and removed authorities restored.
    /// </summary>
    [Collection("Database")]
    public class PaneEditTests
    {
        public PaneEditTests(ReferenceDatabase database) { }

        private static IEnumerable<Control> Descendants(Control control) =>
            control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));

        /// <summary>The tree view the shown category's authorities are listed in.</summary>
        private static TreeView Tree(FoundAuthorityControl pane) => Descendants(pane.ActiveBaseControl).OfType<TreeView>().First(view => view.Visible);

        private static List<string> Titles(FoundAuthorityControl pane) => Tree(pane).Nodes.Cast<TreeNode>().Select(node => node.Text).ToList();

        private static TreeNode Row(FoundAuthorityControl pane, string title) => Tree(pane).Nodes.Cast<TreeNode>().Single(node => node.Text.EndsWith(title));

        private static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
            Application.DoEvents();
        }

        /// <summary>Clicks a row as the mouse does, the pointer left over it.</summary>
        private static void ClickRow(FoundAuthorityControl pane, string title)
        {
            TreeNode row = Row(pane, title);
            Point point = new Point(row.Bounds.X + 20, row.Bounds.Y + row.Bounds.Height / 2);
            Cursor.Position = row.TreeView.PointToScreen(point);
            typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(row.TreeView, new object[] { new TreeNodeMouseClickEventArgs(row, MouseButtons.Left, 1, point.X, point.Y) });
            Application.DoEvents();
        }

        /// <summary>Runs an action that opens a message box and answers the box.</summary>
        private static void Answering(DialogResult answer, Action show)
        {
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    var box = Application.OpenForms.OfType<XtraMessageBoxForm>().FirstOrDefault(form => form.Visible);
                    box?.Controls.OfType<SimpleButton>().Single(button => button.DialogResult == answer).PerformClick();
                };
                timer.Start();
                show();
            }
        }

        private static IdentifierResult Authority(AddIn addIn, string identifier) =>
            addIn.Processing.Common.DocumentData.Result.Single(record => record.Identifier == identifier);

        private static Field TAField(AddIn addIn, Occurrence occurrence) =>
            addIn.Processing.Global.GetFieldByBookmarkNumber(occurrence.AuthorityType, occurrence.BookmarkNumber);

        [Fact]
        public void ATitleEditedInPlaceIsTheAuthoritysTitleInThePaneAndInItsTAFields()
        {
            const string title = "Brown v. Bd. of Educ., 347 U.S. 483 (1954)";
            using (var addIn = new AddIn())
            {
                addIn.Click("Find");
                var pane = addIn.Pane<FoundAuthorityControl>("Found Authorities");
                var brown = Authority(addIn, "347 U.S. 483");

                ClickRow(pane, brown.TOAEntryTitle);
                Raise(Tree(pane), "OnDoubleClick", EventArgs.Empty);
                Tree(pane).Controls.OfType<TextBox>().Single(box => box.Visible).Text = title;
                Row(pane, brown.TOAEntryTitle).EndEdit(false);
                Application.DoEvents();

                pane.SelectedTabPage = pane.GetTabPage(AuthorityType.FederalStatutes);
                pane.SelectedTabPage = pane.GetTabPage(AuthorityType.FederalCases);
                Application.DoEvents();
                Assert.Contains(Titles(pane), text => text.EndsWith(title));
                Assert.Equal(title, brown.TOAEntryTitle);
                Assert.All(brown.Occurrences, occurrence => Assert.Contains("\\l \"" + title + "\"", TAField(addIn, occurrence).Code.Text));
            }
        }

        [Fact]
        public void ARemovedAuthorityIsRestoredFromTheCitationsBarWithItsMarksAndTAFields()
        {
            using (var addIn = new AddIn())
            {
                addIn.Click("Find");
                var pane = addIn.Pane<FoundAuthorityControl>("Found Authorities");
                var roe = Authority(addIn, "410 U.S. 113");
                Document document = addIn.Document;
                int fields = document.Fields.Count;

                ClickRow(pane, roe.TOAEntryTitle);
                Answering(DialogResult.Yes, () => Raise(Descendants(pane).First(control => control.Name == "PictureDeleteView" && control.Visible), "OnClick", EventArgs.Empty));
                Assert.DoesNotContain(Titles(pane), text => text.EndsWith(roe.TOAEntryTitle));
                Assert.True(fields > document.Fields.Count);

                Descendants(pane).OfType<Button>().Single(button => button.Name == "ButtonRestore").PerformClick();
                Application.DoEvents();

                Assert.Contains(Titles(pane), text => text.EndsWith(roe.TOAEntryTitle));
                Assert.Equal(fields, document.Fields.Count);
                foreach (Occurrence occurrence in roe.Occurrences)
                {
                    Assert.Equal(roe.TOAEntryTitle, document.Bookmarks[addIn.Processing.Global.BookmarkName(BookmarkType.Automated, occurrence.AuthorityType, occurrence.BookmarkNumber)].Range.Text);
                    Assert.Contains("\\l \"" + roe.TOAEntryTitle + "\"", TAField(addIn, occurrence).Code.Text);
                }
            }
        }
    }
}
