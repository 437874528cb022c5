/*
 * Enumerations and int constants for tab pages, authority scopes, processing modes, authority
 * categories, bookmarks, case kinds and pane states; several enums alias values.
 */
namespace TOAAddInGlobals.Models
{
    public enum ActiveHiddenTabPage
    {
        None = 0,
        Active = 1,
        Hidden = 2,
        /// <summary>
        /// Aliases: AuthorityList is 1 and HiddenAuthorityList is 2, so a switch cannot list both
        /// an alias and its original as separate cases.
        /// </summary>
        AuthorityList = Active,
        HiddenAuthorityList = Hidden
    }

    public enum AuthorityMode
    {
        None,
        Federal,
        State,
        FederalState,
        /// <summary>
        /// Takes 4, counting on from FederalState; All follows as an alias of 3 and shifts nothing.
        /// </summary>
        Id,
        All = FederalState
    }


    /// <summary>
    /// Plain int constants, not an enum, so the compiler checks no range where they are used.
    /// </summary>
    public static class AuthorityProcessingMode
    {
        public const int None = -1;
        public const int BlueBook = 0;
        public const int FederalState = 1;
        public const int FederalOnly = 2;
        public const int StateOnly = 3;
        public const int Id = 4;
    }

    /// <summary>
    /// Specifies a collection of authorities (documents citations).
    /// </summary>
    public enum AuthorityType
    {
        None = -1,
        All = 0,
        FederalCases = 1,
        StateCases = 2,
        FederalStatutes = 3,
        StateStatutes = 4,
        OtherAuthorities = 5,
        FederalRules = 6,
        StateRules = 7,
        Treatises = 8,
        Regulations = 9,
        ConstitutionalProvisions = 10,
        /// <summary>
        /// CategoryN values run from 11 to 19, so each name's number differs from its stored value.
        /// </summary>
        Category8 = 11,
        Category9 = 12,
        Category10 = 13,
        Category11 = 14,
        Category12 = 15,
        Category13 = 16,
        Category14 = 17,
        Category15 = 18,
        Category16 = 19,
        Id = 20,
        PetitionHistory = 21
    }

    public enum BookmarkType
    {
        None = 0,
        All = 1,
        Automated = 2,
        Manual = 3,
        AutomatedRemoved = 4,
        ManualRemoved = 5,
        Footnote = 6,
        /// <summary>
        /// The bookmark of an authority in the document, automated or manual.
        /// </summary>
        Authority = All,
        Table = All
    }

    public enum CaseType
    {
        Unknown = 0,
        Published = 1,
        Docket = 2,
        Proprietary = 3,
        Upper = Unknown
    }

public enum PaneState
{
    ShowAuthority = 0,
    ShowResolution = 1,
    Hide = 2,
    Update = ShowAuthority
}
}
