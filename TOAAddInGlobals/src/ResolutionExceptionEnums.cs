/*
 * Exception control kinds, ordered severity levels, and int constants for exception types.
 */
namespace TOAAddInGlobals
{
    public enum ExceptionControl
    {
        AuthorityException = 0, TitleNotFoundException = 1,
        None = AuthorityException, TitleNotFound = TitleNotFoundException
    }

    public enum ResolutionExceptionLevel
    {
        /// <summary>
        /// Ranked from None 0 to Error 4, so level &gt;= Warning selects Warning and Error.
        /// </summary>
        None = 0,
        Debug = 1,
        Info = 2,
        Warning = 3,
        Error = 4
    }

    public static class ResolutionExceptionType
    {
        public const int CitationNotFound = 0;
        public const int TitleDoesNotMatch = 1;
        public const int CitationMisspelled = 2;
        public const int TitleDoesNotExist = 3;
    }
}
