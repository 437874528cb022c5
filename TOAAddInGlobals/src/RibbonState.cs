/*
 * A plain mutable set of boolean ribbon flags plus the integer RuleBook. There is no change
 * notification and no check tying one flag to another, so any dependency between flags has to be
 * kept by the code that sets them.
 */
namespace TOAAddInGlobals
{
    public class RibbonState
    {
        /// <summary>
        /// FindEnabled and InsertTableEnabled are the only flags initialised to true; every other
        /// bool starts false, and RuleBook starts at zero.
        /// </summary>
        public bool FindEnabled { get; set; } = true;
        public bool SelectRuleBookEnabled { get; set; }
        public int RuleBook { get; set; }
        public bool RuleBookEnabled { get; set; }
        public bool ResetEnabled { get; set; }
        public bool ReviewEnabled { get; set; }
        public bool ReviewChecked { get; set; }
        public bool HighlightEnabled { get; set; }
        public bool HighlightChecked { get; set; }

        //for Case Viewer Button:
        public bool CaseViewerEnabled { get; set; }
        public bool AddHyperlinksEnabled { get; set; }
        public bool AddHyperlinksChecked { get; set; }
        public bool CaseViewerChecked { get; set; }
        public bool ConfirmCaseEnabled { get; set; }
        public bool ViewEnabled { get; set; }
        public bool BatchPrintEnabled { get; set; }
        public bool UpdateTableEnabled { get; set; }
        public bool InsertTableEnabled { get; set; } = true;
        public bool FormatTableEnabled { get; set; }
        public bool FormatTableChecked { get; set; }
        public bool SettingsAccountEnabled { get; set; }
        public bool SettingsPreferencesEnabled { get; set; }
        public bool QuickStartChecked { get; set;}
        public bool WebsiteUploadBrief { get; set;}
        public bool SearchCaseLaw { get; set;}
    }
}
