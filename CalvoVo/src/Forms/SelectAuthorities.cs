/*
 * Lets the user choose which authorities stay selected and rename one, over a list built in the
 * document's authority order. OnLoad fills m_DataSource with the shared records from
 * Common.AuthorityList, snapshots their Selected flags and focuses the row for
 * Common.SelectedAuthorityType. Each change of focused row updates CurrentRecord and
 * m_AuthorityType. A double-click or F2 opens the description cell, and validating it sends a
 * changed name to Word and the stored XML straight away. Select copies the whole list into Result
 * and records the focused type, while Cancel puts the Selected flags back from the snapshot.
 */
using WellaRio.CommonCode;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DXLibrary.DevExpressForm;
using DXLibrary.DevExpressGrid;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;

namespace CalvoVo.Forms
{
    // --------------------------------------------------------
    public partial class SelectAuthorities : DevExpress.XtraEditors.XtraForm
    {
        #region Class Constant Values

        // Column's Edited control mask
        private const string EditColumnSelect = "ColumnSelect";
        private const string EditColumnDescription = "ColumnAuthorityDescription";
        #endregion
        #region Class Global Variables

        private readonly TOAGlobal Global = null;
        private readonly TOACommon Common = null;

        /// <summary>
        /// Rows bound to the grid. They are the same objects found in Common.AuthorityList, so
        /// ticking a box changes the shared record itself.
        /// </summary>
        private readonly BindingList<AuthorityListData> m_DataSource = new();
        /// <summary>
        /// Selected flags taken at load, one per m_DataSource entry in the same order;
        /// RestoreSelectionState writes them back by position.
        /// </summary>
        private readonly List<bool> m_InitialState = new();

        /// <summary>
        /// Authority type of the focused row, written to Common.SelectedAuthorityType only when
        /// Select is pressed.
        /// </summary>
        private AuthorityType m_AuthorityType = AuthorityType.None;
        /// <summary>
        /// True while the description cell may be edited; it starts off, so OnLoad leaves that
        /// column read-only.
        /// </summary>
        private bool m_EditMode = false;
        #endregion
        #region Class Public Properties

        /// <summary>
        /// Record of the focused row, set by FocusedRowChanged and read by ShowingEditorEvent and
        /// UpdateDescription.
        /// </summary>
        public AuthorityListData CurrentRecord { get; private set; } = null;
        #endregion

        #region Class Constructors

        // ----------------------------------------------------
        public SelectAuthorities(TOAGlobal global, TOACommon  common) {
            InitializeComponent();

            this.Global = global;
            this.Common = common;
            // Until a row gains focus, Select writes this same type back unchanged.
            m_AuthorityType = Common.SelectedAuthorityType;
        }
        #endregion

        #region Private Methods

        // ----------------------------------------------------
        private void LoadDataSource() {
            m_DataSource.Clear();
            // Rows follow AuthorityOrder. A type with no matching record in AuthorityList is
            // skipped, so the grid can hold fewer rows than the order lists.
            foreach (AuthorityType authorityType in Common.DocumentData.AuthorityOrder) {
                AuthorityListData record = Common.AuthorityList.Find(
                    record => record.AuthorityType == authorityType);
                if (record == null)
                    continue;

                // Each checkbox starts from the record's Visible flag.
                record.Selected = record.Visible;
                m_DataSource.Add(record);
            }
        }
        // ----------------------------------------------------
        private void UpdateDataSource() {
            // Result is rebuilt with every row, checked or not, in list order, and each record's
            // IsModified flag is cleared.
            Result.Clear();
            foreach (AuthorityListData data in m_DataSource) {
                data.IsModified = false;
                Result.Add(data);
            }
        }

