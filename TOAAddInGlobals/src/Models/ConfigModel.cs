namespace TOAAddInGlobals.Models
{
    /// <summary>
    /// Settings of the add-in's display that follow from the data, shared by the panes.
    /// </summary>
    public static class ConfigModel
    {
        /// <summary>
        /// The status image of a case's online check: found and matching is OK, found with
        /// differences a strong warning, not found an error; a case not yet checked has none.
        /// </summary>
        public static ResolutionStatusImage ResolutionImageMap(ResolutionStatus resolutionStatus)
        {
            switch (resolutionStatus)
            {
                case ResolutionStatus.Resolved: return ResolutionStatusImage.DocumentOK;
                case ResolutionStatus.ResolvedRequiresVerification: return ResolutionStatusImage.DocumentWarning;
                case ResolutionStatus.NotResolvedWithCandidates: return ResolutionStatusImage.DocumentStrongWarning;
                case ResolutionStatus.NotFound: return ResolutionStatusImage.DocumentError;
                default: return ResolutionStatusImage.None;
            }
        }
    }
}
