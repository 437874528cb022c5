/*
 * Describes one found authority by title, GUID string, type, removal flag and bookmark number,
 * with its occurrences in a list initialized empty.
 */
using System.Collections.Generic;

namespace TOAAddInGlobals.Models
{
    public class FoundAuthorityData
    {
        public string AuthorityTitle { get; set; } = "";
        public string TitleGUID { get; set; } = "";
        public AuthorityType AuthorityType { get; set; } = AuthorityType.None;
        public bool AuthorityRemoved { get; set; }
        public int BookmarkNumber { get; set; }

        public List<Occurrence> Occurrences { get; set; } = new List<Occurrence>();
    }
}
