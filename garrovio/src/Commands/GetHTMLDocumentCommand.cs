using garrovio.Entities;
using garrovio.Utils;

namespace garrovio.Commands
{
    /// <summary>
    /// Attempts to get the html document provided in the request. Any exception is a failure.
    /// </summary>
    public class GetHTMLDocumentCommand
    {
        /// <summary>
        /// Exceptions are not caught here, so network and parse errors reach the caller.
        /// </summary>
        public static DocumentResponse GetDocument(DocumentRequest document, RestClient webServiceClient)
        {
            return webServiceClient.MakeRequest<DocumentResponse>("/FindHtml", HttpVerb.POST, document);
        }
    }
}
