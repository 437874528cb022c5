/*
 * Child row under RemovedAuthorityData.Nodes: bookmark number, identifier and title.
 */
namespace TOAAddInGlobals.Models
{
    public class RemovedChildAuthorityData
    {
        public int BookmarkNumber { get; set; }
        public string Identifier { get; set; } = "";
        public string AuthorityTitle { get; set; } = "";
    }
}