        // ----------------------------------------------------
        private void ShowingEditorEvent(object sender, CancelEventArgs e) {
            if (IsSelectColumn) {
                // Ticking or unticking is refused while the row still carries the placeholder
                // CustomAuthorityText, compared ignoring case, and the user is told to rename it
                // first.
                e.Cancel = (string.Compare(CurrentRecord.AuthorityDescription, TOACommon.CustomAuthorityText, true) == 0);
                if (e.Cancel) {
                    string  message = "Please change the custom Authority Description before selecting.";
                    DXForm.InformationMessage(
                        message, false, MessageBoxButtons.OK, "Information");
                }
            }
        }
        // ----------------------------------------------------
        private void ToggleEditMode(bool editMode) {
            // Acts only when the description column has focus, so F2 or a double-click on the
            // checkbox column changes nothing.
            if (!IsDescriptionColumn)
                return;

            m_EditMode = editMode;
            // Columns[1] is the description column in the designer's column order.
            GridViewAuthorities.Columns[1].OptionsColumn.AllowEdit = editMode;
            if (editMode) {
                GridViewAuthorities.ShowEditor();
                GridViewAuthorities.SelectAll();
            }
            else
                GridViewAuthorities.HideEditor();
        }
        // ----------------------------------------------------
        private void KeyDownEvent(KeyEventArgs e) {
            if (e.KeyCode == Keys.F2) {
                ToggleEditMode(true);
                // The key is marked handled even when ToggleEditMode did nothing.
                e.Handled = true;
            }
        }
        // ----------------------------------------------------
        private void ValidatingEditorEvent(BaseContainerValidateEditorEventArgs e) {
            if (IsDescriptionColumn) {
                string newValue = (e.Value as string).Trim();
                // The index handed to Word is one more than the focused row handle, so the first
                // row maps to 1.
                int index = DXGrid.FocusedRowHandle(GridViewAuthorities) + 1;
                // The returned text replaces the typed value, so blank input is shown as the
                // placeholder.
                e.Value = UpdateDescription(newValue, index);
            }
        }
        // ----------------------------------------------------
        private string UpdateDescription(string description, int index) {
            string newDescription = description.Trim();
            // Blank or whitespace input yields CustomAuthorityText and skips both the Word and XML
            // updates.
            if (string.IsNullOrWhiteSpace(newDescription))
                return TOACommon.CustomAuthorityText;

            // Word and the stored XML are only touched when the text really changed, a change of
            // case included, so re-confirming the same name writes nothing.
            if (string.Compare(newDescription, CurrentRecord.AuthorityDescription, false) != 0) {
                // Replace Authority header text
                Global.SetWordTOACategory(Common.Document, index, newDescription);

                // Replace Authority header text in XML (if present)
                Global.UpdateAuthorityDescription(CurrentRecord.AuthorityType, newDescription);
            }

            return newDescription;
        }
        // ----------------------------------------------------
        private void StoreSelectionState() {
            // Called right after LoadDataSource and before the grid is bound, so the snapshot
            // holds the freshly loaded flags.
            m_InitialState.Clear();
            foreach (AuthorityListData record in m_DataSource)
                m_InitialState.Add(record.Selected);
        }
        // ----------------------------------------------------
        private void RestoreSelectionState() {
            int index = 0;
            // Positions must still line up with m_DataSource. Only the Selected flags are put
            // back; descriptions renamed during the dialog are not touched.
            foreach (bool state in m_InitialState)
                m_DataSource[index++].Selected = state;

            GridAuthorities.RefreshDataSource();
            GridViewAuthorities.RefreshData();
        }
        // ----------------------------------------------------
        private void SetCurrentRow() {
            // The first row whose type matches Common.SelectedAuthorityType gets focus. With no
            // match, focus stays wherever the grid put it.
            for (int row = 0;  row < GridViewAuthorities.RowCount;  row++) {
                AuthorityListData record = (AuthorityListData) DXGrid.GetRowData(GridViewAuthorities, row);
                if (record.AuthorityType == Common.SelectedAuthorityType) {
                    GridViewAuthorities.FocusedRowHandle = row;
                    break;
                }
            }
        }
        // ----------------------------------------------------
        private void FocusedRowChanged(int rowHandle) {
            // Leaving a row closes an open description editor, provided the description column
            // still has focus.
            ToggleEditMode(false);
            CurrentRecord = (AuthorityListData) DXGrid.GetRowData(GridViewAuthorities, rowHandle);
            m_AuthorityType = CurrentRecord.AuthorityType;
        }
        // ----------------------------------------------------
        private void OnLoad() {
            DXGrid.GridViewOptions(GridViewAuthorities, true, false, false, true, false,
                    false, false, false, false, false);

            // Only the checkbox column is editable at first; the description column opens through
            // ToggleEditMode.
            GridViewAuthorities.Columns[0].OptionsColumn.AllowEdit = true;
            GridViewAuthorities.Columns[1].OptionsColumn.AllowEdit = m_EditMode;

            // Order matters: the snapshot must come from freshly loaded flags, and SetCurrentRow
            // needs the grid already bound and refreshed.
            LoadDataSource();
            StoreSelectionState();
            GridAuthorities.DataSource = m_DataSource;
            GridAuthorities.RefreshDataSource();
            GridViewAuthorities.RefreshData();
            SetCurrentRow();
        }

