// Host example: a stand-in for Word's part in running the add-in (not the vendor's program). It
// opens a document file into the Word stand-in, creates the add-in through its start class, shows
// the add-in's ribbon controls and task panes, and saves the document on close.
using System;
using System.IO;
using GarlaDor;
using Microsoft.Office.Tools;
using Word = Microsoft.Office.Interop.Word;

namespace WordHost
{
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            string path = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SampleBrief.txt"));
            if (!File.Exists(path))
            {
                Console.Error.WriteLine($"No document at {path}");
                return 1;
            }

            System.Windows.Forms.Application.EnableVisualStyles();
            var word = new Word.Application();
            Word.Document document = word.Documents.Open(path);
            var taskPanes = new CustomTaskPaneCollection();

            var addIn = new BenchlyTOA(word, taskPanes);
            addIn.Startup().Wait();
            var window = new HostWindow(word, document, taskPanes);
            window.LoadRibbon(addIn.CreateRibbonExtensibilityObject());

            System.Windows.Forms.Application.Run(window);

            addIn.DocumentBeforeSave(document);
            document.Save();
            addIn.Shutdown();
            return 0;
        }
    }
}
