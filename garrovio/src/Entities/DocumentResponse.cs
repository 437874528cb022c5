/*
 * Holds the HTML of a document fetched through the web service client.
 */
namespace garrovio.Entities
{
    public class DocumentResponse
    {
        public string Html { get; set; }
    }
}
