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
    /// again" rule, kept in an in-memory settings section through OnDialogLoad/OnDialogSave.
    /// </summary>
    [Collection("WinForms")]
    public class DXFormMessageTests
    {
        /// <summary>
        /// Runs a dialog call while a timer answers the first message box that opens: it may tick
        /// the "do not show again" box, then presses the button for the given result. Returns the
        /// call's result and the text and caption of the box seen (null when none opened).
        /// </summary>
        private static (DialogResult Result, string Text, string Caption) Answer(Func<DialogResult> show, DialogResult answer, bool doNotShowAgain = false)
        {
            string text = null, caption = null;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.OfType<XtraMessageBoxForm>().FirstOrDefault(f => f.Visible);
                    if (box == null) return;
                    timer.Stop();
                    caption = box.Text;
                    text = box.Controls.OfType<Label>().First().Text;
                    if (doNotShowAgain)
                        box.Controls.OfType<CheckBox>().Single().Checked = true;
                    box.Controls.OfType<SimpleButton>().Single(b => b.DialogResult == answer).PerformClick();
                };
                timer.Start();
                var result = show();
                return (result, text, caption);
            }
        }

        [Fact]
        public void MessageBoxOpensAndReturnsTheButtonPressed()
        {
            var (result, text, caption) = Answer(() => DXForm.InformationMessage(null, "Nothing was found.", MessageBoxButtons.OK, "Information"), DialogResult.OK);

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("Nothing was found.", text);
            Assert.Equal("Information", caption);

            (result, _, _) = Answer(() => DXForm.ConfirmationMessage(null, "Remove the citations?", MessageBoxDefaultButton.Button1, MessageBoxButtons.YesNo, "Confirmation"), DialogResult.No);
            Assert.Equal(DialogResult.No, result);
        }

        [Fact]
        public void DialogTheUserChoseNotToSeeAgainIsNotShownAndReturnsTheStoredResult()
        {
            // The settings store: section -> (dialog key -> stored result).
            var store = new Dictionary<string, Dictionary<string, DialogResult>>();
            var loads = new List<(string Section, string Key)>();
            DXForm.DialogLoadEvent load = (section, key, e) =>
            {
                loads.Add((section, key));
                if (store.TryGetValue(section, out var dialogs) && dialogs.TryGetValue(key, out var stored))
                {
                    e.DialogResult = stored;
                    e.ShowMessage(false);
                }
            };
            DXForm.DialogSaveEvent save = (section, key, e) =>
            {
                if (!e.DoNotShowAgain) return;
                if (!store.TryGetValue(section, out var dialogs)) store[section] = dialogs = new Dictionary<string, DialogResult>();
                dialogs[key] = e.DialogResult;
            };
            var oldSection = DXForm.StorageSectionName;
            DXForm.StorageSectionName = "DialogChoices";
            DXForm.OnDialogLoad += load;
            DXForm.OnDialogSave += save;
            try
            {
                const string message = "Save the changes to the citation?";

                // Shown the first time; the user ticks "do not show again" and answers Yes.
                var (first, text, _) = Answer(() => DXForm.ConfirmationMessage(message, true, MessageBoxDefaultButton.Button1, MessageBoxButtons.YesNo, "Confirmation"), DialogResult.Yes, doNotShowAgain: true);
                Assert.Equal(DialogResult.Yes, first);
                Assert.Equal(message, text);
                var key = Assert.Single(store["DialogChoices"]).Key;

                // Next time it is not shown and the stored answer comes back.
                var (second, secondText, _) = Answer(() => DXForm.ConfirmationMessage(message, true, MessageBoxDefaultButton.Button1, MessageBoxButtons.YesNo, "Confirmation"), DialogResult.No);
                Assert.Null(secondText);
                Assert.Equal(DialogResult.Yes, second);
                Assert.Equal(("DialogChoices", key), loads.Last());

                // Another message has no stored choice and is shown.
                var (other, otherText, _) = Answer(() => DXForm.ConfirmationMessage("Discard the changes?", true, MessageBoxDefaultButton.Button1, MessageBoxButtons.YesNo, "Confirmation"), DialogResult.No);
                Assert.Equal(DialogResult.No, other);
                Assert.Equal("Discard the changes?", otherText);

                // Without the "don't show again" box the stored choice is not consulted.
                var (plain, plainText, _) = Answer(() => DXForm.ConfirmationMessage(message, false, MessageBoxDefaultButton.Button1, MessageBoxButtons.YesNo, "Confirmation"), DialogResult.No);
                Assert.Equal(DialogResult.No, plain);
                Assert.Equal(message, plainText);
            }
            finally
            {
                DXForm.OnDialogLoad -= load;
                DXForm.OnDialogSave -= save;
                DXForm.StorageSectionName = oldSection;
            }
        }
    }

    /// <summary>The DXGrid helpers the panes use to read and move the focused row of a grid.</summary>
    [Collection("WinForms")]
    public class DXGridTests
    {
        public class Row
        {
            public int DisplayRowNumber { get; set; }
            public string FullTitle { get; set; }
        }

        private static (Form Form, GridControl Grid, GridView View) NewGrid()
        {
            var grid = new GridControl { Dock = DockStyle.Fill };
            var view = new GridView();
            view.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = "DisplayRowNumber", Name = "ColumnRowNumber", Visible = true, VisibleIndex = 0 },
                new GridColumn { FieldName = "FullTitle", Name = "ColumnAuthority", Visible = true, VisibleIndex = 1 }
            });
            view.GridControl = grid;
            grid.MainView = view;
            var form = new Form();
            form.Controls.Add(grid);
            form.Show();
            return (form, grid, view);
        }

        private static List<Row> Rows(int count) =>
            Enumerable.Range(1, count).Select(i => new Row { DisplayRowNumber = i, FullTitle = "Authority " + i }).ToList();

        [Fact]
        public void RowHandleChecks()
        {
            Assert.True(DXGrid.IsRowHandleValid(0));
            Assert.True(DXGrid.IsRowHandleValid(4));
            Assert.False(DXGrid.IsRowHandleValid(-1));
            Assert.False(DXGrid.IsRowHandleValid(GridControl.InvalidRowHandle));

            var (form, grid, view) = NewGrid();
            using (form)
            {
                var rows = Rows(3);
                Assert.True(DXGrid.DataSource(grid, rows));
                Assert.Equal(3, DXGrid.GridViewRowCount(view));
                Assert.Equal(0, DXGrid.FocusedRowHandle(view));
                Assert.Same(rows[1], DXGrid.GetRowData(view, 1));
                Assert.Same(rows[2], DXGrid.GetRowData<Row>(view, 2));
                Assert.Null(DXGrid.GetRowData(view, 3));
                Assert.Null(DXGrid.GetRowData(view, GridControl.InvalidRowHandle));

                // An empty grid has no focused row and no data.
                Assert.True(DXGrid.DataSource(grid, new List<Row>()));
                Assert.Equal(0, DXGrid.GridViewRowCount(view));
                Assert.Equal(GridControl.InvalidRowHandle, DXGrid.FocusedRowHandle(view));
                Assert.Null(DXGrid.FocusedRowData(view));
                Assert.False(DXGrid.FocusGridRow(view, 0));
            }
        }

        [Fact]
        public void FocusingARowMovesTheFocusedRowAndRaisesFocusedRowChanged()
        {
            var (form, grid, view) = NewGrid();
            using (form)
            {
                var rows = Rows(5);
                DXGrid.DataSource(grid, rows);
                var changes = new List<int>();
                view.FocusedRowChanged += (s, e) => changes.Add(e.FocusedRowHandle);

                Assert.True(DXGrid.FocusGridRow(view, 3, "", true));
                Assert.Equal(3, view.FocusedRowHandle);
                Assert.Same(rows[3], DXGrid.FocusedRowData(view));
                Assert.Equal(new[] { 3 }, changes);

                // Refocusing the same row reports no change; a handle past the end focuses the last row.
                Assert.False(DXGrid.FocusGridRow(view, 3, "", true));
                Assert.True(DXGrid.FocusGridRow(view, 9, "", true));
                Assert.Equal(4, view.FocusedRowHandle);
                Assert.False(DXGrid.FocusGridRow(view, -1, "", true));
                Assert.Equal(4, view.FocusedRowHandle);

                // Locating by a field value focuses the row that holds it.
                Assert.True(DXGrid.LocateByValue(view, "FullTitle", "Authority 2"));
                Assert.Equal(1, view.FocusedRowHandle);
                Assert.False(DXGrid.LocateByValue(view, "FullTitle", "missing"));

                // The focused row stays on its row when the list is read again, and is clamped when rows go.
                rows.RemoveRange(1, 4);
                grid.RefreshDataSource();
                Assert.Equal(0, view.FocusedRowHandle);
                Assert.Same(rows[0], DXGrid.FocusedRowData(view));
            }
        }
    }
}
