/*
 * Binds data to a DevExpress grid, applies one fixed view configuration, and moves focus between
 * rows while keeping the focused cell scrolled into view. GridViewRowCount is the gate for
 * FocusedRowHandle, GetRowData and FocusGridRow, so a null view is treated like an empty one with
 * zero rows. Focus calls FocusGridRow, DeleteRow calls Focus, and FocusGridRow and LocateByValue
 * end in MakeFieldVisible, so every focus change also scrolls the row and column into view.
 * Methods that change the view wrap their work in BeginUpdate and EndUpdate, so the grid repaints
 * once for the whole change.
 */
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DXLibrary.DevExpressGrid
{
    /// <summary>
    /// Static helpers for GridControl and GridView; most return false, null or InvalidRowHandle on bad
    /// input or any exception instead of throwing.
    /// </summary>
    public class DXGrid
    {
        /// <summary>
        /// A null control or null source returns false without touching the grid; on every other
        /// path the finally block releases the update lock, even when the assignment throws.
        /// </summary>
        public static bool DataSource(GridControl gridControl, object datasource)
        {
            if (gridControl is null || datasource is null)
            {
                return false;
            }
            try
            {
                gridControl.BeginUpdate();
                gridControl.DataSource = datasource;
                // Makes the grid re-read its rows from the source just assigned.
                gridControl.RefreshDataSource();
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                gridControl.EndUpdate();
            }
        }
        /// <summary>
        /// Applies one fixed profile: grouping, clipboard copy, column, footer and group-panel
        /// menus, MRU filter lists, the filter editor, the indicator and the group panel are always
        /// turned off; only the parameters vary.
        /// </summary>
        public static bool GridViewOptions(GridView gridView, bool editable, bool readOnly, bool rowFocus, bool showHeaders, bool search, bool sort, bool filter, bool columnSizing = false, bool columnMoving = false, bool multiSelect = false)
        {
            if (gridView is null)
            {
                return false;
            }
            try
            {
                gridView.FocusRectStyle = (rowFocus ? DrawFocusRectStyle.RowFocus : DrawFocusRectStyle.None);
                gridView.OptionsBehavior.AllowIncrementalSearch = search;
                // Tab moves input focus out of the grid to the next control instead of moving
                // between cells.
                gridView.OptionsBehavior.FocusLeaveOnTab = true;
                gridView.OptionsBehavior.Editable = editable;
                // Editable takes priority; for example, editable = true with readOnly = true still
                // gives ReadOnly = false, so readOnly only matters when the view is not editable.
                gridView.OptionsBehavior.ReadOnly = (editable ? false : readOnly);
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
        public static int GridViewRowCount(GridView gridView)
        {
            // DataRowCount counts data rows and not group rows; a null view counts as zero.
            return gridView?.DataRowCount ?? 0;
        }
        public static object FocusedRowData(GridView gridView)
        {
            // InvalidRowHandle doubles as the "no view" marker here, so a null view returns null
            // without calling GetRow.
            int rowHandle = gridView?.FocusedRowHandle ?? GridControl.InvalidRowHandle;
            if (rowHandle == GridControl.InvalidRowHandle)
            {
                return null;
            }
            return gridView.GetRow(rowHandle);
        }
        public static int FocusedRowHandle(GridView gridView)
        {
            // Both a null view and an empty view give InvalidRowHandle, the same value the helpers
            // below treat as "no row".
            if (GridViewRowCount(gridView) <= 0)
            {
                return GridControl.InvalidRowHandle;
            }
            return gridView.FocusedRowHandle;
        }
        public static object GetRowData(GridView gridView, int rowHandle)
        {
            // Only handles from 0 to count - 1 return a row. For example, with 3 rows, handle 2
            // returns data while handle 3 returns null, and negative handles such as group-row
            // handles also return null.
            int rowCount = GridViewRowCount(gridView);
            if (rowCount == 0 || rowHandle == GridControl.InvalidRowHandle)
            {
                return null;
            }
            if (rowCount > 0 && rowHandle >= 0 && rowHandle <= rowCount - 1)
            {
                return gridView.GetRow(rowHandle);
            }
            return null;
        }
        public static bool Focus(GridView gridView, string columnName = "", bool clearMultiSelection = true)
        {
            try
            {
                // Through GridViewRowCount, a null view also gives InvalidRowHandle here;
                // gridView.Focus then throws, and the catch turns that into false.
                int rowHandle = FocusedRowHandle(gridView);
                if (rowHandle == GridControl.InvalidRowHandle)
                {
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
            int rowCount = GridViewRowCount(gridView);
            // Accepts only handles from 0 to count - 1. Any negative handle, or any handle past
            // the last data row, returns false before BeginUpdate, so the finally block below
            // never runs for these inputs.
            if (rowCount == 0 || rowHandle < 0 || rowHandle > rowCount - 1)
            {
                return false;
            }
            try
            {
                gridView.BeginUpdate();
                int originalRowHandle = gridView.FocusedRowHandle;
                if (rowHandle == -1)
                {
                    rowHandle = originalRowHandle;
                }
                // The view must take input focus before the row changes. If it cannot, the method
                // returns false, and the finally block still ends the update and scrolls.
                if (!gridView.Focus())
                {
                    return false;
                }
                // Without this, rows selected earlier would stay selected alongside the newly
                // focused one in a multi-select view.
                if (clearMultiSelection && gridView.IsMultiSelect)
                {
                    gridView.ClearSelection();
                }
                gridView.FocusedRowHandle = rowHandle;
                gridView.SelectRow(rowHandle);
                if (!string.IsNullOrEmpty(columnName))
                {
                    // An unknown column name gives null from the indexer, and the focused column
                    // is then left as it was.
                    GridColumn gridColumn = gridView.Columns[columnName];
                    if (!(gridColumn is null))
                    {
                        gridView.FocusedColumn = gridColumn;
                    }
                }
                // Returns true when the row is focused, also when it already was.
                return gridView.FocusedRowHandle == rowHandle;
            }
            catch
            {
                return false;
            }
            finally
            {
                gridView.EndUpdate();
                // Runs on every path after the range check, failures included, and scrolls to
                // whichever row and column end up focused.
                MakeFieldVisible(gridView);
            }
        }
        public static int AddRow(GridView gridView)
        {
            try
            {
                // BeginUpdate runs before the null check, so a null view throws here and the catch
                // turns it into InvalidRowHandle.
                gridView.BeginUpdate();
                if (gridView is null)
                {
                    return GridControl.InvalidRowHandle;
                }
                gridView.AddNewRow();
                gridView.RefreshData();
                // The result is DataRowCount read after the refresh, not the handle of the row
                // that was added.
                return GridViewRowCount(gridView);
            }
            catch
            {
                return GridControl.InvalidRowHandle;
            }
            finally
            {
                // The null-conditional call skips EndUpdate when no view was passed in.
                gridView?.EndUpdate();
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
                int focusedRowHandle = FocusedRowHandle(gridView);
                // A focused row is required even when an explicit handle is given, so a null or
                // empty view returns false before anything is deleted.
                if (focusedRowHandle == GridControl.InvalidRowHandle)
                {
                    return false;
                }
                // An explicit handle goes straight to the view's DeleteRow without the range check
                // that GetRowData and FocusGridRow apply.
                gridView.DeleteRow(rowHandle == -1 ? focusedRowHandle : rowHandle);
                gridView.RefreshData();
                // Refocuses whatever row the view focuses after the deletion.
                return Focus(gridView);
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
        public static bool LocateByValue(GridView gridView, string fieldName, object value)
        {
            try
            {
                gridView.BeginUpdate();
                // Searches the column named by fieldName and returns the first row whose value
                // matches.
                int handle = gridView.LocateByValue(fieldName, value);
                // InvalidRowHandle is the value LocateByValue gives when no row matches.
                if (handle == GridControl.InvalidRowHandle)
                {
                    return false;
                }
                gridView.FocusedRowHandle = handle;
                // Scrolls inside the update lock, so the new focus and the scroll position are
                // painted together when EndUpdate runs.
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
            if (gridView is null)
            {
                return;
            }
            // The row is scrolled only when it is hidden or only partly visible, so a fully
            // visible row leaves the scroll position unchanged.
            if (gridView.FocusedRowHandle != GridControl.InvalidRowHandle)
            {
                RowVisibleState rowVisibleState = gridView.IsRowVisible(gridView.FocusedRowHandle);
                if (rowVisibleState == RowVisibleState.Hidden || rowVisibleState == RowVisibleState.Partially)
                {
                    gridView.MakeRowVisible(gridView.FocusedRowHandle);
                }
            }
            if ((gridView?.FocusedColumn) == null)
            {
                return;
            }
            if (gridView.FocusedColumn.Visible)
            {
                gridView.MakeColumnVisible(gridView.FocusedColumn);
                return;
            }
            // When the focused column is hidden, focus moves to the last visible column; for
            // example, with 5 visible columns, index 4 is used, and with none, the focused column
            // stays as it is.
            int index = gridView.VisibleColumns.Count - 1;
            if (index >= 0)
            {
                gridView.FocusedColumn = gridView.VisibleColumns[index];
                gridView.MakeColumnVisible(gridView.FocusedColumn);
            }
        }
    }
}
