using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;

namespace CalvoVo.Forms
{
    /// <summary>
    /// Moves the checked citations to another authority category. Move changes each citation's
    /// category in the document data and in the document (its bookmarks are renamed to the new
    /// category and its TA fields name the new category) and closes with OK; the caller then
    /// reloads its data sources. Cancel changes nothing.
    /// </summary>
    public partial class MoveCitations : DevExpress.XtraEditors.XtraForm
    {
        #region Class Global Variables

        private readonly TOAGlobal Global = null;
        private readonly TOACommon Common = null;
        private readonly List<IdentifierResult> m_Citations = null;
        private readonly BindingList<AuthorityListData> m_Authorities = new BindingList<AuthorityListData>();

        #endregion

        #region Class Constructors

        public MoveCitations(TOAGlobal global, TOACommon common, List<IdentifierResult> citations)
        {
            InitializeComponent();

            Global = global;
            Common = common;
            m_Citations = citations ?? new List<IdentifierResult>();

            LabelCaption.Text = (m_Citations.Count == 1)
                ? "Move the checked citation to:"
                : $"Move the {m_Citations.Count} checked citations to:";
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The visible categories, without the one the citations are in now.
        /// </summary>
        private void LoadAuthorities()
        {
            var currentTypes = m_Citations.Select(record => record.AuthorityType).Distinct().ToList();
            AuthorityType currentType = (currentTypes.Count == 1) ? currentTypes[0] : AuthorityType.None;

            m_Authorities.Clear();
            foreach (AuthorityListData item in Common.AuthorityList)
            {
                if (item.Visible && item.AuthorityType != currentType)
                {
                    m_Authorities.Add(item);
                }
            }

            ListBoxAuthorities.DataSource = null;
            ListBoxAuthorities.DataSource = m_Authorities;
            ControlState();
        }

        private void MoveToCategory()
        {
            try
            {
                if (!(ListBoxAuthorities.SelectedItem is AuthorityListData target))
                    return;

                foreach (IdentifierResult record in m_Citations)
                {
                    MoveCitation(record, target.AuthorityType);
                }

                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LogMessage("MoveToCategory", ex);
                throw;
            }
        }

        /// <summary>
        /// Each occurrence's bookmark is named after its category, so it is replaced by one with
        /// the new category's name over the same text (a manual bookmark stays manual). The TA
        /// field after it is found through the old bookmark before that is deleted.
        /// </summary>
        private void MoveCitation(IdentifierResult record, AuthorityType authorityType)
        {
            string formattedText = Global.FormatTOAField(record.TOAEntryTitle, record.Identifier, Global.TOAEntryNumber(authorityType));

            foreach (Occurrence occurrence in record.Occurrences)
            {
                Field field = Global.GetFieldByBookmarkNumber(occurrence.AuthorityType, occurrence.BookmarkNumber);

                string oldName = Global.BookmarkName(BookmarkType.All, occurrence.AuthorityType, occurrence.BookmarkNumber);
                if (Common.Document.Bookmarks.Exists(oldName))
                {
                    bool manual = oldName == Global.BookmarkName(BookmarkType.Manual, occurrence.AuthorityType, occurrence.BookmarkNumber);
                    string newName = Global.BookmarkName(manual ? BookmarkType.Manual : BookmarkType.Automated, authorityType, occurrence.BookmarkNumber);

                    Bookmark oldBookmark = Common.Document.Bookmarks[oldName];
                    Range range = oldBookmark.Range;
                    Global.DocumentBookmarks.RemoveAll(bookmark => bookmark == oldBookmark);
                    oldBookmark.Delete();
                    Global.DocumentBookmarks.Add(Common.Document.Bookmarks.Add(newName, range));
                }

                if (field != null)
                {
                    field.Code.Text = " TA " + formattedText;
                }

                occurrence.AuthorityType = authorityType;
                occurrence.Selected = false;
            }

            record.AuthorityType = authorityType;
            record.Selected = false;
        }

        private void ControlState()
        {
            ButtonMove.Enabled = ListBoxAuthorities.SelectedItem is AuthorityListData;
        }

        private void LogMessage(string procedureName, Exception ex = null) => TOAGlobal.LogMessage("MoveCitations.cs", "MoveCitations", procedureName, ex);

        #endregion

        #region Event Handlers

        private void ButtonMove_Click(object sender, EventArgs e)
        {
            MoveToCategory();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void ListBoxAuthorities_SelectedIndexChanged(object sender, EventArgs e)
        {
            ControlState();
        }

        private void ListBoxAuthorities_DoubleClick(object sender, EventArgs e)
        {
            MoveToCategory();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadAuthorities();
        }

        #endregion
    }
}
