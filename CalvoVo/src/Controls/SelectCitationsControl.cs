using System.ComponentModel;
using DevExpress.XtraEditors;
using TOAAddInGlobals.Models;

namespace CalvoVo.Controls
{
    /// <summary>
    /// Check list of the text found by example in Cite Capture: one row per match with its check
    /// box (the fragment's Selected), its text and its page. The owner fills the data source and
    /// refreshes the list.
    /// </summary>
    public partial class SelectCitationsControl : XtraUserControl
    {
        #region Class Global Variables

        private BindingList<TextFragment> m_DataSource = null;

        #endregion

        #region Class Constructors

        public SelectCitationsControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Class Public Properties

        /// <summary>
        /// The matches shown; null shows none.
        /// </summary>
        [Browsable(false)]
        public BindingList<TextFragment> DataSource
        {
            get => m_DataSource;
            set
            {
                m_DataSource = value;
                Grid.DataSource = value;
            }
        }

        #endregion

        #region Public Methods

        public void BeginUpdate() => Grid.BeginUpdate();

        public void EndUpdate() => Grid.EndUpdate();

        public void RefreshDatasource() => Grid.RefreshDataSource();

        /// <summary>
        /// Checks or unchecks every match.
        /// </summary>
        public void CheckAll(bool selected)
        {
            if (m_DataSource == null)
                return;

            foreach (TextFragment fragment in m_DataSource)
                fragment.Selected = selected;

            RefreshDatasource();
        }

        #endregion
    }
}