        #endregion
        #region Class Private Properties

        // ----------------------------------------------------
        private bool IsSelectColumn =>
            string.Compare(GridViewAuthorities.FocusedColumn.Name, EditColumnSelect, true) == 0;

        private bool IsDescriptionColumn =>
            string.Compare(GridViewAuthorities.FocusedColumn.Name, EditColumnDescription, true) == 0;

        // ----------------------------------------------------
        private int CheckedCount {
            get {
                int count = 0;
                foreach (AuthorityListData record in m_DataSource) {
                    if (record.Selected)
                        count++;
                }
                return count;
            }
        }
        #endregion
        #region Class Public Properties

        /// <summary>
        /// Filled only by ButtonSelect_Click, with every row and its Selected flag.
        /// </summary>
        public List<AuthorityListData> Result = new();
        #endregion

        #region Event Handlers

        // ----------------------------------------------------
        private void ButtonSelect_Click(object sender, EventArgs e) {
            UpdateDataSource();
            // The focused row's type becomes the shared selection, and SetCurrentRow focuses it
            // the next time the dialog opens.
            Common.SelectedAuthorityType = m_AuthorityType;
            DialogResult = DialogResult.OK;
        }
        // ----------------------------------------------------
        private void ButtonCancel_Click(object sender, EventArgs e) {
            RestoreSelectionState();
            DialogResult = DialogResult.Cancel;
        }
        // ----------------------------------------------------
        private void RepositorySelected_EditValueChanging(object sender, ChangingEventArgs e) {
            // The count is taken before the change commits, so it still includes this row. With
            // two rows checked, unchecking one is allowed (count 2), but unchecking the last one
            // (count 1) is cancelled, so at least one authority always stays selected.
            if (! (bool) e.NewValue) {
                // option was de-checked
                if (CheckedCount == 1)
                    e.Cancel = true;
            }
        }
        // ----------------------------------------------------
        private void GridViewAuthorities_DoubleClick(object sender, EventArgs e) {
            ToggleEditMode(true);
        }
        // ----------------------------------------------------
        private void GridViewAuthorities_ShowingEditor(object sender, CancelEventArgs e) {
            ShowingEditorEvent(sender, e);
        }
        // ----------------------------------------------------
        private void GridViewAuthorities_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
            FocusedRowChanged(e.FocusedRowHandle);
        }
        // ----------------------------------------------------
        private void GridAuthorities_KeyDown(object sender, KeyEventArgs e) {
            KeyDownEvent(e);
        }
        // ----------------------------------------------------
        private void GridViewAuthorities_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e) {
            ValidatingEditorEvent(e);
        }
        #endregion

        #region EventHandler
        // ---------------------------------------------------------------
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            OnLoad();
        }
        // ---------------------------------------------------------------
        protected override void OnShown(EventArgs e) {
            base.OnShown(e);
            // Gives the grid keyboard focus so F2 and the arrow keys work at once.
            GridViewAuthorities.Focus();
        }
        #endregion
    }
    // --------------------------------------------------------

}
