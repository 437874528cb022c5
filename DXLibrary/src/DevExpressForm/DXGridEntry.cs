/*
 * Shows a BindingList of GridEntry rows as the grid's data source. Every change goes through
 * UpdateEntries. It sets m_Updating so the list's ListChanged handler ignores the change, runs the
 * change, restores the trailing blank row, refreshes the grid and reports the non-blank count if
 * it differs from the last one reported. Text typed into a cell raises the row's PropertyChanged,
 * which BindingList passes on as ListChanged, and the handler then runs UpdateEntries with an
 * empty change. Each option property stores its flag and applies all of them again to the view.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DXLibrary.DevExpressGrid;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DXLibrary.DevExpressForm
{
    /// <summary>
    /// A one-column grid of text entries the user types in (one entry a row). With AllowNewEntries a
    /// blank row stays at the end for the next entry; with AllowRemoveEntries the Delete key removes
    /// the focused entry. RowCountEventHandler reports the number of non-blank entries whenever it
    /// changes.
    /// </summary>
    public class DXGridEntry : XtraUserControl
    {
        #region Class Constant Values

        /// <summary>Separator of the entries in EntriesToString.</summary>
        public const string EntrySeparator = "\r\n";

        #endregion

        #region Private Properties

        /// <summary>
        /// Because GridEntry implements INotifyPropertyChanged, BindingList raises an ItemChanged
        /// ListChanged event when a row's text changes.
        /// </summary>
        private readonly BindingList<GridEntry> m_Entries = new BindingList<GridEntry>();
        private GridControl m_Grid;
        private GridView m_View;
        private GridColumn m_ColumnText;
        private RepositoryItemTextEdit m_RepositoryText;
        private bool m_AllowNewEntries = true;
        private bool m_Editable = true;
        private bool m_ReadOnly = false;
        private bool m_IncrementalSearch = false;
        private bool m_RowFocus = true;
        private bool m_Sort = false;
        /// <summary>
        /// This is true while the control changes the list itself, so Entries_ListChanged does not
        /// start a second update.
        /// </summary>
        private bool m_Updating = false;
        /// <summary>
        /// This starts at 0, so no event is raised until the count first becomes non-zero.
        /// </summary>
        private int m_LastCount = 0;

        #endregion

        #region Constructor

        public DXGridEntry()
        {
            InitializeComponent();
            // The handler is attached before the first blank row is added. EnsureBlankEntry sets
            // m_Updating, so that Add does not trigger the handler's update.
            m_Entries.ListChanged += Entries_ListChanged;
            EnsureBlankEntry();
            m_Grid.DataSource = m_Entries;
            ApplyOptions();
        }

        #endregion

        #region Events

        public delegate void RowCountEvent(int count);

        /// <summary>Raised with the number of non-blank entries when it changes.</summary>
        public event RowCountEvent RowCountEventHandler = null;

        #endregion

        #region Public Properties

        public bool AllowEditEntries
        {
            // This reads and writes the text column's own option and keeps no field of its own.
            get { return m_ColumnText.OptionsColumn.AllowEdit; }
            set { m_ColumnText.OptionsColumn.AllowEdit = value; }
        }

        public bool AllowNewEntries
        {
            get { return m_AllowNewEntries; }
            set
            {
                m_AllowNewEntries = value;
                // Changing the flag adds or removes the trailing blank row at once.
                EnsureBlankEntry();
            }
        }

        /// <summary>
        /// Grid_KeyDown checks this before removing a row.
        /// </summary>
        public bool AllowRemoveEntries { get; set; } = true;

        public bool Editable
        {
            get { return m_Editable; }
            set { m_Editable = value; ApplyOptions(); }
        }

        public bool ReadOnly
        {
            get { return m_ReadOnly; }
            set { m_ReadOnly = value; ApplyOptions(); }
        }

        public bool IncrementalSearch
        {
            get { return m_IncrementalSearch; }
            set { m_IncrementalSearch = value; ApplyOptions(); }
        }

        public bool RowFocus
        {
            get { return m_RowFocus; }
            set { m_RowFocus = value; ApplyOptions(); }
        }

        public bool Sort
        {
            get { return m_Sort; }
            set { m_Sort = value; ApplyOptions(); }
        }

        /// <summary>The control that Tab moves to from the grid.</summary>
        public Control NextFocusControl { get; set; } = null;

        /// <summary>The non-blank entries, trimmed, one after another separated by EntrySeparator.</summary>
        public string EntriesToString
        {
            // Rows "a", " " and " b " give "a\r\nb".
            get { return string.Join(EntrySeparator, Entries()); }
        }

        /// <summary>Replaces the entries with the lines of a text (blank lines are skipped).</summary>
        public string InitializeText
        {
            set
            {
                UpdateEntries(() =>
                {
                    m_Entries.Clear();
                    // A null value gives no entries. The text "x\r\n\r\ny" splits into "x" and
                    // "y", and lines of spaces are dropped; UpdateEntries then adds the blank row.
                    foreach (var line in (value ?? "").Split(new[] { '\r', '\n', '\v' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        if (!string.IsNullOrWhiteSpace(line))
                            m_Entries.Add(new GridEntry { Text = line.Trim() });
                    }
                });
            }
        }

        #endregion

        #region Public Methods

        /// <summary>Removes every entry.</summary>
        public void Clear()
        {
            // The trailing blank row comes back afterwards when new entries are allowed.
            UpdateEntries(() => m_Entries.Clear());
        }

        /// <summary>Gives the grid keyboard focus, on the last (blank) row.</summary>
        public new bool Focus()
        {
            // DataRowCount - 1 is the last row, which is the blank one when new entries are
            // allowed.
            DXGrid.FocusGridRow(m_View, m_View.DataRowCount - 1, "", true);
            // If the view does not take focus, the user control itself is focused.
            return m_View.Focus() || base.Focus();
        }

        #endregion

        #region Private Methods

        private string[] Entries()
        {
            // Rows whose trimmed text is empty, including the blank row, are left out of both the
            // count and the text.
            return m_Entries.Select(entry => (entry.Text ?? "").Trim()).Where(text => text.Length > 0).ToArray();
        }

        private void ApplyOptions()
        {
            DXGrid.GridViewOptions(m_View, m_Editable, m_ReadOnly, m_RowFocus, false, m_IncrementalSearch, m_Sort, false);
            // Tab leaves the grid (for NextFocusControl) instead of moving between cells.
            m_View.OptionsNavigation.UseTabKey = false;
            // RefreshData redraws the rows under the options just set.
            m_View.RefreshData();
        }

        /// <summary>Makes one change to the entries, then shows them and reports the count once.</summary>
        private void UpdateEntries(Action change)
        {
            // The finally block clears the flag even if the change throws, but the refresh and the
            // count report run only after a change succeeds.
            m_Updating = true;
            try
            {
                change();
                // This runs inside the update, so adding or removing the blank row does not
                // trigger ListChanged handling.
                EnsureBlankEntry();
            }
            finally
            {
                m_Updating = false;
            }
            m_Grid.RefreshDataSource();
            ReportCount();
        }

        /// <summary>Keeps exactly one blank entry at the end while new entries are allowed.</summary>
        private void EnsureBlankEntry()
        {
            // The previous flag is saved so that a call from inside UpdateEntries leaves it true,
            // while the constructor's call leaves it false.
            var updating = m_Updating;
            m_Updating = true;
            try
            {
                // Only the last row is checked. Typing "abc" into the blank row appends a new
                // blank row, while blank rows in the middle stay and are skipped by Entries.
                if (m_AllowNewEntries && (m_Entries.Count == 0 || !string.IsNullOrWhiteSpace(m_Entries[m_Entries.Count - 1].Text)))
                    m_Entries.Add(new GridEntry());
                else if (!m_AllowNewEntries && m_Entries.Count > 0 && string.IsNullOrWhiteSpace(m_Entries[m_Entries.Count - 1].Text))
                    m_Entries.RemoveAt(m_Entries.Count - 1);
            }
            finally
            {
                m_Updating = updating;
            }
        }

        private void ReportCount()
        {
            var count = Entries().Length;
            // Editing the text of an existing entry keeps the count the same, so it raises no
            // event.
            if (count == m_LastCount) return;
            m_LastCount = count;
            RowCountEventHandler?.Invoke(count);
        }

        #endregion

        #region Event Handlers

        private void Entries_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Changes the control makes itself are skipped here, because UpdateEntries already
            // refreshes and reports after them.
            if (m_Updating) return;
            // An entry typed into the blank row becomes an entry and a new blank row follows.
            UpdateEntries(() => { });
        }

        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete does nothing when removal is turned off or the control is read-only.
            if (e.KeyCode != Keys.Delete || !AllowRemoveEntries || ReadOnly) return;
            var rowHandle = DXGrid.FocusedRowHandle(m_View);
            // The handle is invalid when no data row is focused.
            if (!DXGrid.IsRowHandleValid(rowHandle)) return;
            var entry = DXGrid.GetRowData<GridEntry>(m_View, rowHandle);
            // If the removed row is the blank one, EnsureBlankEntry appends a new blank row.
            UpdateEntries(() => m_Entries.Remove(entry));
            // Setting Handled keeps the grid from also processing the Delete key.
            e.Handled = true;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Only a plain Tab matches here; Shift+Tab carries the Shift modifier and goes to the
            // base handling.
            if (keyData == Keys.Tab && NextFocusControl != null && NextFocusControl.CanFocus)
            {
                NextFocusControl.Focus();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Columns are not generated automatically, so the single visible column is bound to
        /// GridEntry's Text property.
        /// </summary>
        private void InitializeComponent()
        {
            m_Grid = new GridControl();
            m_View = new GridView();
            m_ColumnText = new GridColumn();
            m_RepositoryText = new RepositoryItemTextEdit();
            ((ISupportInitialize)m_Grid).BeginInit();
            ((ISupportInitialize)m_View).BeginInit();
            ((ISupportInitialize)m_RepositoryText).BeginInit();
            SuspendLayout();
            m_Grid.Dock = DockStyle.Fill;
            m_Grid.MainView = m_View;
            m_Grid.Name = "Grid";
            m_Grid.RepositoryItems.AddRange(new RepositoryItem[] { m_RepositoryText });
            m_Grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { m_View });
            m_Grid.KeyDown += Grid_KeyDown;
            m_View.Columns.AddRange(new GridColumn[] { m_ColumnText });
            m_View.GridControl = m_Grid;
            m_View.Name = "View";
            m_View.OptionsBehavior.AutoPopulateColumns = false;
            m_View.OptionsView.ShowColumnHeaders = false;
            m_View.OptionsView.ShowGroupPanel = false;
            m_View.OptionsView.ShowIndicator = false;
            m_ColumnText.Caption = "Entry";
            m_ColumnText.ColumnEdit = m_RepositoryText;
            m_ColumnText.FieldName = "Text";
            m_ColumnText.Name = "ColumnText";
            m_ColumnText.Visible = true;
            m_ColumnText.VisibleIndex = 0;
            m_RepositoryText.Name = "RepositoryText";
            Controls.Add(m_Grid);
            Name = "DXGridEntry";
            Size = new System.Drawing.Size(400, 150);
            ((ISupportInitialize)m_Grid).EndInit();
            ((ISupportInitialize)m_View).EndInit();
            ((ISupportInitialize)m_RepositoryText).EndInit();
            ResumeLayout(false);
        }

        #endregion

        #region Nested Types

        /// <summary>One row of the grid; tells its list when its text changes.</summary>
        public class GridEntry : INotifyPropertyChanged
        {
            /// <summary>
            /// This is never null, because the setter stores an empty string in place of null.
            /// </summary>
            private string m_Text = "";

            public event PropertyChangedEventHandler PropertyChanged;

            public string Text
            {
                get { return m_Text; }
                set
                {
                    // The event is raised even when the text is unchanged, and each time it
                    // triggers an UpdateEntries pass through the list's handler.
                    m_Text = value ?? "";
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Text)));
                }
            }
        }

        #endregion
    }
}
