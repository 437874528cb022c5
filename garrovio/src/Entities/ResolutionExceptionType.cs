/*
 * Declares a five-level severity scale and three integer codes for kinds of resolution exception.
 */
namespace garrovio.Entities
{
    /// <summary>
    /// Members get the values 0 through 4 in the order declared, so None is the default value.
    /// </summary>
    public enum ResolutionExceptionLevel
    {
        None,
        Debug,
        Info,
        Warning,
        Error
    }

    public static class ResolutionExceptionType
    {
        public const int CitationNotFound = 0;
        public const int TitleDoesNotMatch = 1;
        public const int CitationMisspelled = 2;
    }
}
