/*
 * Serializable TOA formatting profile: title, position, line-break and sorting options, then
 * paragraph, font and style settings for each of three parts: table, sections and entries.
 */
using System;
using WellaRio.CommonCode;
using Microsoft.Office.Interop.Word;

namespace TOAAddInGlobals.Models
{
    [Serializable]
    public class TOAFormatProfileRecord
    {
        public string Title { get; set; } = "";
        public int TOAPosition { get; set; }
        public bool IncludeTitle { get; set; }
        public bool ContinueHeaders { get; set; }
        public bool EntriesLineBreakAfterTitle { get; set; }
        public bool EntriesLineBreakBeforePetitionHistory { get; set; }
        public bool EntriesLineBreakBeforeEachCase { get; set; }
        public bool EntriesLineBreakAfterCitation { get; set; }

        public bool RemovePinCitesInTOA { get; set; }
        public int EntrySortOrder { get; set; }
        public bool SubgroupStatutesAndRules { get; set; }
        /// <summary>
        /// The only option that defaults to true; every other flag starts false and numbers at 0.
        /// </summary>
        public bool UsePassim { get;set; } = true;
        /// <summary>
        /// All nine settings objects are created with the record, so none starts null, though each
        /// StyleSettings starts with a null StyleName.
        /// </summary>
        public ParagraphSettings TableParagraphSettings { get; set; } = new ParagraphSettings();
        public FontSettings TableFontSettings { get; set; } = new FontSettings();
        public StyleSettings TableStyleSettings { get; set; } = new StyleSettings();

        public ParagraphSettings SectionsParagraphSettings { get; set; } = new ParagraphSettings();
        public FontSettings SectionsFontSettings { get; set; } = new FontSettings();
        public StyleSettings SectionsStyleSettings { get; set; } = new StyleSettings();

        public ParagraphSettings EntriesParagraphSettings { get; set; } = new ParagraphSettings();
        public FontSettings EntriesFontSettings { get; set; } = new FontSettings();
        public StyleSettings EntriesStyleSettings { get; set; } = new StyleSettings();
    }
}
