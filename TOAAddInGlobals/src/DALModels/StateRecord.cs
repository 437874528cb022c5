
/*
 * Describes one state by code, abbreviation, name and book name, with flags for italic or
 * underlined authorities; list controls show StateBookName.
 */
namespace TOAAddInGlobals.DALModels
{
    public class StateRecord
    {
        public StateRecord()
        {
        }

        /// <summary>
        /// Leaves Id at 0 and the formatting flags at their defaults: italics on, underline off.
        /// </summary>
        public StateRecord(int stateCode, string stateAbbreviation, string stateName, string stateBookName)
        {
            StateCode = stateCode;
            StateAbbreviation = stateAbbreviation;
            StateName = stateName;
            StateBookName = stateBookName;
        }

        public int Id { get; set; }
        public int StateCode { get; set; }

        public string StateAbbreviation { get; set; } = "";

        public string StateName { get; set; } = "";

        public string StateBookName { get; set; } = "";

        public bool AuthorityUseItalics { get; set; } = true;

        public bool AuthorityUseUnderLine { get; set; }

        public override string ToString() => StateBookName;
    }
}
