using System;
using System.Windows.Forms;

namespace CalvoVo.Forms
{
    /// <summary>
    /// A message dialog with a heading, a message and a button that closes it; the activation
    /// dialogs show their own text in it.
    /// </summary>
    public partial class MessageForm : Form
    {
        #region Class Constructors

        public MessageForm()
        {
            InitializeComponent();
        }

        protected MessageForm(string title, string heading, string message, string button) : this()
        {
            Text = title;
            LabelHeading.Text = heading;
            LabelMessage.Text = message;
            ButtonClose.Text = button;
        }

        #endregion

        #region Event Handlers

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MessageForm_Shown(object sender, EventArgs e)
        {
            // Shown without an owner, so it is brought to the front above the document.
            BringToFront();
        }

        #endregion
    }
}
