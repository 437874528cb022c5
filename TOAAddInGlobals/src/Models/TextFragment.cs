/*
 * Holds one matched piece of document text: its regex matches, story, paragraph, page and range,
 * court, date, names and normalized title and section. CopyTextFragment builds a new instance from
 * most of these values.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Word;

namespace TOAAddInGlobals.Models
{
    public class TextFragment
    {
        /// <summary>
        /// IgnoreDataMember keeps both Match members out of data-contract serialization.
        /// </summary>
        [IgnoreDataMember]
        public List<Match> AuthorityRegEx { get; set; } = new List<Match>();

        [IgnoreDataMember]
        public Match FragmentRegEx { get; set; }

        public string AdditionalPages { get; set; } = "";

        public CaseType CaseType { get; set; }

        public AuthorityType AuthorityType { get; set; }

        public string Court { get; set; } = "";

        public string Date { get; set; } = "";

        public int EndRange { get; set; }

        public bool IsStateReporter { get; set; }

        public bool IsAt { get; set; }

        public bool IsBriefDocket { get; set; }

        public bool IsDeleted { get; set; }

        public string Identifier { get; set; } = "";

        public string LongAuthorityName { get; set; } = "";

        /// <summary>
        /// No initializer, unlike AuthorityRegEx, so it is null until assigned.
        /// </summary>
        public List<Authority> Authorities { get; set; }

        public int ParagraphNumber { get; set; }

        public WdStoryType StoryType { get; set; } = WdStoryType.wdMainTextStory;

        public string PetitionHistory { get; set; } = "";

        public int StartRange { get; set; }

        public string ShortAuthorityName { get; set; } = "";

        public string NormalizedTitle { get; set; } = "";

        public string NormalizedSection { get; set; } = "";

        public string Title { get; set; } = "";

        public bool Selected { get; set; }
        public int PageNumber { get; set; }

        public int ParagraphOffset { get; set; }

        /// <summary>
        /// Empty by default; copies carry the same value, so it cannot tell a copy from its source.
        /// </summary>
        public string IdGUID { get; set; } = "";

        /// <summary>
        /// Callers needing the matches, authorities or case type on the copy must set them after
        /// this returns.
        /// </summary>
        public TextFragment CopyTextFragment()
        {
            // Copies by assignment: FragmentRegEx refers to the same Match object, and the copy
            // shares the IdGUID. AuthorityRegEx, Authorities and CaseType are not assigned, so the
            // copy gets an empty match list, a null Authorities and CaseType Unknown.
            return new TextFragment
            {
                Court = Court,
                Date = Date,
                EndRange = EndRange,
                Identifier = Identifier,
                IsStateReporter = IsStateReporter,
                IsAt = IsAt,
                IsBriefDocket = IsBriefDocket,
                IsDeleted = IsDeleted,
                AdditionalPages = AdditionalPages,
                LongAuthorityName = LongAuthorityName,
                ParagraphNumber = ParagraphNumber,
                StoryType = StoryType,
                PetitionHistory = PetitionHistory,
                ShortAuthorityName = ShortAuthorityName,
                StartRange = StartRange,
                NormalizedTitle = NormalizedTitle,
                NormalizedSection = NormalizedSection,
                Title = Title,
                Selected = Selected,
                PageNumber = PageNumber,
                ParagraphOffset = ParagraphOffset,
                IdGUID = IdGUID,
                FragmentRegEx = FragmentRegEx,
                AuthorityType = AuthorityType
            };
        }
    }
}
