/*
 * Hosts two option pages in a navigation frame: choosing a top-bar item shows the page whose Tag
 * equals that item's text, and each skip check box turns its count and unit editors on or off.
 */
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;

namespace GarlaDor.Controls
{
    public partial class FormatTOAControl : XtraUserControl
    {
        public FormatTOAControl()
        {
            InitializeComponent();
            // Pages[0] is the Table of Authorities page, which matches the bar's preselected item.
            nfFormatTOA.SelectedPage = (NavigationPage)nfFormatTOA.Pages[0];
            cbSkipFirstEnabled.CheckedChanged += (sender, e) => seSkipFirstCount.Enabled = cbeSkipFirstUnit.Enabled = cbSkipFirstEnabled.Checked;
            cbSkipLastEnabled.CheckedChanged += (sender, e) => seSkipLastCount.Enabled = cbeSkipLastUnit.Enabled = cbSkipLastEnabled.Checked;
        }

        private void onbFormatTOA_SelectedItemChanged(object sender, NavigationBarItemEventArgs e)
        {
            // Page Tags must match the bar item captions exactly.
            nfFormatTOA.SelectedPage = (NavigationPage)nfFormatTOA.Pages.FindFirst(p => (string)p.Tag == e.Item.Text);
        }
    }
}
