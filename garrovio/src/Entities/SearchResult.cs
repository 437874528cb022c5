using System;
using System.Collections.Generic;

namespace garrovio.Entities
{
    /// <summary>
    /// Contains the list of OpenCase metadata objects and statistics about the search results found by each database.
    /// </summary>
    [Serializable]
    public class SearchResult
    {
        // ATTRS.

        /// <summary>
        /// Which database did this result come from.
        /// </summary>
        public String SourceDatabase { get; set; } = "";

        /// <summary>
        /// How confident were we that the search banter was in the body of the search result.
        /// Use the QueryConfidence constant defined.
        /// </summary>
        public int QueryConfidence { get; set; } = 0;
        /// <summary>
        /// What, exactly, did we find just incase there was a difference.
        /// </summary>
        public String FoundCitation { get; set; } = "";

        // List of all the indexed opiniondocuments.
        // (Definition of an OpenCase.)
        /// <summary>
        /// List of all the sub-cases found in this parent case.
        /// </summary>
        public List<OpinionDocument> Indexes { get; } = new List<OpinionDocument>();

    }
}
