/*
 * Serializable record of a removed result: authority type, title and identifier; type defaults to
 * None.
 */
using System;

namespace TOAAddInGlobals.Models
{
    [Serializable]
    public class RemovedIdentifierResult
    {
        public AuthorityType AuthorityType { get; set; } = AuthorityType.None;
        public string AuthorityTitle { get; set; } = "";
        public string Identifier { get; set; } = "";
    }
}
