/*
 * Records one place an authority appears: story, paragraph, page, range, bookmark and field
 * status, court, date and titles; three members skip XML and JSON serialization.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Microsoft.Office.Interop.Word;
using Newtonsoft.Json;

namespace TOAAddInGlobals.Models
{
    [Serializable]
    public class Occurrence
    {
        private string m_Title = "";
        private string m_FullTitle = "";

        public string ParentIdGUID { get; set; } = "";
        public int BookmarkNumber { get; set; }

        public bool AuthorityRemoved { get; set; }

        public AuthorityType AuthorityType { get; set; }

        /// <summary>
        /// Initialized empty so callers can add without a null check.
        /// </summary>
        public List<Authority> Authorities { get; set; } = new List<Authority>();


        public string Court { get; set; } = "";

        public string DocDate { get; set; } = "";

        public bool HasTOAEntry { get; set; }

        public int ParagraphNumber { get; set; }

        public int PageNumber { get; set; }

        public int ParagraphOffset { get; set; }

        public int StartRange { get; set; }

        public int EndRange { get; set; }

        public bool IsBookmarkProcessed { get; set; }
        public bool IsFieldProcessed { get; set; }

        public WdStoryType StoryType { get; set; } = WdStoryType.wdMainTextStory;

        public string Title
        {
            get => m_Title;
            // Keeps any casing of "id." exactly, so "Id." is stored as given; other values go
            // through RemoveTrailingPunctuation, and null becomes an empty string.
            set => m_Title = value?.ToLower() == "id." ? value : value?.RemoveTrailingPunctuation() ?? "";
        }

        public string FullTitle
        {
            get => m_FullTitle;
            set => m_FullTitle = value?.ToLower() == "id." ? value : value?.RemoveTrailingPunctuation() ?? "";
        }

        /// <summary>
        /// Because of XmlIgnore and JsonIgnore, this and the two members below come back as false
        /// or 0 after a round trip.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDeleted { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public bool Selected { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public int DisplayRowNumber { get; set; }
    }
}
