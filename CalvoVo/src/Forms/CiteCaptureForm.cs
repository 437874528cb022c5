/*
 * Finds document text that matches example citations and files the ticked matches under a non-case
 * authority category. The example entries, or the selected document text captured at load, become
 * one regex pattern. Document text is scanned with it, and matches that overlap already recorded
 * occurrences are dropped. The category list can be edited through a second dialog, which also
 * re-sorts and renames the tabs of the passed-in authority control. ControlState alone decides
 * which of Find Matches, the match grid and Apply are enabled. Load must run before Shown, because
 * Shown relies on the selected text and offset that Load sets.
 */
namespace CalvoVo.Forms
{
    using static GarlaDor.Globals;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DXLibrary.DevExpressForm;
    using CalvoVo.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using TOAAddInGlobals;
    using TOAAddInGlobals.Models;

    /// <summary>
    /// Dialog that finds document text matching example citations and adds the ticked matches to a
    /// non-case authority category.
    /// </summary>
    public class CiteCaptureForm : Form
    {
        #region Private Properties

        readonly TOAGlobal Global;
        readonly TOACommon Common;
        /// <summary>
        /// Tab control outside this dialog whose tabs are re-sorted, renamed and reselected after
        /// the category dialog returns OK.
        /// </summary>
        private readonly FoundAuthorityControl m_AuthorityControl;
        /// <summary>
        /// Bound straight to the match grid, so Clear and Add elsewhere show up there; each item's
        /// Selected flag marks the ticked rows that Apply reads.
        /// </summary>
        private readonly BindingList<TextFragment> m_CitationsFound = new BindingList<TextFragment>();
        /// <summary>
        /// Visible non-case categories; the list box is bound to a sorted copy, so this list only
        /// drives the Apply button state.
        /// </summary>
        private readonly BindingList<AuthorityListData> m_Authorities = new BindingList<AuthorityListData>();
        /// <summary>
        /// Taken from the list box selection; Apply reads its AuthorityType.
        /// </summary>
        private AuthorityListData m_SelectedAuthorityRecord;
        /// <summary>
        /// Either 0 or 1, and added to the entry row count in ControlState.
        /// </summary>
        private int m_InitializedOffset;
        private string m_SelectedText = "";

        #endregion

        #region Public Methods

        public CiteCaptureForm
            (
                TOAGlobal global,
                FoundAuthorityControl authorityControl
            )
        {
            // Controls must exist before they are bound and linked below.
            InitializeComponent();

            Global = global;
            Common = global.Common;
            m_AuthorityControl = authorityControl;

            GridSelectCitations.DataSource = m_CitationsFound;
            ListBoxAuthorities.DataSource = m_Authorities;
            // Focus moves from the entry grid to Find Matches.
            GridCitationsToFind.NextFocusControl = ButtonFindMatches;
        }

        #endregion

        #region Private Methods

        // <summary>
        // Find matches in doc.
        // </summary>
        private void FindCitationsMatch()
        {
            LogMessage("FindCitationsMatch");
            try
            {
                // All entries are joined into one string and turned into a single pattern.
                var pattern = Global.CreateRegexPattern(GridCitationsToFind.EntriesToString);
                // An empty pattern returns before the clear, so earlier matches stay listed and
                // the finally block still runs.
                if (string.IsNullOrWhiteSpace(pattern))
                    return;

                m_CitationsFound.Clear();
                GridSelectCitations.BeginUpdate();
                foreach (var item in Global.ScanDocumentText(pattern))
                {
                    // Matches that overlap an existing citation are dropped rather than listed.
                    if (!IsConflictMatch(item))
                        m_CitationsFound.Add(item);
                }
            }
            catch (Exception ex)
            {
                LogMessage("FindCitationsMatch", ex);
                // Rethrown after logging, so the click handler does not reach NoMatchesFound.
                throw;
            }
            finally
            {
                GridSelectCitations.EndUpdate();
                GridSelectCitations.RefreshDatasource();
                // Passes the match count rather than the entry row count, so Find Matches stays
                // enabled when matches exist or the offset is 1.
                ControlState(m_CitationsFound.Count);
                // Every listed match starts ticked.
                GridSelectCitations.CheckAll(true);
            }
        }

