/*
 * Pairs a submitted CaseRequest with the SearchResult returned for it.
 */
using Newtonsoft.Json;
namespace garrovio.Entities
{
    public class CaseResult
    {
        public CaseRequest CaseRequest { get; set; }
        public SearchResult SearchResult { get; set; }
    }
}
