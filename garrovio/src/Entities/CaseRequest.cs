/*
 * Describes one case citation sent to the web service for validation; CaseResult pairs it with the
 * service's SearchResult.
 */
using System.Collections.Generic;

namespace garrovio.Entities
{
    public class CaseRequest
    {
        public string IdGUID { get; set; }
        public string CiteType { get; set; }
        public List<string> Cites { get; set; }
        public string Title { get; set; }
        public string Date { get; set; }
    }
}
