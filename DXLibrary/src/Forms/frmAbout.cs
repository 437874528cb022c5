/*
 * Displays an about box whose properties write straight into the caption and labels, with null
 * stored as an empty string. The OK button is both the accept and the cancel button, so Enter and
 * Esc both close the dialog with DialogResult.OK.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DXLibrary.Forms
{
    /// <summary>
    /// About dialog shown by DXForm.AboutDialog: the title in the caption bar, then the
    /// application's name, version and description, and an OK button.
    /// </summary>
    public class frmAbout : XtraForm
    {
        #region Private Properties

        private readonly LabelControl m_LabelName = new LabelControl();
        private readonly LabelControl m_LabelVersion = new LabelControl();
        private readonly LabelControl m_LabelDescription = new LabelControl();
        private readonly SimpleButton m_ButtonOK = new SimpleButton();

        #endregion

        #region Constructor

        public frmAbout()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Properties

        /// <summary>Caption of the dialog.</summary>
        public string Title
        {
            get { return Text; }
            set { Text = value ?? ""; }
        }

        public string ApplicationName
        {
            get { return m_LabelName.Text; }
            set { m_LabelName.Text = value ?? ""; }
        }

        /// <summary>Shown as "Version " followed by the value.</summary>
        public string ApplicationVersion
        {
            get { return m_ApplicationVersion; }
            set
            {
                m_ApplicationVersion = value ?? "";
                // A value of "2.1" shows as "Version 2.1", while the getter returns "2.1" without
                // the prefix.
                m_LabelVersion.Text = "Version " + m_ApplicationVersion;
            }
        }

        public string ApplicationDescription
        {
            get { return m_LabelDescription.Text; }
            set { m_LabelDescription.Text = value ?? ""; }
        }

        #endregion

        #region Designer

        /// <summary>
        /// This keeps the raw version string, because the label's text includes the "Version "
        /// prefix.
        /// </summary>
        private string m_ApplicationVersion = "";

        /// <summary>
        /// The description label sizes itself automatically but is never wider than 360 pixels,
        /// since a maximum height of 0 sets no height limit.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            m_LabelName.Appearance.Font = new Font("Calibri", 14F, FontStyle.Bold);
            m_LabelName.Location = new Point(20, 20);
            m_LabelName.Name = "LabelName";
            m_LabelVersion.Location = new Point(20, 56);
            m_LabelVersion.Name = "LabelVersion";
            m_LabelDescription.AutoSize = true;
            m_LabelDescription.MaximumSize = new Size(360, 0);
            m_LabelDescription.Location = new Point(20, 84);
            m_LabelDescription.Name = "LabelDescription";
            m_ButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_ButtonOK.DialogResult = DialogResult.OK;
            m_ButtonOK.Location = new Point(300, 170);
            m_ButtonOK.Name = "ButtonOK";
            m_ButtonOK.Size = new Size(80, 30);
            m_ButtonOK.Text = "OK";
            AcceptButton = m_ButtonOK;
            CancelButton = m_ButtonOK;
            ClientSize = new Size(400, 215);
            Controls.Add(m_LabelName);
            Controls.Add(m_LabelVersion);
            Controls.Add(m_LabelDescription);
            Controls.Add(m_ButtonOK);
            Font = new Font("Calibri", 10F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAbout";
            ShowInTaskbar = false;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
