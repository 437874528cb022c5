/*
 * Carries one citation as plain text and flags with no logic of its own: raw and cleaned text,
 * parsed volume, reporter and pages, and a corrected form.
 */
using System;

namespace TOAAddInGlobals.Models
{
    /// <summary>
    /// One parsed citation inside an occurrence or fragment; every string defaults to empty, never
    /// null.
    /// </summary>
    [Serializable]
    public class Authority
    {
        public bool IsAt { get; set; }
        public bool IsCorrect { get; set; }
        public bool IsProprietaryReporter { get; set; }
        public bool IsValid { get; set; }
        public string AsCited { get; set; } = "";
        public string CleanText { get; set; } = "";
        public string CorrectAuthority { get; set; } = "";
        public string DocPage { get; set; } = "";
        /// <summary>
        /// Pages and volume are held as strings, so an unset value is empty rather than 0.
        /// </summary>
        public string FirstPage { get; set; } = "";
        public string LookupText { get; set; } = "";
        public string ParsedReporter { get; set; } = "";
        public string ParsedVolume { get; set; } = "";
        public string ParsedAdditionalPages { get; set; } = "";
        public string RawText { get; set; } = "";
    }
}
