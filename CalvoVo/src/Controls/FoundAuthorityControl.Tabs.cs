using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTab;
using TOAAddInGlobals.Models;

namespace CalvoVo.Controls
{
    /// <summary>
    /// The category tabs as Cite Capture reaches them after the categories change.
    /// </summary>
    public partial class FoundAuthorityControl
    {
        #region Category tabs

        public XtraTabControl Tabs => TabControlFind;

        /// <summary>
        /// The position of the last visible tab.
        /// </summary>
        public int VisibleIndex => TabControlFind.TabPages.Count(page => page.PageVisible) - 1;

        /// <summary>
        /// The tab of an authority type.
        /// </summary>
        public XtraTabPage GetTabPageMap(AuthorityType authorityType) => GetTabPage(authorityType);

        /// <summary>
        /// Moves the visible tabs ahead of the hidden ones, keeping their order.
        /// </summary>
        public void SortTabsByStatus()
        {
            var pages = TabControlFind.TabPages.OrderBy(page => page.PageVisible ? 0 : 1).ToList();
            for (int index = 0; index < pages.Count; index++)
            {
                TabControlFind.TabPages.Move(index, pages[index]);
            }
        }

        /// <summary>
        /// Takes the categories the user ticked and their names, then names the tabs from them;
        /// an unticked category's tab stays hidden.
        /// </summary>
        public void SetTabNames(List<AuthorityListData> selectedAuthorities)
        {
            foreach (AuthorityListData item in Common.AuthorityList)
            {
                AuthorityListData selected = selectedAuthorities.Find(record => record.AuthorityType == item.AuthorityType);
                item.Selected = item.Visible = selected?.Selected ?? false;
                if (selected != null) item.AuthorityDescription = selected.AuthorityDescription;
            }
            SetTabNames();
        }

        #endregion
    }
}
