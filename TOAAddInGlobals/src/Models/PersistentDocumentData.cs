/*
 * Serializable per-document state: processing options, skip-first and skip-last ranges, colors,
 * task pane position, found and removed results, authority names and their order.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Word;

namespace TOAAddInGlobals.Models
{
    [Serializable]
    public class PersistentDocumentData
    {
        private const WdColor DefaultColor = WdColor.wdColorBlue;

        /// <summary>
        /// No initializer, so it is null until assigned.
        /// </summary>
        public Version MetaDataVersion { get; set; }

        public bool IsReordered { get; set; }

        public string CurrentTOAFormatProfile { get; set; } = "";

        public int StateCode { get; set; }

        public int CountyCode { get; set; }

        /// <summary>
        /// Defaults are in place before any stored value is assigned: federal authorities and Id
        /// processing on, Id lookup range 50, panel width 500, skip units "pages" with counts 0.
        /// </summary>
        public bool UseFederalAuthorities { get; set; } = true;

        public bool HasTOAEntries { get; set; }

        public bool HasTOAFields { get; set; }

        public bool HasBookmarks { get; set; }

        public bool HasHyperlinks { get; set; }

        public bool IsTextHighlighted { get; set; }

        public bool IsCitationsConfirmed { get; set; }

        public bool EnableSkipFirst { get; set; }

        public int SkipFirstCount { get; set; }

        public bool EnableSkipLast { get; set; }

        public int SkipLastCount { get; set; }

        public int FindPanelWidth { get; set; } = 500;

        public WdColor TOAEntryColor { get; set; }

        public WdColor TOAColor { get; set; }

        public bool EnableIdProcessing { get; set; } = true;

        public int IdLookUpRange { get; set; } = 50;

        public WdColor TOAHightLightColor { get; set; }

        public WdColor TOADefaultHighLightColor { get; set; } = WdColor.wdColorBlue;

        public string SkipFirstUnit { get; set; } = "pages";

        public string SkipLastUnit { get; set; } = "pages";

        public TaskPaneStateRecord CaseViewerTaskPaneState { get; set; } = new TaskPaneStateRecord();

        public List<IdentifierResult> Result { get; set; } = new List<IdentifierResult>();

        public List<RemovedIdentifierResult> RemovedResult { get; set; } = new List<RemovedIdentifierResult>();

        /// <summary>
        /// The setter is private, so callers add to this list but cannot replace it.
        /// </summary>
        public List<AuthorityNameData> AuthorityNames { get; private set; } = new List<AuthorityNameData>();

        public List<AuthorityType> AuthorityOrder { get; set; } = new List<AuthorityType>();

        public int EntrySortOrder { get; set; }

        public string TOAHeading { get; set; } = "";
        
        public PersistentDocumentData()
        {
            // Runs after every property initializer, so the colors set in Initialize are the
            // values a new instance starts with.
            Initialize();
        }

        private void Initialize()
        {
            TOAEntryColor = WdColor.wdColorBlack;
            TOAColor = WdColor.wdColorBlack;
            TOAHightLightColor = WdColor.wdColorBlack;
            // Repeats the blue already given by the property initializer, through the DefaultColor
            // constant.
            TOADefaultHighLightColor = DefaultColor;
        }
    }
}
