using System;
using TOAAddInGlobals;

namespace CalvoVo.Forms
{
    /// <summary>
    /// Message shown once, the first time a table of authorities is inserted: how the table is
    /// built and how to keep it up to date.
    /// </summary>
    public partial class InsertTOAForm : DevExpress.XtraEditors.XtraForm
    {
        #region Class Constructors

        public InsertTOAForm(TOACommon common)
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
