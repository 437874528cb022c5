using System;
using System.Windows.Forms;

namespace CalvoVo.Forms
{
    /// <summary>
    /// Dialog shown when this computer was activated but the licence's expiration date has
    /// passed, so the add-in's features stay locked.
    /// </summary>
    public partial class LicenseExpired : Form
    {
        #region Class Constructors

        public LicenseExpired()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void LicenseExpired_Shown(object sender, EventArgs e)
        {
            // Shown without an owner, so it is brought to the front above the document.
            BringToFront();
        }

        #endregion
    }
}
