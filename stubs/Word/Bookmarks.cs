// Stand-in for the Word object model (Microsoft.Office.Interop.Word) over an in-memory document; not the vendor's code.
// Bookmarks: a name (letters, digits, '_'; at most 40; case-insensitive) over a live range of the main story.
// Adding an existing name moves that bookmark. A bookmark whose text is deleted stays, collapsed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Keeps each bookmark in the document's name table under the document's Sync lock; each
    /// bookmark holds a live main-story range, and using a bookmark after Delete throws.
    /// </summary>
    public class Bookmarks : IEnumerable
    {
        private readonly Document document;

        internal Bookmarks(Document document) => this.document = document;

        private List<Bookmark> Ordered()
        {
            lock (document.Sync)
                return document.BookmarkTable.Values.OrderBy(b => b.Span.S).ThenBy(b => b.Span.E)
                    .ThenBy(b => b.Name, StringComparer.OrdinalIgnoreCase).ToList();
        }

        public int Count { get { lock (document.Sync) return document.BookmarkTable.Count; } }

        /// <summary>By name, or by 1-based index in document order.</summary>
        public Bookmark this[object Index]
        {
            get
            {
                Bookmark found = null;
                // An index counts bookmarks in document order in this stub, unlike Word, whose
                // document Bookmarks collection counts them in alphabetical order.
                if (Index is int i)
                {
                    var all = Ordered();
                    if (i >= 1 && i <= all.Count) found = all[i - 1];
                }
                else if (Index != null)
                {
                    lock (document.Sync) document.BookmarkTable.TryGetValue(Index.ToString(), out found);
                }
                return found ?? throw new COMException("The requested member of the collection does not exist.");
            }
        }

        public bool Exists(string Name)
        {
            lock (document.Sync) return Name != null && document.BookmarkTable.ContainsKey(Name);
        }

        /// <summary>Adds a bookmark over the range (the selection when none is given); an existing name is moved.</summary>
        public Bookmark Add(string Name, object Range = null)
        {
            if (!ValidName(Name)) throw new COMException("Bad bookmark name.");
            Range target;
            if (Range == null || Range is System.Reflection.Missing) target = document.SelectionRange;
            else target = Range as Microsoft.Office.Interop.Word.Range
                ?? throw new COMException("Type mismatch: a bookmark needs a Range.");
            // Word also accepts bookmarks in other stories, such as headers and footnotes; this
            // stub refuses them, and so reports every StoryType as the main story.
            if (target.Story != document.MainStory) throw new COMException("A bookmark must be in the document's text.");
            lock (document.Sync)
            {
                if (document.BookmarkTable.TryGetValue(Name, out Bookmark existing))
                {
                    existing.Span.SetRange(target.S, target.E);
                    return existing;
                }
                var bookmark = new Bookmark(document, Name, new Range(document.MainStory, target.S, target.E));
                document.BookmarkTable[Name] = bookmark;
                return bookmark;
            }
        }

        public Bookmark Add(string Name, ref object Range) => Add(Name, Range);

        private static bool ValidName(string name) =>
            !string.IsNullOrEmpty(name) && name.Length <= 40 && (char.IsLetter(name[0]) || name[0] == '_')
            && name.All(c => char.IsLetterOrDigit(c) || c == '_');

        public IEnumerator GetEnumerator() => Ordered().GetEnumerator();
    }

    public class Bookmark
    {
        private readonly Document document;
        internal readonly Range Span;

        internal Bookmark(Document document, string name, Range span)
        {
            this.document = document;
            Name = name;
            Span = span;
        }

        public string Name { get; }

        private Range Live
        {
            get
            {
                lock (document.Sync)
                    if (!document.BookmarkTable.TryGetValue(Name, out Bookmark b) || b != this)
                        throw new COMException("Object has been deleted.");
                return Span;
            }
        }

        /// <summary>A new range over the bookmark (changing it does not move the bookmark).</summary>
        public Range Range => Live.Duplicate;

        public int Start { get => Live.Start; set => Live.Start = value; }

        public int End { get => Live.End; set => Live.End = value; }

        public bool Empty => Live.Start == Live.End;

        public WdStoryType StoryType => WdStoryType.wdMainTextStory;

        public void Select() => Live.Select();

        public void Delete()
        {
            lock (document.Sync)
            {
                _ = Live;
                document.BookmarkTable.Remove(Name);
            }
        }
    }
}
