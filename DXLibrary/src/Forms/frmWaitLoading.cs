/*
 * A small wait form built in code: a bold caption, a description line that callers change through
 * SetDescription, and a marquee progress bar, all laid out once by InitializeComponent in the
 * constructor.
 */
using DevExpress.XtraWaitForm;
using System.Drawing;
using System.Windows.Forms;

namespace DXLibrary.Forms
{
    /// <summary>
    /// Wait form shown by DXForm.ShowProgressMarquee: a caption, the description of the work in
    /// progress and a marquee progress bar.
    /// </summary>
    public class frmWaitLoading : WaitForm
    {
        #region Private Properties

        private readonly Label m_LabelCaption = new Label();
        private readonly Label m_LabelDescription = new Label();
        private readonly ProgressBar m_ProgressBar = new ProgressBar();

        #endregion

        #region Constructor

        public frmWaitLoading()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>Shows what is being waited for below the caption.</summary>
        public override void SetDescription(string description)
        {
            // A null description blanks the label rather than keeping the initial "Loading ..."
            // text.
            m_LabelDescription.Text = description ?? "";
        }

        #endregion

        #region Designer

        /// <summary>
        /// Stacks the controls at x 16, each 268 wide, in a 300 by 96 client area; layout stays
        /// suspended while they are added.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            m_LabelCaption.Font = new Font("Calibri", 12F, FontStyle.Bold);
            m_LabelCaption.Location = new Point(16, 12);
            m_LabelCaption.Name = "LabelCaption";
            m_LabelCaption.Size = new Size(268, 24);
            m_LabelCaption.Text = "Please Wait";
            m_LabelDescription.Location = new Point(16, 40);
            m_LabelDescription.Name = "LabelDescription";
            m_LabelDescription.Size = new Size(268, 22);
            m_LabelDescription.Text = "Loading ...";
            m_ProgressBar.Location = new Point(16, 68);
            m_ProgressBar.MarqueeAnimationSpeed = 30;
            m_ProgressBar.Name = "ProgressBar";
            m_ProgressBar.Size = new Size(268, 14);
            m_ProgressBar.Style = ProgressBarStyle.Marquee;
            BackColor = Color.White;
            ClientSize = new Size(300, 96);
            Controls.Add(m_LabelCaption);
            Controls.Add(m_LabelDescription);
            Controls.Add(m_ProgressBar);
            Font = new Font("Calibri", 10F);
            Name = "frmWaitLoading";
            Text = "Please Wait";
            ResumeLayout(false);
        }

        #endregion
    }
}
