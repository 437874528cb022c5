/*
 * Parent row for a removed authority, with its children in Nodes; Nodes is a public field, not a
 * property, initialized empty.
 */
using System.Collections.Generic;

namespace TOAAddInGlobals.Models
{
    public class RemovedAuthorityData
    {
        public bool Selected { get; set; }
        public AuthorityType AuthorityType { get; set; } = AuthorityType.None;
        public int BookmarkNumber { get; set; }
        public string Identifier { get; set; } = "";
        public string AuthorityTitle { get; set; } = "";
        public bool AuthorityRemoved { get; set; }
        public List<RemovedChildAuthorityData> Nodes = new List<RemovedChildAuthorityData>();
    }
}
