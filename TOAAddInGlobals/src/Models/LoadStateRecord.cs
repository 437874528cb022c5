/*
 * Pairs a state name and abbreviation; only the constructor trims them, and a null argument throws
 * there.
 */
using System;

namespace TOAAddInGlobals.Models
{
    public class LoadStateRecord
    {
        public LoadStateRecord(string stateName, string stateAbbreviation)
        {
            StateName = stateName.Trim();
            StateAbbreviation = stateAbbreviation.Trim();
        }

        public string StateAbbreviation { get; set; } = "";

        public string StateName { get; set; } = "";
    }
}
