/*
 * Enumerations for resolution status, status icons, tab page kinds, task pane docking, text
 * alignment and line spacing; several members are aliases that share another member's value.
 */
namespace TOAAddInGlobals.Models
{
    public enum ResolutionStatus
    {
        None = -1,
        NotFound = 0,
        NotResolvedWithCandidates = 1,
        Resolved = 10,
        ResolvedRequiresVerification = 11,
        NotProcessed = 99,
        /// <summary>
        /// Verified has the same value as Resolved (10), so the two compare equal and cannot both
        /// be case labels in one switch.
        /// </summary>
        Verified = Resolved,
        Approved = ResolvedRequiresVerification
    }

    public enum ResolutionStatusImage
    {
        None = -1,
        DocumentOK = 0,
        DocumentWarning = 1,
        DocumentStrongWarning = 2,
        DocumentError = 3,
        DocumentInformational = 4
    }

    public enum TabPageType
    {
        None = 0,
        ShowAll = 1,
        Exceptions = 2,
        Informational = 3,
        /// <summary>
        /// Authority has the same value as ShowAll (1), so a stored value cannot tell which name
        /// was used.
        /// </summary>
        Authority = ShowAll
    }

    public enum TaskPaneDockPosition
    {
        Bottom = 0,
        Floating = 1,
        Left = 2,
        Right = 3,
        Top = 4
    }

    public enum TextAlignment
    {
        Left = 0,
        Center = 1,
        Right = 2,
        Justified = 3,
        Justify = Justified
    }

    public enum TextLineSpacingRule
    {
        Single = 0,
        Double = 1,
        OnePtFive = 2,
        OnePointFive = OnePtFive
    }
}
