/*
 * Shared constants: the high and low query confidence scores, and the HTTP verbs the commands pass
 * to the client.
 */
namespace garrovio.Entities
{
    public static class QueryConfidence
    {
        public const int High = 10;
        public const int Low = 1;
    }
}

namespace garrovio
{
    public enum HttpVerb
    {
        GET,
        POST,
        PUT,
        DELETE
    }
}
