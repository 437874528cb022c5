
/*
 * Holds one state's options: book name, authority styling, an active flag, and for each of cases,
 * rules and statutes a process mode and a SeparateFederalState flag.
 */
namespace TOAAddInGlobals.Models
{
    public class StateOptionData
    {
        /// <summary>
        /// As in StateNormalizeData, a StateCode of -1 means no state has been chosen yet.
        /// </summary>
        public int Id { get; set; } = 1;
        public int StateCode { get; set; } = -1;
        public string StateBookName { get; set; } = "";
        public bool AuthorityUseItalics { get; set; }
        public bool AuthorityUseUnderLine { get; set; }
        public bool StateActive { get; set; }
        /// <summary>
        /// The three modes are plain ints, unchecked here, and default to 0.
        /// </summary>
        public int CaseProcessMode { get; set; }
        public int RuleProcessMode { get; set; }
        public int StatuteProcessMode { get; set; }
        
        public bool CaseSeparateFederalState { get; set; }
        public bool StatuteSeparateFederalState { get; set; }
        public bool RuleSeparateFederalState { get; set; }
    }
}
