using Microsoft.Office.Interop.Word;
using System.Collections.Generic;
using TOAAddInGlobals.Models;

namespace TOAAddInGlobals
{
    /// <summary>
    /// The state shared by the parts of the add-in for one document: the Word document, its
    /// persistent data, the data sources of the panes, the current records and the rule book's
    /// state options. The statics hold the values shared by every document.
    /// </summary>
    public class TOACommon
    {
        #region Statics

        public const string CRLF = "\r\n";
        public const char SectionCharacter = '§';
        public const string CustomAuthorityText = "Custom Authority";
        public const string DownloadFolder = "DownloadFolder";

        /// <summary>
        /// The first and the last category id of the regular expressions (RuleBookIndex01..16).
        /// </summary>
        public const int MinCategoryIndex = 1;
        public const int MaxCategoryIndex = 16;

        /// <summary>
        /// Set by Account Settings; the settings are reset when the add-in closes.
        /// </summary>
        public static bool ResetSettingsOnClose { get; set; } = false;

        /// <summary>
        /// When set, TOAGlobal.LogMessage writes every message to the log.
        /// </summary>
        public static bool TraceLogs { get; set; } = false;

        #endregion

        #region Document

        public Application Application { get; set; }
        public Document Document { get; set; }
        public PersistentDocumentData DocumentData { get; set; } = new PersistentDocumentData();

        /// <summary>
        /// The state options of the rule book chosen in the settings.
        /// </summary>
        public StateOptionData StateOptionData { get; set; } = new StateOptionData();
        public int StateCode => StateOptionData?.StateCode ?? -1;

        public bool IsAuthorized { get; set; } = false;
        public bool InProcess { get; set; } = false;
        public System.Drawing.Font NormalFont { get; set; } = new System.Drawing.Font("Segoe UI", 9F);

        #endregion

        #region Authorities

        public List<AuthorityListData> AuthorityList { get; } = new List<AuthorityListData>();
        public AuthorityType SelectedAuthorityType { get; set; } = AuthorityType.None;

        /// <summary>
        /// True when the document has an authority of this type that is not removed.
        /// </summary>
        public bool GetAuthorityExists(AuthorityType authorityType) =>
            DocumentData.Result.Exists(record => record.AuthorityType == authorityType && !record.AuthorityRemoved);

        #endregion

        #region Data sources and current records

        public List<IdentifierResult> FoundAuthorityDataSource { get; set; } = new List<IdentifierResult>();
        public List<IdentifierResult> HiddenAuthorityDataSource { get; set; } = new List<IdentifierResult>();
        public List<IdentifierResult> AuthorityDataSource { get; set; } = new List<IdentifierResult>();
        public List<IdentifierResult> ExceptionDataSource { get; set; } = new List<IdentifierResult>();
        public List<IdentifierResult> InformationDataSource { get; set; } = new List<IdentifierResult>();
        public List<IdentifierResult> CurrentTreeDatasource { get; set; } = new List<IdentifierResult>();

        public IdentifierResult CurrentIdentifierRecord { get; set; }
        public IdentifierResult CurrentExceptionRecord { get; set; }
        public IdentifierResult CurrentInformationalRecord { get; set; }
        public Occurrence CurrentOccurrenceRecord { get; set; }

        /// <summary>
        /// The tab page shown in the found authorities pane.
        /// </summary>
        public PropertyChangedEvent SelectedTabPage { get; } = new PropertyChangedEvent();

        #endregion
    }
}
