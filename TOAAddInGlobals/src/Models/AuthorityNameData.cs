/*
 * Links an authority type to a tab name, tab title and TOA entry index, marked serializable for
 * storage with the document data.
 */
using System;

namespace TOAAddInGlobals.Models
{
    [Serializable]
    public class AuthorityNameData
    {
        /// <summary>
        /// The only constructor; it overwrites every property initializer.
        /// </summary>
        public AuthorityNameData(AuthorityType authorityType, string tabName, string tabTitle,int toaEntryIndex)
        {
            AuthorityType = authorityType;
            TabName = tabName;
            TabTitle = tabTitle;
            TOAEntryIndex = toaEntryIndex;
        }

        public AuthorityType AuthorityType { get; set; } = AuthorityType.None;
        public string TabName { get; set; } = "";
        public string TabTitle { get; set; } = "";

        public int TOAEntryIndex { get; set; }
    }
}
