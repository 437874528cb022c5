/*
 * Static helpers that bind data to a DevExpress GridControl and configure, read and move the
 * focused row of a GridView. Most methods catch exceptions and report failure as false, null or
 * GridControl.InvalidRowHandle. They wrap changes in BeginUpdate/EndUpdate, with EndUpdate in a
 * finally block so the view is released even on failure. The row helpers build on each other:
 * FocusedRowHandle and GetRowData use GridViewRowCount and treat an empty grid as having no valid
 * row. FocusGridRow and FocusGridCurrentRow end by calling MakeFieldVisible, and DeleteRow
 * refocuses through Focus.
 */
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DXLibrary.DevExpressGrid
{
	public class DXGrid
    {
        // GridControl Functions ---------------------------------------------------------------------------------------
        public static bool DataSource(DevExpress.XtraGrid.GridControl gridControl, object datasource)
        {
            // The null checks come before BeginUpdate, so an early return never calls EndUpdate
            // without a matching begin.
            if (gridControl == null || datasource == null)
            {
                return false;
            }
            try
            {
                gridControl.BeginUpdate();
                gridControl.DataSource = datasource;
                gridControl.RefreshDataSource();
                return true;
            }
            catch
            {
                // Any exception from binding returns false; the finally block still ends the
                // update.
                return false;
            }
            finally
            {
                gridControl.EndUpdate();
            }
        }

        // GridView Functions ------------------------------------------------------------------------------------------
        public static bool GridViewOptions(GridView gridView, bool editable, bool readOnly, bool rowFocus, bool showHeaders = false, bool search = false, bool sort = false, 
                    bool filter = false, bool columnSizing = false, bool columnMoving = false, bool multiSelect = false)
        {
            if (gridView == null)
            {
                return false;
            }
            try
            {
                // RowFocus draws the focus rectangle around the whole row; None draws none.
                gridView.FocusRectStyle = (rowFocus) ? DrawFocusRectStyle.RowFocus : DrawFocusRectStyle.None;
                gridView.OptionsBehavior.AllowIncrementalSearch = search;
                gridView.OptionsBehavior.FocusLeaveOnTab = true;
                gridView.OptionsBehavior.Editable = editable;
                // Editable wins over readOnly. Editable true always gives ReadOnly false, while
                // editable false gives ReadOnly equal to readOnly.
                gridView.OptionsBehavior.ReadOnly = (editable) ? false : readOnly;
                gridView.OptionsBehavior.EditingMode = GridEditingMode.Inplace;
                // Clipboard copy, grouping, column menus, filter lists and the indicator are
                // switched off whatever the arguments; only the argument flags vary.
                gridView.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.False;
                gridView.OptionsCustomization.AllowQuickHideColumns = false;
                gridView.OptionsCustomization.AllowColumnResizing = columnSizing;
                gridView.OptionsCustomization.AllowColumnMoving = columnMoving;
                gridView.OptionsCustomization.AllowGroup = false;
                gridView.OptionsCustomization.AllowSort = sort;
                gridView.OptionsCustomization.AllowFilter = filter;
                gridView.OptionsFilter.AllowColumnMRUFilterList = false;
                gridView.OptionsFilter.AllowMRUFilterList = false;
                gridView.OptionsFilter.AllowFilterEditor = false;
                gridView.OptionsFilter.AllowFilterIncrementalSearch = false;
                gridView.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
                gridView.OptionsMenu.EnableColumnMenu = false;
                gridView.OptionsMenu.EnableFooterMenu = false;
                gridView.OptionsMenu.EnableGroupPanelMenu = false;
                // The focused row is highlighted as a whole, and the focused cell gets no separate
                // highlight.
                gridView.OptionsSelection.EnableAppearanceFocusedRow = true;
                gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
                gridView.OptionsSelection.MultiSelect = multiSelect;
                gridView.OptionsView.ShowColumnHeaders = showHeaders;
                gridView.OptionsView.ShowGroupExpandCollapseButtons = false;
                gridView.OptionsView.ShowGroupPanel = false;
                gridView.OptionsView.ShowIndicator = false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool IsRowHandleValid(int rowHandle)
        {
            // Any negative handle is rejected, which covers InvalidRowHandle as well as other
            // negative handles.
            return (rowHandle != GridControl.InvalidRowHandle && rowHandle >= 0);
        }

        public static int GridViewRowCount(GridView gridView)
        {
            // A null view counts as zero rows, so the callers below treat null and empty alike.
            return gridView?.DataRowCount ?? 0;
        }

        public static object FocusedRowData(GridView gridView)
        {
            // A null view yields InvalidRowHandle, so GetRow is only reached on a non-null view.
            var rowHandle = gridView?.FocusedRowHandle ?? GridControl.InvalidRowHandle;
            return (IsRowHandleValid(rowHandle)) ? gridView.GetRow(rowHandle) : null;
        }

        public static int FocusedRowHandle(GridView gridView)
        {
            // A null or empty view gives InvalidRowHandle; the count check also keeps a null
            // gridView from being dereferenced.
            return GridViewRowCount(gridView) > 0 ? gridView.FocusedRowHandle : GridControl.InvalidRowHandle;
        }

        public static object GetRowData(GridView gridView, int rowHandle)
        {
            var rowCount = GridViewRowCount(gridView);
            if (rowCount == 0 || rowHandle == GridControl.InvalidRowHandle)
            {
                return null;
            }
            // Only handles 0 to rowCount - 1 return a row; with 3 rows, handle 3 returns null.
            return (rowCount > 0 && rowHandle >= 0 && rowHandle <= rowCount - 1) ? gridView.GetRow(rowHandle) : null;
        }

        public static T GetRowData<T>(GridView gridView, int rowHandle) where T : class
        {
            // Returns null both when there is no row and when the row is not a T.
            return GetRowData(gridView, rowHandle) as T;
        }

        public static bool Focus(GridView gridView, string columnName = "", bool clearMultiSelection = true)
        {
            try
            {
                var rowHandle = FocusedRowHandle(gridView);
                if (rowHandle == GridControl.InvalidRowHandle)
                {
                    // With no row to focus, only the view itself gets focus; a null view throws
                    // here, which is reported as false.
                    return gridView.Focus();
                }
                return FocusGridRow(gridView, rowHandle, columnName, clearMultiSelection);
            }
            catch
            {
                return false;
            }
        }

        public static bool FocusGridRow(GridView gridView, int rowHandle = -1, string columnName = "", bool clearMultiSelection = true)
        {
            var rowCount = GridViewRowCount(gridView);
            // Checked before the try, so a rejected handle skips BeginUpdate and the finally
            // block.
            if (rowCount == 0 || rowHandle < 0)
            {
                return false;
            }
            try
            {
                gridView.BeginUpdate();
                var oldRowHandle = gridView.FocusedRowHandle;
                if (rowHandle == -1)
                {
                    rowHandle = oldRowHandle;
                }
                // Clearing first leaves the target as the only selected row in multi-select views.
                if (clearMultiSelection && gridView.IsMultiSelect)
                {
                    gridView.ClearSelection();
                }
                // Handles past the end are clamped to the last row; with 5 rows, handle 9 focuses
                // and selects row 4.
                rowHandle = (rowHandle <= rowCount - 1) ? rowHandle : rowCount - 1;
                gridView.FocusedRowHandle = rowHandle;
                gridView.SelectRow(rowHandle);
                if (!string.IsNullOrEmpty(columnName))
                {
                    // An unknown column name leaves the focused column as it was.
                    var column = gridView.Columns[columnName];
                    if (column != null)
                    {
                        gridView.FocusedColumn = column;
                    }
                }
                // Returns true when the row is focused, also when it already was.
                return (gridView.FocusedRowHandle == rowHandle);
            }
            catch
            {
                return false;
            }
            finally
            {
                // required
                gridView.EndUpdate();
                // Runs even after an exception: it gives the view keyboard focus and scrolls the
                // focused row and column into view.
                gridView.Focus();
                MakeFieldVisible(gridView);
            }
        }

        /// <summary>
        /// Focus runs only when FocusGridRow focused the current row.
        /// </summary>
        public static bool FocusGridCurrentRow(GridView gridView, string columnName = "", bool clearMultiSelection = true)
        {
            try
            {
                // This outer update spans the Begin/EndUpdate pairs inside FocusGridRow and Focus.
                gridView.BeginUpdate();
                var rowHandle = FocusedRowHandle(gridView);
                // On success the same row is focused twice: once by FocusGridRow, then again
                // through Focus, which reads the focused handle anew.
                if (FocusGridRow(gridView, rowHandle, columnName, clearMultiSelection))
                {
                    return Focus(gridView, columnName, clearMultiSelection);
                }
                return false;
            }
            finally
            {
                // required
                gridView.EndUpdate();
                MakeFieldVisible(gridView);
            }
        }

        public static int AddRow(GridView gridView)
        {
            if (gridView == null)
            {
                return GridControl.InvalidRowHandle;
            }
            try
            {
                gridView.BeginUpdate();
                gridView.AddNewRow();
                gridView.RefreshData();
                // Returns the row count read after RefreshData rather than the new row's handle.
                return GridViewRowCount(gridView);
            }
            catch
            {
                return GridControl.InvalidRowHandle;
            }
            finally
            {
                // required
                gridView.EndUpdate();
            }
        }

        /// <summary>
        /// Deletes the row with the given handle; the -1 default deletes the focused row.
        /// </summary>
        public static bool DeleteRow(GridView gridView, int rowHandle = -1)
        {
            try
            {
                gridView.BeginUpdate();
                // A focused row is required even when an explicit rowHandle is passed; an empty
                // grid returns false without deleting.
                var focusedRowHandle = FocusedRowHandle(gridView);
                if (focusedRowHandle == GridControl.InvalidRowHandle)
                {
                    return false;
                }
                // The -1 default deletes the focused row; any other value goes to DeleteRow as
                // given.
                gridView.DeleteRow((rowHandle == -1) ? focusedRowHandle : rowHandle);
                gridView.RefreshData();
                // The result reports whether refocusing after the delete succeeded, not the delete
                // itself.
                return Focus(gridView);
            }
            catch
            {
                return false;
            }
            finally
            {
                // required
                gridView.EndUpdate();
            }
        }

        public static bool LocateByValue(GridView gridView, string fieldName, object value)
        {
            try
            {
                gridView.BeginUpdate();
                // GridView.LocateByValue returns InvalidRowHandle when no row holds the value in
                // fieldName.
                var focusedRowHandle = gridView.LocateByValue(fieldName, value);
                if (focusedRowHandle == GridControl.InvalidRowHandle)
                {
                    return false;
                }
                gridView.FocusedRowHandle = focusedRowHandle;
                // Scrolls the found row into view inside the same update batch.
                MakeFieldVisible(gridView);
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                gridView.EndUpdate();
            }
        }

        public static void MakeFieldVisible(GridView gridView)
        {
            if (gridView == null)
            {
                return;
            }
            if (gridView.FocusedRowHandle != GridControl.InvalidRowHandle)
            {
                var rowVisibleState = gridView.IsRowVisible(gridView.FocusedRowHandle);
                // Fully visible rows are left alone, so the view scrolls only when needed.
                if ((rowVisibleState == RowVisibleState.Hidden) || (rowVisibleState == RowVisibleState.Partially))
                {
                    gridView.MakeRowVisible(gridView.FocusedRowHandle);
                }
            }
            if ((gridView?.FocusedColumn) != null)
            {
                if (gridView.FocusedColumn.Visible == true)
                {
                    // A visible focused column is just scrolled into view.
                    gridView.MakeColumnVisible(gridView.FocusedColumn);
                }
                else 
                {
                    // A hidden focused column is replaced by the last visible one: with 4 visible
                    // columns that is index 3, and with none the focus stays as it was.
                    var visibleIndex = gridView.VisibleColumns.Count - 1; // last visible column
                    if (visibleIndex >= 0)
                    {
                        gridView.FocusedColumn = gridView.VisibleColumns[visibleIndex];
                        gridView.MakeColumnVisible(gridView.FocusedColumn);
                    }

                }
            }
        }
    }
}