        /// <summary>
        /// Returns true when the fragment overlaps any occurrence already recorded in the document
        /// data.
        /// </summary>
        private bool IsConflictMatch(TextFragment textFragment)
        {
            // overlap collision section
            foreach (var item in Global.Common.DocumentData.Result)
            {
                // Bounds are inclusive: a fragment 10–20 against an occurrence 20–30 gives 10 <=
                // 30 and 20 >= 20, a conflict; a fragment 21–25 against 10–20 fails 21 <= 20 and
                // is kept.
                foreach (var occurrence in item.Occurrences)
                {
                    // Only occurrences in the same story type and paragraph number are compared
                    // with the fragment.
                    if (textFragment.StoryType == occurrence.StoryType && textFragment.ParagraphNumber == occurrence.ParagraphNumber)
                        if (textFragment.StartRange <= occurrence.EndRange && textFragment.EndRange >= occurrence.StartRange)
                            return true;
                }
            }
            // Also reached when the document data holds no results.
            return false;
        }

        private void ClearForm()
        {
            GridCitationsToFind.Clear();
            m_CitationsFound.Clear();
        }

        private void NoMatchesFound()
        {
            // The prompt appears only when the last search found nothing.
            if (m_CitationsFound.Count > 0)
                return;

            // CRLF puts the question on its own line.
            var msg = "No matches found." + TOACommon.CRLF + "Reset the form?";
            // Yes clears both grids and disables Find Matches. No keeps the entries so the user
            // can edit them and search again.
            if (DXForm.ConfirmationMessage(this, msg, false) == DialogResult.Yes)
            {
                ClearForm();
                ButtonFindMatches.Enabled = false;
            }
            else
                ButtonFindMatches.Enabled = true;

            GridCitationsToFind.Focus();
        }

        #endregion

        #region ListBox Authorities

