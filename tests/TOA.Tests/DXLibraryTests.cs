using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DXLibrary.DevExpressForm;
using DXLibrary.DevExpressGrid;
using Xunit;

namespace TOA.Tests
{
    /// <summary>
    /// DXForm's message boxes (shown under Xvfb and answered by a timer) and its "don't show
    /// again" rule, kept in the settings database by the handlers the add-in's start joins.
    /// </summary>
    [Collection("Database")]
    public class DXFormMessageTests
    {
        public DXFormMessageTests(ReferenceDatabase database) { }

        /// <summary>
        /// Runs a dialog call while a timer answers the first message box that opens: it may tick
        /// the "do not show again" box, then presses the button for the given result. Returns the
        /// call's result, the text and caption of the box seen (null when none opened) and
        /// whether it offered the "do not show again" box.
        /// </summary>
        private static (DialogResult Result, string Text, string Caption, bool ShowAgain) Answer(Func<DialogResult> show, DialogResult answer, bool doNotShowAgain = false)
        {
            string text = null, caption = null;
            bool showAgain = false;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.OfType<XtraMessageBoxForm>().FirstOrDefault(f => f.Visible);
                    if (box == null) return;
                    timer.Stop();
                    caption = box.Text;
                    text = box.Controls.OfType<Label>().First().Text;
                    showAgain = box.Controls.OfType<CheckBox>().Any();
                    if (doNotShowAgain)
                        box.Controls.OfType<CheckBox>().Single().Checked = true;
                    box.Controls.OfType<SimpleButton>().Single(b => b.DialogResult == answer).PerformClick();
                };
                timer.Start();
                var result = show();
                return (result, text, caption, showAgain);
            }
        }

        [Fact]
        public void DialogTheUserChoseNotToSeeAgainIsNotShownAndReturnsTheStoredResult()
        {
            using (new AddIn())
            {
                const string message = "Save the changes to the citation?";

                // Shown the first time; the user ticks "do not show again" and answers Yes.
                var (first, text, _, _) = Answer(() => DXForm.ConfirmationMessage(message, true, MessageBoxDefaultButton.Button1, MessageBoxButtons.YesNo, "Confirmation"), DialogResult.Yes, doNotShowAgain: true);
                Assert.Equal(DialogResult.Yes, first);
                Assert.Equal(message, text);

                // Next time it is not shown and the stored answer comes back.
                var (second, secondText, _, _) = Answer(() => DXForm.ConfirmationMessage(message, true, MessageBoxDefaultButton.Button1, MessageBoxButtons.YesNo, "Confirmation"), DialogResult.No);
                Assert.Null(secondText);
                Assert.Equal(DialogResult.Yes, second);

                // Another message has no stored choice and is shown.
                var (other, otherText, _, _) = Answer(() => DXForm.ConfirmationMessage("Discard the changes?", true, MessageBoxDefaultButton.Button1, MessageBoxButtons.YesNo, "Confirmation"), DialogResult.No);
                Assert.Equal(DialogResult.No, other);
                Assert.Equal("Discard the changes?", otherText);

                // Without the "don't show again" box the stored choice is not consulted.
                var (plain, plainText, _, _) = Answer(() => DXForm.ConfirmationMessage(message, false, MessageBoxDefaultButton.Button1, MessageBoxButtons.YesNo, "Confirmation"), DialogResult.No);
                Assert.Equal(DialogResult.No, plain);
                Assert.Equal(message, plainText);
            }
        }

        [Fact]
        public void CancelAndExitPromptsDoNotOfferTheShowAgainBoxOfTheMessageBeforeThem()
        {
            using (new AddIn())
            {
                var (_, _, _, offered) = Answer(() => DXForm.InformationMessage("The table was inserted.", true), DialogResult.OK);
                Assert.True(offered);

                var (cancel, cancelText, _, cancelOffered) = Answer(() => DXForm.CancelProcessingPrompt(null), DialogResult.No);
                Assert.Equal(("Cancel the current process?", DialogResult.No, false), (cancelText, cancel, cancelOffered));

                Answer(() => DXForm.InformationMessage("The table was inserted.", true), DialogResult.OK);
                var (exit, exitText, _, exitOffered) = Answer(() => DXForm.ExitApplicationPrompt(null), DialogResult.No);
                Assert.Equal(("Exit the application?", DialogResult.No, false), (exitText, exit, exitOffered));
            }
        }
    }

    /// <summary>The DXGrid helpers that focus and delete a grid's rows.</summary>
    public class DXGridTests
    {
        public class Row
        {
            public string FullTitle { get; set; }
        }

        /// <summary>A shown grid of three rows, "Authority 1" to "Authority 3".</summary>
        private static (Form Form, GridView View, List<Row> Rows) NewGrid()
        {
            var grid = new GridControl { Dock = DockStyle.Fill };
            var view = new GridView();
            view.Columns.Add(new GridColumn { FieldName = "FullTitle", Name = "ColumnAuthority", Visible = true, VisibleIndex = 0 });
            view.GridControl = grid;
            grid.MainView = view;
            var form = new Form();
            form.Controls.Add(grid);
            form.Show();
            var rows = Enumerable.Range(1, 3).Select(i => new Row { FullTitle = "Authority " + i }).ToList();
            Assert.True(DXGrid.DataSource(grid, rows));
            return (form, view, rows);
        }

        [Fact]
        public void FocusingTheRowAlreadyFocusedReportsSuccess()
        {
            var (form, view, _) = NewGrid();
            using (form)
            {
                Assert.True(DXGrid.FocusGridRow(view, 1));
                Assert.True(DXGrid.Focus(view));
                Assert.True(DXGrid.FocusGridCurrentRow(view));
                Assert.Equal(1, view.FocusedRowHandle);
            }
        }

        [Fact]
        public void DeleteRowDeletesTheRowAskedForOrElseTheFocusedOne()
        {
            var (form, view, rows) = NewGrid();
            using (form)
            {
                Assert.Equal(0, view.FocusedRowHandle);
                Assert.True(DXGrid.DeleteRow(view, 2));
                Assert.Equal(new[] { "Authority 1", "Authority 2" }, rows.Select(row => row.FullTitle));

                Assert.True(DXGrid.DeleteRow(view));
                Assert.Equal(new[] { "Authority 2" }, rows.Select(row => row.FullTitle));
            }
        }
    }
}
