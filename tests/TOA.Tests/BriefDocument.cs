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
            string copy = Path.Combine(Path.GetTempPath(), "brief-" + Guid.NewGuid().ToString("N") + ".txt");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SampleBrief.txt"), copy);
            var application = new Application();
            Document document = application.Documents.Open(copy);
            var processing = new TOAProcessing(application, document);
            processing.SetRuleBook(ruleBook).Wait();
            return processing;
        }
    }
}
