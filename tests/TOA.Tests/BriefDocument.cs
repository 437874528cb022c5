using System;
using System.IO;
using GarlaDor.Classes;
using Microsoft.Office.Interop.Word;

namespace TOA.Tests
{
    /// <summary>
    /// The sample brief of the host example, opened in the Word stand-in with its processing
    /// object, as the add-in creates them for a document.
    /// </summary>
    public static class BriefDocument
    {
        public static TOAProcessing Open(int ruleBook = 0)
        {
            Document document = OpenDocument();
            var processing = new TOAProcessing(document.Application, document);
            processing.SetRuleBook(ruleBook).Wait();
            return processing;
        }

        /// <summary>
        /// A copy of the brief, opened in a new Word stand-in.
        /// </summary>
        public static Document OpenDocument()
        {
            string copy = Path.Combine(Path.GetTempPath(), "brief-" + Guid.NewGuid().ToString("N") + ".txt");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SampleBrief.txt"), copy);
            return new Application().Documents.Open(copy);
        }
    }
}
