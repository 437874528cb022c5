using garrovio.Entities;
using System;
using System.Drawing;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;

namespace CalvoVo.Controls
{
    /// <summary>
    /// Card of the citation resolver for a citation whose case title was not found in the brief:
    /// the user types the title, and Apply hands it to the resolver, which puts it in front of the
    /// citation. Ignore leaves the citation as it is.
    /// </summary>
    public partial class TitleNotFoundExceptionControl : DevExpress.XtraEditors.XtraUserControl
    {
        #region Attributes

        private readonly TOAGlobal Global = null;
        private readonly IdentifierResult m_IdentifierResult = null;

        public int ResolutionIndex { get; private set; } = 0;
        public ResolutionException ResolutionException { get; private set; } = null;

        #endregion

        #region Constructors

        public TitleNotFoundExceptionControl(TOAGlobal global, IdentifierResult identifierResult, int index, ResolutionException resolutionException)
        {
            InitializeComponent();
            Dock = System.Windows.Forms.DockStyle.Top;

            Global = global;
            m_IdentifierResult = identifierResult;
            ResolutionIndex = index;
            ResolutionException = resolutionException;
            // As on the other exception cards, the card's index is written onto the exception so
            // the resolver can find it again from the index the events pass.
            ResolutionException.IndexId = ResolutionIndex;

            LoadFields();
        }

        #endregion

        #region Delegates

        public delegate void InvalidTitleEventHandler(string message);
        public delegate void ApplyTitleEventHandler(int index, string customTitle);
        public delegate void ModifyCitationEventHandler(int index);

        #endregion

        #region Events

        public event InvalidTitleEventHandler InvalidTitleEvent = null;
        public event ApplyTitleEventHandler ApplyEvent = null;
        public event ModifyCitationEventHandler IgnoreEvent = null;

        #endregion

        #region Custom Methods

        /// <summary>
        /// The title box starts with the title the check suggests, when it has one.
        /// </summary>
        private void LoadFields()
        {
            ResolutionStatusImage image = TOAGlobal.ErrorLevelToDocumentStatusImage((TOAAddInGlobals.ResolutionExceptionLevel)ResolutionException.ErrorLevel);

            MemoCitationMessage.Text = ResolutionException.Message;
            MemoCitationMessage.ForeColor = TOAGlobal.ResolutionTextColor(image);

            MemoCitedInBrief.Text = m_IdentifierResult?.FullTitle ?? ResolutionException.AsCited;
            MemoCitedInBrief.ForeColor = Color.Black;

            TextTitle.Text = ResolutionException.TitleMetrics?.Title ?? "";
        }

        /// <summary>
        /// An empty title, or one the citation already starts with, is refused through
        /// InvalidTitleEvent.
        /// </summary>
        private void ApplyTitle()
        {
            string title = TextTitle.Text.Trim();

            if (string.IsNullOrWhiteSpace(title))
            {
                InvalidTitleEvent?.Invoke("Please enter the title of the authority.");
                return;
            }

            if ((m_IdentifierResult?.FullTitle ?? "").StartsWith(title, StringComparison.OrdinalIgnoreCase))
            {
                InvalidTitleEvent?.Invoke("The citation already begins with this title.");
                return;
            }

            ApplyEvent?.Invoke(ResolutionIndex, title);
        }

        private void IgnoreCitation()
        {
            IgnoreEvent?.Invoke(ResolutionIndex);
        }

        #endregion

        #region Event Methods

        private void ButtonApply_Click(object sender, EventArgs e)
        {
            ApplyTitle();
        }

        private void ButtonIgnore_Click(object sender, EventArgs e)
        {
            IgnoreCitation();
        }

        #endregion
    }
}
