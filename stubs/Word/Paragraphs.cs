// Stand-in for the Word object model (Microsoft.Office.Interop.Word) over an in-memory document; not the vendor's code.
// Paragraphs: the '\r'-ended spans of a story that a range touches, read when asked.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    public class Paragraphs : IEnumerable
    {
        private readonly Range scope;

        internal Paragraphs(Range scope) => this.scope = scope;

        private List<Paragraph> Items()
        {
            lock (scope.Story.Sync)
                return scope.Story.ParagraphSpans(scope.S, scope.E)
                    .Select(p => new Paragraph(new Range(scope.Story, p.Start, p.End))).ToList();
        }

        public int Count => Items().Count;

        /// <summary>1-based.</summary>
        public Paragraph this[int Index]
        {
            get
            {
                var items = Items();
                if (Index < 1 || Index > items.Count) throw new COMException("The requested member of the collection does not exist.");
                return items[Index - 1];
            }
        }

        public Paragraph First => Items().First();

        public Paragraph Last => Items().Last();

        public IEnumerator GetEnumerator() => Items().GetEnumerator();
    }

    public class Paragraph
    {
        private readonly Range span;

        internal Paragraph(Range span) => this.span = span;

        /// <summary>The paragraph's text including its '\r'.</summary>
        public Range Range => span.Duplicate;

        /// <summary>The paragraph style (a Style); set with a Style or a style name.</summary>
        public object Style { get => span.Style; set => span.Style = value; }
    }
}
