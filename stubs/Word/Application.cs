// Stand-in for the Word object model (Microsoft.Office.Interop.Word) over an in-memory document; not the vendor's code.
// Application, its Documents (opened from plain text files, see Document.cs), the Selection of the active
// document (a live range of its main text, collapsed at the start when the document opens) and the active
// Window (the stand-in draws nothing, so a window only checks what it is asked to scroll to).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        internal Document Active;

        public Application() => Documents = new Documents(this);

        public Documents Documents { get; }

        public Document ActiveDocument => Active ?? throw new COMException("This command is not available because no document is open.");

        public Selection Selection => new Selection(ActiveDocument);

        public Window ActiveWindow => new Window(ActiveDocument);

        public bool ScreenUpdating { get; set; } = true;
    }

    public class Documents : IEnumerable
    {
        private readonly Application application;
        private readonly List<Document> documents = new List<Document>();

        internal Documents(Application application) => this.application = application;

        public int Count => documents.Count;

        /// <summary>By 1-based index or by name (file name or full path).</summary>
        public Document this[object Index]
        {
            get
            {
                Document d = Index is int i
                    ? (i >= 1 && i <= documents.Count ? documents[i - 1] : null)
                    : documents.Find(x => x.Name == Index?.ToString() || x.FullName == Index?.ToString());
                return d ?? throw new COMException("The requested member of the collection does not exist.");
            }
        }

        /// <summary>Opens a plain text file (a paragraph a line) and makes it the active document; an open one is reused.</summary>
        public Document Open(object FileName)
        {
            string path = Path.GetFullPath(FileName?.ToString() ?? throw new ArgumentNullException(nameof(FileName)));
            Document document = documents.Find(d => d.FullName == path);
            if (document == null)
            {
                if (!File.Exists(path)) throw new COMException("Sorry, we couldn't find your file. (" + path + ")");
                document = Document.Load(application, path);
                documents.Add(document);
            }
            document.Activate();
            return document;
        }

        public IEnumerator GetEnumerator() => new List<Document>(documents).GetEnumerator();
    }

    public class Selection
    {
        private readonly Document document;

        internal Selection(Document document) => this.document = document;

        private Range Span => document.SelectionRange;

        public Document Document => document;

        public WdStoryType StoryType => WdStoryType.wdMainTextStory;

        public int Start { get => Span.Start; set => Span.Start = value; }

        public int End { get => Span.End; set => Span.End = value; }

        /// <summary>Setting replaces the selected text; the selection then covers the new text.</summary>
        public string Text { get => Span.Text; set => Span.Text = value; }

        /// <summary>A new range over the selection.</summary>
        public Range Range => Span.Duplicate;

        public void SetRange(int Start, int End) => Span.SetRange(Start, End);

        public void Collapse(object Direction = null) => Span.Collapse(Direction);
    }

    public class Window
    {
        internal Window(Document document) => Document = document;

        public Document Document { get; }

        /// <summary>Word scrolls the window to show the range; the stand-in has no view, and checks the range is of its document.</summary>
        public void ScrollIntoView(object Obj, object Start = null)
        {
            if (!(Obj is Range range) || range.Document != Document) throw new COMException("Type mismatch.");
        }
    }
}