        private void Authorities()
        {
            try
            {
                ListBoxAuthorities.BeginUpdate();
                // Captured before the dialog so the tab position can be compared once the
                // categories change.
                var lastVisibleIndex = m_AuthorityControl.VisibleIndex;
                // The category dialog is disposed whether or not it returns OK.
                using (SelectAuthorities form = new SelectAuthorities(Global, Common))
                {
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        // Tabs are sorted before renaming, then the tab for the current authority
                        // type is selected; the move below depends on that selection.
                        m_AuthorityControl.SortTabsByStatus();
                        m_AuthorityControl.SetTabNames(form.Result);
                        m_AuthorityControl.SelectedTabPage = m_AuthorityControl.GetTabPageMap(Global.Common.SelectedAuthorityType);

                        // When the visible index grew, the selected tab page is moved to that
                        // index.
                        if (m_AuthorityControl.VisibleIndex > lastVisibleIndex)
                            m_AuthorityControl.Tabs.TabPages.Move(m_AuthorityControl.VisibleIndex, m_AuthorityControl.SelectedTabPage);

                        // Categories may have been added or hidden, so the list is rebuilt.
                        LoadAuthorities();
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage("Authorities", ex);
                throw;
            }
            finally
            {
                // Re-evaluates Apply, because the reloaded category list may now be empty or not.
                ControlState(m_CitationsFound.Count);
                ListBoxAuthorities.EndUpdate();
                ListBoxAuthorities.Focus();
            }
        }

        private void LoadAuthorities()
        {
            try
            {
                ListBoxAuthorities.BeginUpdate();
                // Cleared first so repeated loads do not duplicate entries.
                m_Authorities.Clear();
                foreach (var item in Global.Common.AuthorityList)
                {
                    // Case authorities are never offered here; only visible non-case categories
                    // are listed.
                    if (TOAGlobal.IsCaseAuthority(item.AuthorityType))
                        continue;

                    // Hidden categories are skipped.
                    if (item.Visible)
                        m_Authorities.Add(item);
                }
                ListBoxAuthorities.DataSource = null; // remove last binding
                // The list box shows a list sorted by description, not m_Authorities itself, so
                // it has to be rebound after every reload. m_Authorities still decides whether
                // Apply is enabled.
                ListBoxAuthorities.DataSource = m_Authorities.OrderBy(item => item.AuthorityDescription).ToList();
            }
            catch (Exception ex)
            {
                LogMessage("LoadAuthorities", ex);
                throw;
            }
            finally
            {
                ListBoxAuthorities.EndUpdate();
            }
        }

        /// <summary>
        /// The list box is bound to AuthorityListData items, so the selected item casts directly.
        /// </summary>
        private void SelectedAuthorityItem() => m_SelectedAuthorityRecord = (AuthorityListData)ListBoxAuthorities.SelectedItem;

        #endregion

        #region Buttons

        private void Apply()
        {
            try
            {
                // The busy message is shown before the screen is disabled and removed after it is
                // re-enabled, in reverse order.
                Global.ProcessScreen(true, "Finding Cites...");
                // The screen is disabled while citations are created and re-enabled in the finally
                // block, even on failure.
                Global.ScreenState(false);
                // Only ticked matches are passed, with the chosen category's authority type.
                CyvitiaTOA.Processing.CiteAuthority.CreateIdentifierList(m_CitationsFound.Where(item => item.Selected).ToList(), m_SelectedAuthorityRecord.AuthorityType);
                // Data sources are refreshed before the exists flags are recomputed.
                Global.RefreshAuthorityDataSources();

                CyvitiaTOA.Processing.SetAuthoritiesExistFlags();
            }
            catch (Exception ex)
            {
                LogMessage("Apply", ex);
                throw;
            }
            finally
            {
                Global.ScreenState(true);
                Global.ProcessScreen(false);
            }
        }

        #endregion

        #region Form and Control Events

        // form events

        private void FormLoad()
        {
            // Overrides the designer setting of Editable to false.
            GridCitationsToFind.Editable = true;
            GridCitationsToFind.ReadOnly = false;
            // Subscribed here rather than in the designer; from now on row count changes drive
            // ControlState.
            GridCitationsToFind.RowCountEventHandler += GridCitationsToFind_RowCountEventHandler;

            // Selection text is read only when a range is selected; an insertion point leaves
            // m_SelectedText empty.
            if (Common.Application.Selection.Start != Common.Application.Selection.End)
                m_SelectedText = Common.Application.Selection.Text; // capture selected text if any

            // The offset is 1 when text was selected, so Find Matches stays enabled even while the
            // entry grid reports zero rows: 0 + 1 > 0.
            m_InitializedOffset = string.IsNullOrWhiteSpace(m_SelectedText) ? 0 : 1;
        }

        private void FormShown()
        {
            LoadAuthorities();
            if (!string.IsNullOrWhiteSpace(m_SelectedText))
            {
                // Seeds the entry grid with the captured selection.
                GridCitationsToFind.InitializeText = m_SelectedText;
                ControlState(1);
            }
            Focus();
            GridCitationsToFind.Focus();
            // Called with 0 after the selected text is loaded; the offset set in FormLoad still
            // keeps Find Matches enabled.
            ControlState(0); // form control settings
        }

        // control settings

        private void ControlState(int citeCount)
        {
            // Example: with no selection the offset is 0, so 0 rows disables Find Matches and 2
            // rows enables it; with a selection, 0 rows still gives 1 > 0.
            bool haveCitations = (citeCount + m_InitializedOffset) > 0;
            // Uses the match list itself, not the count passed in.
            bool haveCitesFound = m_CitationsFound.Count > 0;
            bool haveAuthority = m_Authorities.Count > 0;

            ButtonFindMatches.Enabled = haveCitations;
            GridSelectCitations.Enabled = haveCitesFound;
            // Apply needs at least one listed category and at least one match.
            ButtonApply.Enabled = (haveAuthority & haveCitesFound);
        }

        /// <summary>
        /// Called through the entry grid's row count event with its current number of rows.
        /// </summary>
        private void RowCountEventHandler(int count)
        {
            ControlState(count);
            // Emptying the entry grid discards the earlier matches.
            if (count == 0)
                m_CitationsFound.Clear();
        }
        #endregion

        /// <summary>
        /// Logs under this file and class name; ex is null for the plain trace entries such as the
        /// one in FindCitationsMatch.
        /// </summary>
        private void LogMessage(string procedureName, Exception ex = null) => TOAGlobal.LogMessage(nameof(CiteCaptureForm) + ".cs", nameof(CiteCaptureForm), procedureName, ex); 

        #region Controls and Form event handlers

        /// <summary>
        /// The no-match prompt runs only if the search completed without an exception.
        /// </summary>
        private void ButtonFindMatches_Click(object sender, EventArgs e)
        {
            FindCitationsMatch();
            NoMatchesFound();
        }

        private void ButtonAuthorities_Click(object sender, EventArgs e) => Authorities();

        /// <summary>
        /// Apply is also the AcceptButton, so Enter runs this handler.
        /// </summary>
        private void ButtonApply_Click(object sender, EventArgs e)
        {
            Apply();
            // Set only after Apply returns; an exception is rethrown and leaves the dialog open.
            DialogResult = DialogResult.OK;
        }

        private void ButtonCancel_Click(object sender, EventArgs e) => DialogResult = DialogResult.Cancel;

        private void CiteCaptureForm_Load(object sender, EventArgs e) => FormLoad();

        /// <summary>
        /// Bound in FormLoad, not in InitializeComponent.
        /// </summary>
        private void GridCitationsToFind_RowCountEventHandler(int count) => RowCountEventHandler(count);

        private void CiteCaptureForm_Shown(object sender, EventArgs e) => FormShown();

        private void ListBoxAuthorities_SelectedIndexChanged(object sender, EventArgs e) => SelectedAuthorityItem();
        #endregion

        #region Designer

        private IContainer components;
        private GroupControl GroupCitationsToFind;
        private PanelControl PanelButtonControl1;
        private Button ButtonFindMatches;
        private PanelControl PanelButtonControl3;
        private Button ButtonCancel;
        private Button ButtonApply;
        private PanelControl PanelSpacer1;
        private GroupControl GroupSelectCitations;
        private PanelControl PanelSpacer2;
        private GroupControl GroupAddCitationsToCategory;
        private PanelControl PanelButtonControl2;
        private Button ButtonAuthorities;
        private SelectCitationsControl GridSelectCitations;
        private DXGridEntry GridCitationsToFind;
        private ListBoxControl ListBoxAuthorities;

        /// <summary>
        /// Disposes the component container when disposing and it exists, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the entry group docked at the top, a spacer, the match group, a
        /// second spacer, and the category group filling the rest above the bottom button panel.
        /// The fill-docked group is added to Controls first, so it is docked last and takes only
        /// the space that is left. Layout is suspended and ISupportInitialize is opened on each
        /// DevExpress control before setup and closed after.
        /// </summary>
        private void InitializeComponent()
        {
            GroupCitationsToFind = new GroupControl();
            GridCitationsToFind = new DXGridEntry();
            PanelButtonControl1 = new PanelControl();
            ButtonFindMatches = new Button();
            PanelButtonControl3 = new PanelControl();
            ButtonCancel = new Button();
            ButtonApply = new Button();
            PanelSpacer1 = new PanelControl();
            GroupSelectCitations = new GroupControl();
            GridSelectCitations = new SelectCitationsControl();
            PanelSpacer2 = new PanelControl();
            GroupAddCitationsToCategory = new GroupControl();
            ListBoxAuthorities = new ListBoxControl();
            PanelButtonControl2 = new PanelControl();
            ButtonAuthorities = new Button();
            ((ISupportInitialize)GroupCitationsToFind).BeginInit();
            GroupCitationsToFind.SuspendLayout();
            ((ISupportInitialize)PanelButtonControl1).BeginInit();
            PanelButtonControl1.SuspendLayout();
            ((ISupportInitialize)PanelButtonControl3).BeginInit();
            PanelButtonControl3.SuspendLayout();
            ((ISupportInitialize)PanelSpacer1).BeginInit();
            ((ISupportInitialize)GroupSelectCitations).BeginInit();
            GroupSelectCitations.SuspendLayout();
            ((ISupportInitialize)PanelSpacer2).BeginInit();
            ((ISupportInitialize)GroupAddCitationsToCategory).BeginInit();
            GroupAddCitationsToCategory.SuspendLayout();
            ((ISupportInitialize)ListBoxAuthorities).BeginInit();
            ((ISupportInitialize)PanelButtonControl2).BeginInit();
            PanelButtonControl2.SuspendLayout();
            SuspendLayout();
            // 
            // GroupCitationsToFind
            // 
            GroupCitationsToFind.Controls.Add(GridCitationsToFind);
            GroupCitationsToFind.Controls.Add(PanelButtonControl1);
            GroupCitationsToFind.Dock = DockStyle.Top;
            GroupCitationsToFind.Location = new Point(0, 0);
            GroupCitationsToFind.Name = "GroupCitationsToFind";
            GroupCitationsToFind.Size = new Size(758, 196);
            GroupCitationsToFind.TabIndex = 0;
            GroupCitationsToFind.Text = "Enter Examples of Citations to Find";
            // 
            // GridCitationsToFind
            // 
            GridCitationsToFind.AllowEditEntries = true;
            GridCitationsToFind.AllowNewEntries = true;
            GridCitationsToFind.AllowRemoveEntries = true;
            GridCitationsToFind.Dock = DockStyle.Fill;
            GridCitationsToFind.Editable = false;
            GridCitationsToFind.IncrementalSearch = false;
            GridCitationsToFind.Location = new Point(2, 26);
            GridCitationsToFind.Margin = new Padding(4);
            GridCitationsToFind.Name = "GridCitationsToFind";
            GridCitationsToFind.ReadOnly = false;
            GridCitationsToFind.RowFocus = true;
            GridCitationsToFind.Size = new Size(754, 128);
            GridCitationsToFind.Sort = false;
            GridCitationsToFind.TabIndex = 2;
            // 
            // PanelButtonControl1
            // 
            PanelButtonControl1.BorderStyle = BorderStyles.NoBorder;
            PanelButtonControl1.Controls.Add(ButtonFindMatches);
            PanelButtonControl1.Dock = DockStyle.Bottom;
            PanelButtonControl1.Location = new Point(2, 154);
            PanelButtonControl1.Name = "PanelButtonControl1";
            PanelButtonControl1.Size = new Size(754, 40);
            PanelButtonControl1.TabIndex = 1;
            // 
            // ButtonFindMatches
            // 
            ButtonFindMatches.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ButtonFindMatches.BackColor = Color.FromArgb(13, 60, 90);
            ButtonFindMatches.Font = new Font("Calibri", 10f);
            ButtonFindMatches.ForeColor = Color.White;
            ButtonFindMatches.Location = new Point(12, 3);
            ButtonFindMatches.Margin = new Padding(0);
            ButtonFindMatches.Name = "ButtonFindMatches";
            ButtonFindMatches.Size = new Size(130, 35);
            ButtonFindMatches.TabIndex = 0;
            ButtonFindMatches.Text = "Find &Matches";
            ButtonFindMatches.UseVisualStyleBackColor = false;
            ButtonFindMatches.Click += new EventHandler(ButtonFindMatches_Click);
            // 
            // PanelButtonControl3
            // 
            PanelButtonControl3.BorderStyle = BorderStyles.NoBorder;
            PanelButtonControl3.Controls.Add(ButtonCancel);
            PanelButtonControl3.Controls.Add(ButtonApply);
            PanelButtonControl3.Dock = DockStyle.Bottom;
            PanelButtonControl3.Location = new Point(0, 677);
            PanelButtonControl3.Name = "PanelButtonControl3";
            PanelButtonControl3.Size = new Size(758, 50);
            PanelButtonControl3.TabIndex = 3;
            // 
            // ButtonCancel
            // 
            ButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonCancel.BackColor = Color.FromArgb(13, 60, 90);
            ButtonCancel.DialogResult = DialogResult.Cancel;
            ButtonCancel.Font = new Font("Calibri", 10f);
            ButtonCancel.ForeColor = Color.White;
            ButtonCancel.Location = new Point(666, 8);
            ButtonCancel.Margin = new Padding(0);
            ButtonCancel.Name = "ButtonCancel";
            ButtonCancel.Size = new Size(80, 35);
            ButtonCancel.TabIndex = 1;
            ButtonCancel.Text = "Cancel";
            ButtonCancel.UseVisualStyleBackColor = false;
            ButtonCancel.Click += new EventHandler(ButtonCancel_Click);
            // 
            // ButtonApply
            // 
            ButtonApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonApply.BackColor = Color.FromArgb(13, 60, 90);
            ButtonApply.Font = new Font("Calibri", 10f);
            ButtonApply.ForeColor = Color.White;
            ButtonApply.Location = new Point(579, 8);
            ButtonApply.Margin = new Padding(0);
            ButtonApply.Name = "ButtonApply";
            ButtonApply.Size = new Size(80, 35);
            ButtonApply.TabIndex = 0;
            ButtonApply.Text = "Apply";
            ButtonApply.UseVisualStyleBackColor = false;
            ButtonApply.Click += new EventHandler(ButtonApply_Click);
            // 
            // PanelSpacer1
            // 
            PanelSpacer1.Dock = DockStyle.Top;
            PanelSpacer1.Location = new Point(0, 196);
            PanelSpacer1.Name = "PanelSpacer1";
            PanelSpacer1.Size = new Size(758, 20);
            PanelSpacer1.TabIndex = 3;
            // 
            // GroupSelectCitations
            // 
            GroupSelectCitations.Controls.Add(GridSelectCitations);
            GroupSelectCitations.Dock = DockStyle.Top;
            GroupSelectCitations.Location = new Point(0, 216);
            GroupSelectCitations.Name = "GroupSelectCitations";
            GroupSelectCitations.Size = new Size(758, 223);
            GroupSelectCitations.TabIndex = 1;
            GroupSelectCitations.Text = "Select Citations";
            // 
            // GridSelectCitations
            // 
            GridSelectCitations.DataSource = null;
            GridSelectCitations.Dock = DockStyle.Fill;
            GridSelectCitations.Location = new Point(2, 26);
            GridSelectCitations.Name = "GridSelectCitations";
            GridSelectCitations.Size = new Size(754, 195);
            GridSelectCitations.TabIndex = 0;
            // 
            // PanelSpacer2
            // 
            PanelSpacer2.BorderStyle = BorderStyles.NoBorder;
            PanelSpacer2.Dock = DockStyle.Top;
            PanelSpacer2.Location = new Point(0, 439);
            PanelSpacer2.Name = "PanelSpacer2";
            PanelSpacer2.Size = new Size(758, 20);
            PanelSpacer2.TabIndex = 5;
            // 
            // GroupAddCitationsToCategory
            // 
            GroupAddCitationsToCategory.Controls.Add(ListBoxAuthorities);
            GroupAddCitationsToCategory.Controls.Add(PanelButtonControl2);
            GroupAddCitationsToCategory.Dock = DockStyle.Fill;
            GroupAddCitationsToCategory.Location = new Point(0, 459);
            GroupAddCitationsToCategory.Name = "GroupAddCitationsToCategory";
            GroupAddCitationsToCategory.Size = new Size(758, 218);
            GroupAddCitationsToCategory.TabIndex = 2;
            GroupAddCitationsToCategory.Text = "Add Selected Citations to Authority";
            // 
            // ListBoxAuthorities
            // 
            ListBoxAuthorities.BorderStyle = BorderStyles.NoBorder;
            ListBoxAuthorities.Dock = DockStyle.Fill;
            ListBoxAuthorities.Location = new Point(2, 26);
            ListBoxAuthorities.Name = "ListBoxAuthorities";
            ListBoxAuthorities.Size = new Size(754, 150);
            ListBoxAuthorities.TabIndex = 0;
            ListBoxAuthorities.SelectedIndexChanged += new EventHandler(ListBoxAuthorities_SelectedIndexChanged);
            // 
            // PanelButtonControl2
            // 
            PanelButtonControl2.BorderStyle = BorderStyles.NoBorder;
            PanelButtonControl2.Controls.Add(ButtonAuthorities);
            PanelButtonControl2.Dock = DockStyle.Bottom;
            PanelButtonControl2.Location = new Point(2, 176);
            PanelButtonControl2.Name = "PanelButtonControl2";
            PanelButtonControl2.Size = new Size(754, 40);
            PanelButtonControl2.TabIndex = 1;
            // 
            // ButtonAuthorities
            // 
            ButtonAuthorities.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ButtonAuthorities.BackColor = Color.FromArgb(13, 60, 90);
            ButtonAuthorities.Font = new Font("Calibri", 10f);
            ButtonAuthorities.ForeColor = Color.White;
            ButtonAuthorities.Location = new Point(12, 3);
            ButtonAuthorities.Margin = new Padding(0);
            ButtonAuthorities.Name = "ButtonAuthorities";
            ButtonAuthorities.Size = new Size(130, 35);
            ButtonAuthorities.TabIndex = 0;
            ButtonAuthorities.Text = "&Authorities";
            ButtonAuthorities.UseVisualStyleBackColor = false;
            ButtonAuthorities.Click += new EventHandler(ButtonAuthorities_Click);
            // 
            // CiteCaptureForm
            // 
            AcceptButton = ButtonApply;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = ButtonCancel;
            ClientSize = new Size(758, 727);
            Controls.Add(GroupAddCitationsToCategory);
            Controls.Add(PanelSpacer2);
            Controls.Add(GroupSelectCitations);
            Controls.Add(PanelSpacer1);
            Controls.Add(PanelButtonControl3);
            Controls.Add(GroupCitationsToFind);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CiteCaptureForm";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Cite Capture";
            Load += new EventHandler(CiteCaptureForm_Load);
            Shown += new EventHandler(CiteCaptureForm_Shown);
            ((ISupportInitialize)GroupCitationsToFind).EndInit();
            GroupCitationsToFind.ResumeLayout(false);
            ((ISupportInitialize)PanelButtonControl1).EndInit();
            PanelButtonControl1.ResumeLayout(false);
            ((ISupportInitialize)PanelButtonControl3).EndInit();
            PanelButtonControl3.ResumeLayout(false);
            ((ISupportInitialize)PanelSpacer1).EndInit();
            ((ISupportInitialize)GroupSelectCitations).EndInit();
            GroupSelectCitations.ResumeLayout(false);
            ((ISupportInitialize)PanelSpacer2).EndInit();
            ((ISupportInitialize)GroupAddCitationsToCategory).EndInit();
            GroupAddCitationsToCategory.ResumeLayout(false);
            ((ISupportInitialize)ListBoxAuthorities).EndInit();
            ((ISupportInitialize)PanelButtonControl2).EndInit();
            PanelButtonControl2.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
