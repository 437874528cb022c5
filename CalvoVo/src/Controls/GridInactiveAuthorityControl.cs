/*
 * Shows identifier records that carry resolution exceptions in a master grid, with each record's
 * exceptions as a detail list, and lets the user check rows, ignore them or fix them in a resolver
 * dialog. The command bar's events, wired in AssignEvents, lead to ShowResolveForm or the ignore
 * handler. The dialog works on IdentifierDataSource, and its callbacks rewrite the current record
 * in the Word document through Global, put a deep clone into the shared Common lists and reload
 * the grid. ControlState keeps the bar's select-all check in step with the checked row count, and
 * the master-detail handlers feed each row's exceptions to ViewDetail.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CalvoVo.Forms;
using TOAAddInGlobals.Models;
using TOAAddInGlobals;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using Word = Microsoft.Office.Interop.Word;

namespace CalvoVo.Controls
{
    public partial class GridInactiveAuthorityControl : GridBaseControl
    {
        /// <summary>
        /// Raised with null arguments after bulk check changes: clearing all, select-all and
        /// ignore.
        /// </summary>
        public event TOAGlobal.CheckedStateEventHandler OnCheckStateChanged;

        public GridInactiveAuthorityControl()
        {
            InitializeComponent();
            GridType = GridType.Identifier;
            TabCommandInactiveAuthority.SetExceptionView();
            // With auto-populate off, the detail view keeps only the Message and Level columns
            // built in the designer instead of a column for every property of the exception
            // objects.
            ViewDetail.OptionsBehavior.AutoPopulateColumns = false;
        }
        
        [Browsable(false)]
        public GridControl FormGrid => Grid;

        /// <summary>
        /// Clears the bar's check before the row checks, then tells listeners once for the whole
        /// change.
        /// </summary>
        public void ClearSelectAll()
        {
            TabCommandInactiveAuthority.ClearCheck();
            ClearAllChecks();
            OnCheckStateChanged?.Invoke(this, null);
        }

        public void ShowResolveForm()
        {
            // Tests the whole data source, not the checked rows, so the dialog opens whenever the
            // grid has any record.
            if (IdentifierDataSource.Count == 0)
            {
                const string message = "Please select one or more citations.";
                DXLibrary.DevExpressForm.DXForm.InformationMessage(message, MessageBoxButtons.OK, "Information");
                return;
            }
            using (var dialog = new CitationResolverForm(Global, IdentifierDataSource))
            {
                // Per-record callback: when UpdateCitation returns a clone, that clone replaces
                // the matching record in both shared lists.
                dialog.OnUpdateDatasource += new CitationResolverForm.UpdateDatasourceEventHandler(() =>
                {
                    var gridData = UpdateCitation(dialog.CurrentRecord);
                    if (gridData != null)
                    {
                        UpdateCommonIdentifiers(new List<IdentifierResult>(dialog.IdentifierResults), gridData);
                    }
                });

                dialog.OnUpdateGridDatasource += new CitationResolverForm.UpdateGridEventHandler(() =>
                {
                    RefreshExceptionGridDataSource(new List<IdentifierResult>(dialog.IdentifierResults), true);
                });

                // Cancel skips the final reload, though earlier OnUpdateGridDatasource callbacks
                // may already have reloaded the grid; any other result reloads it from the
                // dialog's list.
                if (dialog.ShowDialog() == DialogResult.Cancel) return;
                RefreshExceptionGridDataSource(new List<IdentifierResult>(dialog.IdentifierResults), true);
            }
        }

        /// <summary>
        /// Gives null when the record has no exceptions, otherwise a deep clone taken after every
        /// edit, so the shared lists hold a copy apart from the dialog's record. Example: AsCited
        /// "Smth v. Jones", AsFound "Smith v. Jones" turns FullTitle "Smth v. Jones, 1 U.S. 1" into
        /// "Smith v. Jones, 1 U.S. 1", and string.Replace changes every match in the text.
        /// </summary>
        private IdentifierResult UpdateCitation(IdentifierResult currentRecord)
        {
            if (currentRecord.ResolutionExceptions.Count == 0) return null;
            IdentifierResult result;
            try
            {
                // The record's bookmark and field are looked up once, and every exception's
                // replacement writes to them.
                var findBookmark = Global.GotoBookmark(currentRecord.AuthorityType, currentRecord.BookmarkNumber);
                var field = Global.GetFieldByBookmarkNumber(currentRecord.AuthorityType, currentRecord.BookmarkNumber);
                // Exceptions below Warning are left unresolved and change no text.
                var errors = currentRecord.ResolutionExceptions.FindAll(record =>
                    record.ErrorLevel >= (int)ResolutionExceptionLevel.Warning);
                foreach (var exception in errors)
                {
                    var asCited = exception.AsCited;
                    var asFound = exception.AsFound;
                    // An ignored exception stays unresolved and changes no title, document or
                    // field text.
                    if (exception.ManuallyIgnored) continue;
                    exception.ManuallyResolved = true;
                    currentRecord.FullTitle = currentRecord.FullTitle.Replace(asCited, asFound);
                    currentRecord.Identifier = currentRecord.Identifier.Replace(asCited, asFound);
                    currentRecord.TOAEntryTitle = currentRecord.TOAEntryTitle.Replace(asCited, asFound);
                    currentRecord.OriginalIdentifier = currentRecord.OriginalIdentifier.Replace(asCited, asFound);
                    currentRecord.TitleOnBrief = currentRecord.TitleOnBrief.Replace(asCited, asFound);
                    Global.FindReplaceText(findBookmark, asCited, asFound);
                    Global.UpdateFieldText(field, asCited, asFound);
                    // Each occurrence's bookmark and field are its own, so the next exception in
                    // the outer loop still writes to the record's own bookmark and field.
                    // Every occurrence gets the updated FullTitle; the one sharing the record's
                    // bookmark number skips the text and field update, since that text was already
                    // changed above.
                    foreach (var occurrence in currentRecord.Occurrences)
                    {
                        var occurrenceBookmark = Global.GotoBookmark(occurrence.AuthorityType, occurrence.BookmarkNumber);
                        var occurrenceField = Global.GetFieldByBookmarkNumber(occurrence.AuthorityType, occurrence.BookmarkNumber);
                        occurrence.FullTitle = currentRecord.FullTitle;
                        if (currentRecord.BookmarkNumber == occurrence.BookmarkNumber)
                            continue;
                        Global.FindReplaceText(occurrenceBookmark, asCited, asFound);
                        Global.UpdateFieldText(occurrenceField, asCited, asFound);
                    }
                }
                result = WellaRio.Processing.Clone<IdentifierResult>.DeepClone(currentRecord);
            }
            catch
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Removing each handler before adding it keeps it attached once, however often
        /// AssignEvents runs.
        /// </summary>
        internal override void AssignEvents()
        {
            TabCommandInactiveAuthority.OnSelectAllClick -= TabCommandInactiveAuthority_SelectAllClick;
            TabCommandInactiveAuthority.OnSelectAllClick += TabCommandInactiveAuthority_SelectAllClick;

            TabCommandInactiveAuthority.OnResolveCitations -= TabCommandInactiveAuthority_OnResolveCitations;
            TabCommandInactiveAuthority.OnResolveCitations += TabCommandInactiveAuthority_OnResolveCitations;

            TabCommandInactiveAuthority.OnIgnoreCitations -= TabCommandInactiveAuthority_OnIgnoreCitations;
            TabCommandInactiveAuthority.OnIgnoreCitations += TabCommandInactiveAuthority_OnIgnoreCitations;
        }

        internal override void ControlState()
        {
            try
            {
                // BeginUpdate/EndUpdate batch the repaint, and the finally block ends the update
                // even if a step throws.
                View.BeginUpdate();

                SetCheckCount();

                // With an empty data source both counts are 0, so the bar is shown as checked.
                if (CheckedRowCount == IdentifierDataSource.Count)
                {
                    TabCommandInactiveAuthority.SetCheck();
                }
                else
                {
                    TabCommandInactiveAuthority.ClearCheck();
                }
            }
            finally
            {
                View.EndUpdate();
            }
        }

        /// <summary>
        /// The record is swapped by IdGUID in the document result list and in the found-authority
        /// list, so views reading either list see the resolved text.
        /// </summary>
        private void UpdateCommonIdentifiers(List<IdentifierResult> identifierResults, IdentifierResult identifierResult)
        {
            UpdateList(Common.DocumentData.Result, identifierResult);
            UpdateList(Common.FoundAuthorityDataSource, identifierResult);
        }

        private void UpdateList(List<IdentifierResult> identifierList, IdentifierResult identifierResult)
        {
            // Only the first item with the same IdGUID is replaced; with no match the index is -1
            // and the list is left as it is.
            var record =
                identifierList.Find(
                    item => item.IdGUID == identifierResult.IdGUID);
            var index = identifierList.IndexOf(record);
            if (index < 0) return;
            identifierList[index] = identifierResult;
        }

        private void TabCommandInactiveAuthority_SelectAllClick(int rowCount, int checkedRowCount)
        {
            // A checked-row count above zero sets every row checked, zero clears them all.
            SetAllCheckState(checkedRowCount > 0, true);
            OnCheckStateChanged?.Invoke(this, null);
        }

        private void TabCommandInactiveAuthority_OnResolveCitations(object sender, EventArgs e)
        {
            ShowResolveForm();
        }

        private void TabCommandInactiveAuthority_OnIgnoreCitations(object sender, EventArgs e)
        {
            // As the resolver's Ignore: the checked records and their exceptions are marked
            // ignored and saved, and the grid keeps the other records.
            foreach (var record in IdentifierDataSource.FindAll(record => record.Selected))
            {
                record.ManuallyIgnored = true;
                record.ResolutionExceptions.ForEach(exception => exception.ManuallyIgnored = true);
                Global.UpdateIdentifierList(record);
            }
            // The grid is reloaded with the unchecked records only, so ignored ones leave the
            // view.
            RefreshExceptionGridDataSource(IdentifierDataSource.FindAll(record => !record.Selected), true);
            OnCheckStateChanged?.Invoke(this, null);
        }

        private void View_MasterRowGetChildList(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowGetChildListEventArgs e)
        {
            var view = (GridView)sender;
            var result = (IdentifierResult)DXLibrary.DevExpressGrid.DXGrid.GetRowData(view, e.RowHandle);
            // Each master row's detail rows are its own ResolutionExceptions list, shown through
            // the level node set up in the designer.
            e.ChildList = result.ResolutionExceptions;
        }

        private void View_MasterRowGetRelationCount(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationCountEventArgs e)
        {
            // One relation per row, named "Detail" below to match the level node's RelationName,
            // so every master row can expand into exactly one ViewDetail.
            e.RelationCount = 1;
        }

        private void View_MasterRowGetRelationName(object sender, DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventArgs e)
        {
            e.RelationName = "Detail";
        }

        private void ViewDetail_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var view = (GridView)sender;
            var resolutionException = (garrovio.Entities.ResolutionException)DXLibrary.DevExpressGrid.DXGrid.GetRowData(view, e.RowHandle);
            // Text colour follows the exception's error level, mapped first to a status image and
            // then to a colour.
            e.Appearance.ForeColor = TOAGlobal.ResolutionTextColor(TOAGlobal.ErrorLevelToDocumentStatusImage((TOAAddInGlobals.ResolutionExceptionLevel)resolutionException.ErrorLevel));
        }

        private void View_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // paints an icon in the IconColumn
            if (string.Compare(e.Column.Name, "ColumnIcon", true) == 0)
            {
                var cellEdit = (RepositoryItemTextEdit)e.Column.ColumnEdit;
                // Row data is read from the main View, since this handler only paints the master
                // grid's icon column.
                var identifierResult = (IdentifierResult)DXLibrary.DevExpressGrid.DXGrid.GetRowData(View, e.RowHandle);

                if (cellEdit != null && identifierResult != null)
                {
                    // The status is read from the matching record in Common.DocumentData.Result
                    // rather than from the grid row, so a record swapped in by UpdateList sets the
                    // icon.
                    var documentRecord = Common.DocumentData.Result.Find(record => record.IdGUID == identifierResult.IdGUID);
                    var iconNumber = (int)documentRecord.ResolutionStatusImage;
                    // A negative status paints no icon, and the cell keeps whatever image the
                    // shared editor last held.
                    if (iconNumber >= 0)
                    {
                        cellEdit.ReadOnly = true;
                        cellEdit.UseReadOnlyAppearance = false;
                        // RepositoryIcon is one editor shared by every cell in the column, so its
                        // image is set again just before each cell is drawn.
                        cellEdit.ContextImageOptions.Image = ImageCollection.Images[iconNumber];
                    }
                }
            }
        }
    }
}
