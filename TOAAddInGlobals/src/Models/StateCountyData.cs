/*
 * State and county codes, names and formatting flags, equal by StateAbbreviation alone.
 */
using System;

namespace TOAAddInGlobals.Models
{
    public class StateCountyData : IEquatable<StateCountyData>
    {
        public int StateCode { get; set; }

        public int CountyCode { get; set; }

        public string StateAbbreviation { get; set; } = "";

        public string StateName { get; set; } = "";
        public string StateLegalName { get; set; } = "";

        public string CountyName { get; set; } = "";
        public string CountyLegalName { get; set; } = "";
        public bool AuthorityUseItalics { get; set; }
        public bool AuthorityUseUnderLine { get; set; }

        public bool Equals(StateCountyData record)
        {
            if (record == null) return false;
            if (ReferenceEquals(this, record)) return true;

            // Ordinal, case-sensitive comparison of abbreviations only, so two counties of one
            // state are equal and a HashSet or Distinct keeps just one; this instance's
            // abbreviation must not be null.
            return StateAbbreviation.Equals(record.StateAbbreviation);
        }

        public override int GetHashCode()
        {
            return StateAbbreviation == null ? 0 : StateAbbreviation.GetHashCode();
        }
    }
}
