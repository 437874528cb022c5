using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using garrovio.Entities;
using Microsoft.Office.Interop.Word;
using Newtonsoft.Json;
using TOAAddInGlobals.Interfaces;
using ResolutionException = garrovio.Entities.ResolutionException;

namespace TOAAddInGlobals.Models
{
    /// <summary>
    /// Serializable so results can be saved with the document. Properties marked XmlIgnore and
    /// JsonIgnore are UI or session state and are not stored.
    /// </summary>
    [Serializable]
    public class IdentifierResult
    {
        private string m_FullTitle = "";
        private string m_TOAEntryTitle = "";

        public IdentifierResult()
        {
            // Each new result gets a fresh 32-character uppercase hex id without dashes, so two
            // results never share an id unless one is assigned.
            IdGUID = Guid.NewGuid().ToString("N").ToUpper();
        }

        /// <summary>
        /// Gets or sets the bookmark number of the case.
        /// </summary>
        public int BookmarkNumber { get; set; }

        public int DisplayRowNumber { get; set; }

        public int DocRowNumber { get; set; }

        public bool AuthorityRemoved { get; set; }

        public CaseType CaseType { get; set; }

        /// <summary>
        /// Gets or sets the court.
        /// </summary>
        public string CourtOnBrief { get; set; } = "";

        /// <summary>
        /// Gets or sets the date of authority cited on brief.
        /// </summary>
        public string DateOnBrief { get; set; } = "";

        public string FirstPage { get; set; } = "";

        /// <summary>
        /// Gets or sets a value indicating whether a TA entry exists in the document.
        /// </summary>
        public bool HasTAEntry { get; set; }

        public AuthorityType AuthorityType { get; set; }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        public string TOAEntryTitle
        {
            get => m_TOAEntryTitle;
            // Titles ending in "Stat." or "Ann." keep the final period because it is part of the
            // abbreviation. Any other title has trailing punctuation removed, and null becomes an
            // empty string.
            set => m_TOAEntryTitle = value?.EndsWith("Stat.") == true || value?.EndsWith("Ann.") == true
                ? value
                : value?.RemoveTrailingPunctuation() ?? "";
        }

        /// <summary>
        /// The title as the grids show it, under the name their title column binds.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public string FoundAuthorityTitle => TOAEntryTitle;

        /// <summary>
        /// Gets or sets the title on the brief for this case.
        /// </summary>
        public string TitleOnBrief { get; set; } = "";

        public string FullTitle
        {
            get => m_FullTitle;
            // Null becomes an empty string, so FullTitle is never null.
            set => m_FullTitle = value?.RemoveTrailingPunctuation() ?? "";
        }

        public bool IsStateReporter { get; set; }

        /// <summary>
        /// Gets or sets normalized title.
        /// </summary>
        public string NormalizedTitle { get; set; } = "";

        /// <summary>
        /// Gets or sets the normalized section.
        /// </summary>
        public string NormalizedSection { get; set; } = "";

        public bool IsPetitionHistory { get; set; }

        public bool IsProprietaryReporter { get; set; }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        public string IdGUID { get; set; } = "";

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        public string Identifier { get; set; } = "";

        public bool IsBookmarkProcessed { get; set; }

        /// <summary>
        /// Flags marked XmlIgnore and JsonIgnore are reset to false after the result is reloaded.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDeleted { get; set; }

        public bool IsFieldProcessed { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public bool RemoveTextFragment { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public bool Selected { get; set; }

        /// <summary>
        /// This list and the other get-only lists cannot be replaced, only filled. Deserializers
        /// must add to them rather than assign them.
        /// </summary>
        public List<Occurrence> Occurrences { get; } = new List<Occurrence>();

        /// <summary>
        /// Gets or sets the original identifier. Needed to undo things like semi-colons.
        /// </summary>
        public string OriginalIdentifier { get; set; } = "";

        /// <summary>
        /// Gets or sets the petition history associated with the fragment.
        /// </summary>
        public List<PetitionHistory> PetitionHistories { get; } = new List<PetitionHistory>();

        /// <summary>
        /// Gets or sets the search results returned from API.
        /// </summary>
        public SearchResult SearchResult { get; set; }

        /// <summary>
        /// New results start as NotProcessed until the API lookup runs.
        /// </summary>
        public ResolutionStatus ResolutionStatus { get; set; } = ResolutionStatus.NotProcessed;

        public ResolutionStatusImage ResolutionStatusImage { get; set; } =
            ResolutionStatusImage.None;

        public List<ResolutionException> ResolutionExceptions { get; } = new List<ResolutionException>();

        public ResolutionExceptionLevel ResolutionExceptionLevel { get; set; }

        public bool ManuallyIgnored { get; set; }

        /// <summary>
        /// Along with StartRange and EndRange, this locates the text inside the given Word story,
        /// which defaults to the main text.
        /// </summary>
        public WdStoryType StoryType { get; set; } = WdStoryType.wdMainTextStory;

        public int ParagraphNumber { get; set; }

        public int StartRange { get; set; }

        public int EndRange { get; set; }

        public int FirstReferencePage { get; set; }

        public override string ToString()
        {
            return TOAEntryTitle;
        }
    }
}
