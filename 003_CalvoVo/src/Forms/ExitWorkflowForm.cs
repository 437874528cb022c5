using System;
using System.Windows.Forms;

namespace CalvoVo.Forms
{
    /// <summary>
    /// Dialog shown when the device activation is left without activating this computer.
    /// </summary>
    public partial class ExitWorkflowForm : Form
    {
        #region Class Constructors

        public ExitWorkflowForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ExitWorkflowForm_Shown(object sender, EventArgs e)
        {
            // Shown without an owner, so it is brought to the front above the document.
            BringToFront();
        }

        #endregion
    }
}
