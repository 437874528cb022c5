/*
 * Provides serializable data types for citation resolution and court opinion documents.
 * ResolutionException records one resolution issue and derives its title settings from an optional
 * TitleMetricsData. Those derived properties are excluded from JSON, so only the stored metrics
 * travel. OpinionDocument holds a decision's text and metadata and can merge its citation
 * identifiers into one string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace garrovio.Entities
{
    [Serializable]
    public class ResolutionException
    {
        /// <summary>
        /// Excluded from both XML and JSON, so it exists only in memory and reads as 0 after
        /// deserialization.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public int IndexId { get; set; } = 0;
        public int ExceptionId { get; set; } = 0;
        public int ErrorLevel { get; set; } = 0;
        public string Message { get; set; } = "";
        public bool ManuallyResolved { get; set; } = false;
        public bool ManuallyIgnored { get; set; } = false;
        public string AsCited { get; set; } = "";
        public string AsFound { get; set; } = "";
        public TitleMetricsData TitleMetrics { get; set; } = null;
        // The title the resolver applies, and how, as the title metrics hold them.
        [JsonIgnore] public bool UseSelectedTitleOverride => TitleMetrics?.TitleExists == true;
        [JsonIgnore] public string SelectedTitle => TitleMetrics?.Title ?? "";
        /// <summary>
        /// Comparing the nullable result with true turns a missing TitleMetrics into false instead
        /// of null.
        /// </summary>
        [JsonIgnore] public bool UpdateDocument => TitleMetrics?.UpdateDocument == true;
        [JsonIgnore] public bool IsItalic => TitleMetrics?.IsTitleItalic == true;
        [JsonIgnore] public bool IsUnderline => TitleMetrics?.IsTitleUnderline == true;
    }

    [Serializable]
    public class TitleMetricsData
    {
        /// <summary>
        /// A whitespace-only title counts as absent. The property has no setter, so a value present
        /// in JSON is not read back.
        /// </summary>
        public bool TitleExists { get => !String.IsNullOrWhiteSpace(Title); }
        public bool IsSplitCitation { get; set; } = false;
        public bool IsTitleItalic { get; set; } = false;
        public bool IsTitleUnderline { get; set; } = false;
        public bool UpdateDocument { get; set; } = false;
        public int AuthorityStartRange { get; set; } = 0;
        public int AuthorityEndRange { get; set; } = 0;
        public int TitleStartRange { get; set; } = 0;
        public int TitleEndRange { get; set; } = 0;
        public string Title { get; set; } = "";
        public string ParagraphDisplay { get; set; } = "";
        public string Authority { get; set; } = "";
        public string SplitCitationText { get; set; } = "";
    }

    [Serializable]
    public class OpinionDocument {

        /// <summary>
        /// Citations starts as an empty list, so MergedCitations works on a new instance.
        /// </summary>
        public OpinionDocument()
        {
            Citations = new List<Citation>();
        }
        public string Html { get; set; }
        public string Text { get; set; }
        public String Court { get; set; }
        public String State { get; set; }
        public String Summary { get; set; }
        public String SourceFile { get; set; }
        public DateTime Date { get; set; }
        public string DocketNumber { get; set; }
        public string DisplayTitle { get; set; }
        public List<Citation> Citations { get; set; }
        /// <summary>
        /// Joins identifiers with commas and then trims trailing commas, spaces and semicolons. For
        /// example, "A" and "B" build "A,B," and return "A,B"; an empty list returns "".
        /// </summary>
        public string MergedCitations {
            get {
                StringBuilder builder = new StringBuilder();
                foreach (Citation citation in Citations)
                {
                    builder.Append(citation.Identifier).Append(',');
                }
                return builder.ToString().TrimEnd(new char[] { ',', ' ', ';' });
            }
        }
    }

    /// <summary>
    /// Being a struct, each Citation is copied when read from the list.
    /// </summary>
    [Serializable]
    public struct Citation
    {
        public string Identifier { get; set; }
    }


}
