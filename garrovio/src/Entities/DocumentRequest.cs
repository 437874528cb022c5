/*
 * Identifies a source document by database and file for GetHTMLDocument.
 */
namespace garrovio.Entities
{
    public class DocumentRequest
    {
        public string SourceDatabase { get; set; }
        public string SourceFile { get; set; }
    }
}
