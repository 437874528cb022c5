/*
 * Shows one citation resolution exception as a row that docks to the top of its parent. The
 * constructor stores the index and exception, then fills the status icon, message and cited/found
 * text from the exception. The error level decides which fields are visible and whether the button
 * reads Replace or OK. Clicks are passed to the host only through events, each carrying the row
 * index.
 */
using garrovio.Entities;
using System;
using System.Drawing;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;

namespace CalvoVo.Controls
{
    public partial class CitationExceptionControl : DevExpress.XtraEditors.XtraUserControl
    {
        #region Attributes

        public int ResolutionIndex { get; private set; } = 0;
        public ResolutionException ResolutionException { get; private set; } = null;

        #endregion

        #region Constructors

        public CitationExceptionControl(int index, ResolutionException resolutionException)
        {
            InitializeComponent();
            Dock = System.Windows.Forms.DockStyle.Top;

            ResolutionIndex = index;
            ResolutionException = resolutionException;
            // Stamps the exception with this row's index, so the object and the control carry the
            // same number.
            ResolutionException.IndexId = ResolutionIndex;

            LoadFields();
        }

        #endregion

        #region Accessors and Mutators

        /// <summary>
        /// Lets a host enable or disable the Replace/OK button from outside.
        /// </summary>
        public bool ButtonState { get { return ButtonReplace.Enabled; } set { ButtonReplace.Enabled = value; } }

        #endregion

        #region Delegates

        public delegate void ShowViewerEventHandler();
        public delegate void ModifyCitationEventHandler(int index);

        #endregion

        #region Events

        public event ShowViewerEventHandler OnShowViewer = null;
        public event ModifyCitationEventHandler OnReplaceEvent = null;
        public event ModifyCitationEventHandler OnIgnoreEvent = null;

        #endregion

        #region Custom Methods

        private void LoadFields()
        {
            ResolutionStatusImage image = TOAGlobal.ErrorLevelToDocumentStatusImage((TOAAddInGlobals.ResolutionExceptionLevel)ResolutionException.ErrorLevel);

            // The status enum value is cast straight to a position in ImageCollection, so its
            // order must match the designer's four images, 0 to 3.
            PictureStatus.Image = ImageCollection.Images[(int)image];

            MemoCitationMessage.Text = ResolutionException.Message;
            MemoCitationMessage.ForeColor = TOAGlobal.ResolutionTextColor(image);

            MemoCitedInBrief.Text = ResolutionException.AsCited;
            MemoCitedInBrief.ForeColor = Color.Black;

            MemoFoundInDatabase.Text = ResolutionException.AsFound;
            MemoFoundInDatabase.ForeColor = Color.Black;

            HideFields(ResolutionException);
        }

        private void HideFields(ResolutionException resolutionException)
        {
            bool show = (resolutionException.ErrorLevel != (int)TOAAddInGlobals.ResolutionExceptionLevel.Info);
            // The two tests differ only for levels below Info: such a level shows the cited/found
            // fields but hides View Case, while Info hides both and shows OK.
            bool link = (resolutionException.ErrorLevel > (int)TOAAddInGlobals.ResolutionExceptionLevel.Info);

            LabelCitedInBrief.Visible = show;
            MemoCitedInBrief.Visible = show;
            LabelFoundInDatabase.Visible = show;
            MemoFoundInDatabase.Visible = show;
            LinkViewCase.Visible = link;

            // Only the caption changes; a click still goes to ButtonReplace_Click and raises
            // OnReplaceEvent.
            ButtonReplace.Text = show ? "Replace" : "OK";
        }

        private void ViewCase()
        {
            OnShowViewer?.Invoke();
        }

        private void ResolveCitation()
        {
            // Handlers get ResolutionIndex, not the exception, and must use it to find the row
            // acted on.
            OnReplaceEvent?.Invoke(ResolutionIndex);
        }

        private void IgnoreCitation()
        {
            OnIgnoreEvent?.Invoke(ResolutionIndex);
        }

        #endregion

        #region Event Methods

        private void LinkViewCase_Click(object sender, EventArgs e)
        {
            ViewCase();
        }

        private void ButtonReplace_Click(object sender, EventArgs e)
        {
            ResolveCitation();
        }

        #endregion
    }
}
