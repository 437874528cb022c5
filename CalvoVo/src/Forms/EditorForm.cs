using System;
using System.Windows.Forms;
using CalvoVo.Controls;
using Microsoft.Office.Interop.Word;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;

namespace CalvoVo.Forms
{
    /// <summary>
    /// F2 editor of the found-authorities tree: renames the title of the checked authority. The
    /// new title goes to every result of the document with that title and into the authority's
    /// TA fields, so the table of authorities shows it too; the owner's tree is then reloaded.
    /// The tree's in-place edit ends the same way (UpdateTitle).
    /// </summary>
    public partial class EditorForm : DevExpress.XtraEditors.XtraForm
    {
        #region Class Global Variables

        private readonly GridActiveAuthorityControl m_Owner = null;
        private readonly TOAGlobal Global = null;
        private readonly TOACommon Common = null;
        private readonly string m_SelectedTitle = "";

        #endregion

        #region Class Constructors

        /// <summary>
        /// An empty title means no row was checked: there is nothing to rename, so only Cancel is
        /// offered.
        /// </summary>
        public EditorForm(GridActiveAuthorityControl owner, TOAGlobal global, TOACommon common, string selectedTitle)
        {
            InitializeComponent();

            m_Owner = owner;
            Global = global;
            Common = common;
            m_SelectedTitle = selectedTitle ?? "";

            TextTitle.Text = m_SelectedTitle;
            if (string.IsNullOrWhiteSpace(m_SelectedTitle))
            {
                LabelTitle.Text = "No authority is checked. Check the authority to rename, then press F2.";
                TextTitle.Enabled = false;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Renames every result whose title is the selected one, with its TA fields, and reloads
        /// the owner's tree. The F2 editor and the tree's in-place edit both end here. Returns
        /// false when nothing was renamed.
        /// </summary>
        internal static bool UpdateTitle(GridActiveAuthorityControl owner, TOAGlobal global, TOACommon common, string selectedTitle, string newTitle)
        {
            bool renamed = false;

            foreach (IdentifierResult item in common.DocumentData.Result)
            {
                if (item.FullTitle == selectedTitle || item.TOAEntryTitle == selectedTitle)
                {
                    item.FullTitle = newTitle;
                    item.TOAEntryTitle = newTitle;
                    UpdateTAFields(global, item);
                    renamed = true;
                }
            }

            if (renamed)
            {
                global.RefreshAuthorityDataSources();
                owner?.RefreshTreeDataSource(common.FoundAuthorityDataSource, true);
            }

            return renamed;
        }

        /// <summary>
        /// Rewrites the TA field after each occurrence with the authority's new title.
        /// </summary>
        private static void UpdateTAFields(TOAGlobal global, IdentifierResult item)
        {
            string formattedText = global.FormatTOAField(item.TOAEntryTitle, item.Identifier, global.TOAEntryNumber(item.AuthorityType));

            foreach (Occurrence occurrence in item.Occurrences)
            {
                Field field = global.GetFieldByBookmarkNumber(occurrence.AuthorityType, occurrence.BookmarkNumber);
                if (field != null)
                {
                    field.Code.Text = " TA " + formattedText;
                }
            }
        }

        private void Save()
        {
            try
            {
                string newTitle = TextTitle.Text.Trim();

                if (newTitle != m_SelectedTitle)
                {
                    UpdateTitle(m_Owner, Global, Common, m_SelectedTitle, newTitle);
                }

                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LogMessage("Save", ex);
                throw;
            }
        }

        /// <summary>
        /// An empty title is refused, as in the tree's in-place edit.
        /// </summary>
        private void ControlState()
        {
            ButtonSave.Enabled = TextTitle.Enabled && !string.IsNullOrWhiteSpace(TextTitle.Text);
        }

        private void LogMessage(string procedureName, Exception ex = null) => TOAGlobal.LogMessage("EditorForm.cs", "EditorForm", procedureName, ex);

        #endregion

        #region Event Handlers

        private void ButtonSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void TextTitle_TextChanged(object sender, EventArgs e)
        {
            ControlState();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ControlState();
            TextTitle.Focus();
            TextTitle.SelectAll();
        }

        #endregion
    }
}
