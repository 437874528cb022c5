/*
 * Shows a modal dialog with the text selected in Word. The user either keeps "Primary Authority"
 * or picks "Subsequent Authority" and chooses one of the found authorities in the grid; Select
 * then adds a manual authority using SelectedAuthority. On load the grid is filled from
 * Common.FoundAuthorityDataSource, and the selection is checked against existing bookmarks. If it
 * overlaps one, the form hides and offers to move that bookmark onto the selection and update the
 * matching entry. The radio group drives ControlState, which enables the grid and fills or clears
 * SelectedAuthority.
 */
namespace CalvoVo.Forms;

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpressForm = DXLibrary.DevExpressForm.DXForm;
using DevExpressGrid = DXLibrary.DevExpressGrid.DXGrid;
using TOAAddInGlobals;
using static GarlaDor.Globals;
using Models = TOAAddInGlobals.Models;


public partial class AddAuthority : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// The IdGUID of the chosen grid record, or empty when the first radio option is chosen or no
    /// row is set.
    /// </summary>
    public string SelectedAuthority { get; set; } = "";

    private readonly TOAGlobal Global = null;
    private readonly TOACommon Common = null;
    private List<Models.IdentifierResult> m_GridDataSource = new();
    private Models.IdentifierResult m_SelectedRecord = null;
    /// <summary>
    /// True while the grid's data source is replaced, so FocusedRowChanged does not change the
    /// current record during binding.
    /// </summary>
    private bool m_SuppressEvents = false;
    /// <summary>
    /// True when the grid has at least one row; when false, ControlState disables the radio group.
    /// </summary>
    private bool m_GridDataExists = false;


    /// <summary>Constructor</summary>
    public AddAuthority(TOAGlobal global, TOACommon common)
    {
        InitializeComponent();

        Global = global;
        Common = common;
        // set up the Selected Text Memo
        MemoSelectedText.Font = Common.NormalFont;
        // set up the Grid font
        GridView.Appearance.Row.Font = Common.NormalFont;
    }

    /// <summary>
    /// Refreshes the authority data sources and exist flags only when the add succeeds, otherwise
    /// shows an error; the Word selection is cleared in both cases.
    /// </summary>
    private void AddManualAuthority(Models.CaseType caseType = Models.CaseType.Upper)
    {
        if (BenchlyTOA.Processing.AddManualAuthority(caseType, SelectedAuthority))
        {
            Global.RefreshAuthorityDataSources();
            BenchlyTOA.Processing.SetAuthoritiesExistFlags();
        }
        else
        {
            string msg = $"Failed to add '{Global.GetAuthorityDescription(Models.AuthorityType.None)}' Authority.";
            DevExpressForm.ErrorMessage(null, msg);
        }

        Global.ClearWordSelection();
    }

    private void AssignGridDataSource()
    {
        try
        {
            // The same list instance is cleared and refilled; the finally block resets the flag
            // and recomputes m_GridDataExists even if binding throws.
            m_SuppressEvents = true;
            m_GridDataSource.Clear();
            m_GridDataSource.AddRange(Common.FoundAuthorityDataSource);

            Grid.DataSource = m_GridDataSource;
            Grid.RefreshDataSource();
        }
        finally
        {
            m_GridDataExists = m_GridDataSource.Count > 0;
            m_SuppressEvents = false;
        }
    }

    private void ControlState(bool resetCurrentIdentifier = true)
    {
        // Index 0 ("Primary Authority") needs no grid record, so the grid is disabled; any other
        // index enables it.
        bool selectable = RadioGroupAuthorityType.SelectedIndex == 0;
        Grid.Enabled = !selectable;
        RadioGroupAuthorityType.Enabled = m_GridDataExists;

        if(selectable)
        {
            // CheckOverlappedSelection passes false, so the first state check leaves the current
            // record as it is.
            if(resetCurrentIdentifier)
            { 
                SetCurrentRecord();
                GridView.FocusInvalidRow(); 
            }

            return;
        }

        // Reads the row that already has focus, because enabling the grid moves no focus and so
        // raises no FocusedRowChanged.
        SetCurrentRecord(GridView.FocusedRowHandle);
        GridView.Focus();
    }

    /// <remarks>
    /// When the grid is enabled the currentrecord is set by the FocusedRowChanged event,
    /// otherwise it is set in this method
    /// </remarks>
    private void SetCurrentRecord(int rowHandle = int.MinValue)
    {
        // int.MinValue equals the grid's invalid row handle, so after FocusInvalidRow a
        // FocusedRowHandle of -2147483648 also clears the record.
        if(rowHandle == int.MinValue)
        {
            m_SelectedRecord = null;
            SelectedAuthority = "";
            return;
        }

        m_SelectedRecord = DevExpressGrid.GetRowData<Models.IdentifierResult>(GridView, rowHandle);
        SelectedAuthority = m_SelectedRecord.IdGUID;
    }

    private void AddOverlappedText(Microsoft.Office.Interop.Word.Range range, string text, string bookmarkName)
    {
        string msg = "The selected range overlaps an existing bookmark."
            + "\r\nDo you want to replace it with the currently selected text?";
        // Declining clears the selection and sets DialogResult to Cancel, which closes the dialog.
        if (DevExpressForm.ConfirmationMessage(null, msg) == DialogResult.No)
        {
            Global.ClearWordSelection();
            this.DialogResult = DialogResult.Cancel;
            return;
        }

        int number = Global.TOABookmarkNumber(bookmarkName);
        Models.AuthorityType authorityType = Global.TOAAuthorityType(bookmarkName);
        var (record, occurrenceIndex) = Global.GetIdentifierByBookmark(authorityType, number);

        // With no matching identifier, the bookmark and record stay unchanged.
        if (record == null)
        {
            return;
        }

        // The old bookmark is removed first so the same name can be re-added over the new range;
        // Bookmarks.Add takes the range by ref as an object.
        Global.RemoveBookmarkByName(bookmarkName);
        object bookmarkRange = range;
        var bookmark = Common.Document.Bookmarks.Add(bookmarkName, ref bookmarkRange);
        Global.DocumentBookmarks.Add(bookmark);
        Global.HighlightRange(range, Common.DocumentData.TOADefaultHighLightColor);

        // Occurrence index 0 is the entry's first citation, which owns the TA field. Any other
        // value indexes a later occurrence, and only its title changes.
        if (occurrenceIndex == 0)
        {
            record.FullTitle = text;
            record.TOAEntryTitle = text;

            var field = Global.GetFieldByBookmarkNumber(record.AuthorityType, number);
            string formattedText = Global.FormatTOAField(text, record.Identifier, Global.TOAEntryNumber(record.AuthorityType));

            // Without a field, only the record titles have changed.
            if (field == null)
                return;

            // Italics are cleared on the whole field code, then AddItalicsToLongCitation reapplies
            // them.
            field.Code.Text = " TA " + formattedText;
            field.Code.FormattedText.Italic = 0;

            Global.AddItalicsToLongCitation(field, range);
        }
        else
        {
            Models.Occurrence occurrence = record.Occurrences[occurrenceIndex];
            occurrence.FullTitle = text;
        }
    }

    private void CheckOverlappedSelection()
    {
        var (range, text, name) = Global.SelectedTextBookmarkOverlap();
        MemoSelectedText.Text = text;

        if (!string.IsNullOrWhiteSpace(name))
        {
            // The form is hidden before the confirmation prompt and while the bookmark is
            // replaced.
            Visible = false;
            AddOverlappedText(range, text, name);
        }

        ControlState(false);

        // When the radio group is disabled because the grid is empty, focus goes to Select.
        if (RadioGroupAuthorityType.CanFocus)
        {
            RadioGroupAuthorityType.Focus();
        }
        else
        {
            ButtonSelect.Focus();
        }
    }

    private void ButtonSelect_Click(object sender, EventArgs e)
    {
        // add the selected authority as a Manual Bookmark and return
        AddManualAuthority(Models.CaseType.Upper);
        // Set after the add attempt whatever its result; setting it closes the dialog.
        DialogResult = DialogResult.OK;
    }

    private void ButtonCancel_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
    }

    private void RadioGroupAuthorityType_SelectedIndexChanged(object sender, EventArgs e)
    {
        ControlState();
    }

    private void GridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
    {
        if(m_SuppressEvents)
            return;

        SetCurrentRecord(e.FocusedRowHandle);
    }

    protected override void OnLoad(EventArgs e)
    { 
        base.OnLoad(e);

        // Grid options are applied before data is bound.
        DevExpressGrid.GridViewOptions(GridView, false, false, true);
        AssignGridDataSource();

        LabelSelectedAuthority.Text = Global.GetAuthorityDescription(Models.AuthorityType.None);
        // Runs after the grid is filled so that ControlState sees the current m_GridDataExists.
        CheckOverlappedSelection();
    }
}
