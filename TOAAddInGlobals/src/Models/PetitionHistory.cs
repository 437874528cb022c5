/*
 * Serializable petition history entry: identifier, phrase and full title strings and the end of
 * its text range.
 */
using System;

namespace TOAAddInGlobals.Models
{
    [Serializable]
    public class PetitionHistory
    {
        public string PetitionHistoryIdentifier { get; set; } = "";
        public string PetitionHistoryPhrase { get; set; } = "";
        public string PetitionHistoryFullTitle { get; set; } = "";
        public int EndRange { get; set; }
    }
}
