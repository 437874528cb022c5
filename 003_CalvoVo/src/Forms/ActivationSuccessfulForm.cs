using System;
using System.Windows.Forms;

namespace CalvoVo.Forms
{
    /// <summary>
    /// Dialog shown after this computer has been activated on the licence.
    /// </summary>
    public partial class ActivationSuccessfulForm : Form
    {
        #region Class Constructors

        public ActivationSuccessfulForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ActivationSuccessfulForm_Shown(object sender, EventArgs e)
        {
            // Shown without an owner, so it is brought to the front above the document.
            BringToFront();
        }

        #endregion
    }
}
