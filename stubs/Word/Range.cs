// Stand-in for the Word object model (Microsoft.Office.Interop.Word) over an in-memory document; not the vendor's code.
// Range: a live span [Start, End) of one story (see Story.cs for how edits move it), with text, formatting,
// paragraph style, fields and Find.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    public class Range
    {
        internal readonly Story Story;
        // Kept up to date by Story.Replace.
        internal int S, E;

        internal Range(Story story, int start, int end)
        {
            Story = story;
            S = story.Clamp(Math.Min(start, end));
            E = story.Clamp(Math.Max(start, end));
            story.Register(this);
        }

        public Document Document => Story.Document;

        /// <summary>Code ranges of fields report the story the field sits in.</summary>
        public WdStoryType StoryType => WdStoryType.wdMainTextStory;

        /// <summary>Setting Start past End moves End along, as Word does.</summary>
        public int Start
        {
            get { lock (Story.Sync) return S; }
            set { lock (Story.Sync) { S = Story.Clamp(value); if (E < S) E = S; } }
        }

        /// <summary>Setting End before Start moves Start along, as Word does.</summary>
        public int End
        {
            get { lock (Story.Sync) return E; }
            set { lock (Story.Sync) { E = Story.Clamp(value); if (S > E) S = E; } }
        }

        public void SetRange(int Start, int End)
        {
            lock (Story.Sync)
            {
                S = Story.Clamp(Math.Min(Start, End));
                E = Story.Clamp(Math.Max(Start, End));
            }
        }

        /// <summary>Setting the text replaces the range's text; the range then covers the new text.</summary>
        public string Text
        {
            get { lock (Story.Sync) return Story.GetText(S, E); }
            set
            {
                lock (Story.Sync)
                {
                    int s = S;
                    Story.Replace(S, E, value);
                    S = s;
                    E = s + (value ?? "").Length;
                }
            }
        }

        public Range Duplicate => new Range(Story, S, E);

        /// <summary>Getting gives the range (text with its formatting); setting copies the source's text and formatting in.</summary>
        public Range FormattedText
        {
            get => Duplicate;
            set
            {
                if (value == null) throw new ArgumentNullException(nameof(value));
                lock (Story.Sync)
                {
                    string t = value.Text;
                    var f = new List<CharFormat>(t.Length);
                    for (int i = 0; i < t.Length; i++) f.Add(value.Story.FormatAt(value.S + i));
                    int s = S;
                    Story.Replace(S, E, t, f);
                    S = s;
                    E = s + t.Length;
                }
            }
        }

        public void InsertBefore(string Text)
        {
            lock (Story.Sync)
            {
                int s = S, e = E, n = (Text ?? "").Length;
                Story.Replace(s, s, Text);
                S = s;
                E = e + n;
            }
        }

        public void InsertAfter(string Text)
        {
            lock (Story.Sync)
            {
                int s = S, e = E, n = (Text ?? "").Length;
                Story.Replace(e, e, Text);
                S = s;
                E = e + n;
            }
        }

        /// <summary>Deletes the range's text, or the next character when the range is collapsed; returns how many were deleted (0 or 1 unit).</summary>
        public int Delete()
        {
            lock (Story.Sync)
            {
                int s = S, e = E == S ? Math.Min(S + 1, Story.Length) : E;
                if (e == s) return 0;
                Story.Replace(s, e, "");
                return 1;
            }
        }

        public void Collapse(object Direction = null)
        {
            bool toEnd = Direction is WdCollapseDirection d ? d == WdCollapseDirection.wdCollapseEnd
                : Direction is int i && i == (int)WdCollapseDirection.wdCollapseEnd;
            lock (Story.Sync)
            {
                if (toEnd) S = E; else E = S;
            }
        }

        public void Collapse(ref object Direction) => Collapse(Direction);

        /// <summary>Makes this range the document's selection (a field code range selects its field's place).</summary>
        public void Select()
        {
            if (Story.OwnerField != null)
                Story.OwnerField.Select();
            else
                Document.SelectionRange.SetRange(S, E);
        }

        public Font Font => new Font(this);

        public int Bold { get => Font.Bold; set => Font.Bold = value; }

        public int Italic { get => Font.Italic; set => Font.Italic = value; }

        public WdUnderline Underline { get => Font.Underline; set => Font.Underline = value; }

        public WdColorIndex HighlightColorIndex
        {
            get => (WdColorIndex)Font.Uniform(f => (int)f.Highlight, WdConstants.wdUndefined);
            set => Story.SetFormat(S, E, f => f.With(c => c.Highlight = value));
        }

        /// <summary>The paragraph style (a Style) of the first paragraph; set with a Style or a style name.</summary>
        public object Style
        {
            get
            {
                var p = Story.ParagraphSpans(S, E)[0];
                int mark = Math.Max(p.Start, p.End - 1);
                return Document.Styles.Get(Story.FormatAt(mark).ParaStyle);
            }
            set => SetParagraphStyle(value);
        }

        internal void SetParagraphStyle(object style)
        {
            string name = style is Style st ? st.NameLocal : style?.ToString();
            Style found = Document.Styles.Get(name)
                ?? throw new COMException("The requested member of the collection does not exist.");
            lock (Story.Sync)
                foreach (var p in Story.ParagraphSpans(S, E))
                    Story.SetFormat(p.Start, p.End, f => f.With(c => c.ParaStyle = found.NameLocal));
        }

        public Paragraphs Paragraphs => new Paragraphs(this);

        /// <summary>Fields whose place lies in this range (a TA field's empty place counts at either edge).</summary>
        public Fields Fields => new Fields(Document, this);

        public Find Find => new Find(this);

        /// <summary>Page information: pages are counted from page breaks ('\f'); a document opened from plain text is one section.</summary>
        public object Information(WdInformation Type)
        {
            Range main = Story.OwnerField != null ? Story.OwnerField.Anchor : this;
            switch (Type)
            {
                case WdInformation.wdActiveEndPageNumber: return main.Story.PageAt(main.E);
                case WdInformation.wdNumberOfPagesInDocument: return main.Story.PageAt(main.Story.Length);
                case WdInformation.wdActiveEndSectionNumber: return 1;
                default: throw new NotSupportedException("The Word stand-in does not provide " + Type + ".");
            }
        }
    }

    public class Replacement
    {
        public string Text { get; set; } = "";
    }

    /// <summary>
    /// Plain-text find (and replace) over the range: Word's "^p", "^t" and "^^" are understood. A collapsed range
    /// searches from its point to the end (or start) of the story, wrapping if Wrap is wdFindContinue; a wider
    /// range searches only inside itself. A found match becomes the range.
    /// </summary>
    public class Find
    {
        private readonly Range range;

        internal Find(Range range) => this.range = range;

        public string Text { get; set; } = "";
        public Replacement Replacement { get; } = new Replacement();
        public bool MatchCase { get; set; }
        public bool MatchWholeWord { get; set; }
        public bool Forward { get; set; } = true;
        public WdFindWrap Wrap { get; set; } = WdFindWrap.wdFindStop;

        public bool Execute(object FindText = null, object MatchCase = null, object MatchWholeWord = null,
            object MatchWildcards = null, object MatchSoundsLike = null, object MatchAllWordForms = null,
            object Forward = null, object Wrap = null, object Format = null, object ReplaceWith = null,
            object Replace = null)
        {
            if (IsTrue(MatchWildcards) || IsTrue(MatchSoundsLike) || IsTrue(MatchAllWordForms))
                throw new NotSupportedException("The Word stand-in finds plain text only.");
            if (FindText is string ft) Text = ft;
            if (MatchCase is bool mc) this.MatchCase = mc;
            if (MatchWholeWord is bool mw) this.MatchWholeWord = mw;
            if (Forward is bool fw) this.Forward = fw;
            if (Wrap != null && !(Wrap is System.Reflection.Missing)) this.Wrap = (WdFindWrap)Convert.ToInt32(Wrap);
            if (ReplaceWith is string rw) Replacement.Text = rw;
            WdReplace mode = Replace == null || Replace is System.Reflection.Missing ? WdReplace.wdReplaceNone : (WdReplace)Convert.ToInt32(Replace);

            string what = Special(Text);
            if (what.Length == 0) return false;
            string with = Special(Replacement.Text);
            Story story = range.Story;
            lock (story.Sync)
            {
                bool collapsed = range.S == range.E;
                int from = collapsed ? (this.Forward ? range.S : 0) : range.S;
                int to = collapsed ? (this.Forward ? story.Length : range.S) : range.E;

                if (mode == WdReplace.wdReplaceAll)
                {
                    bool any = false;
                    int at = from;
                    while (true)
                    {
                        int hit = Search(story, what, at, to, true);
                        if (hit < 0) break;
                        story.Replace(hit, hit + what.Length, with);
                        any = true;
                        at = hit + with.Length;
                        to += with.Length - what.Length;
                    }
                    return any;
                }

                int found = Search(story, what, from, to, this.Forward);
                if (found < 0 && collapsed && this.Wrap == WdFindWrap.wdFindContinue)
                    found = this.Forward ? Search(story, what, 0, story.Length, true) : Search(story, what, 0, story.Length, false);
                if (found < 0) return false;

                range.S = found;
                range.E = found + what.Length;
                if (mode == WdReplace.wdReplaceOne)
                    range.Text = with;
                return true;
            }
        }

        private static bool IsTrue(object o) => o is bool b && b;

        private static string Special(string s) =>
            (s ?? "").Replace("^^", "\u0001").Replace("^p", "\r").Replace("^t", "\t").Replace("\u0001", "^");

        private int Search(Story story, string what, int from, int to, bool forward)
        {
            string hay = story.GetText(from, to);
            var cmp = MatchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            int i = forward ? hay.IndexOf(what, cmp) : hay.LastIndexOf(what, cmp);
            while (i >= 0)
            {
                if (!MatchWholeWord || IsWholeWord(hay, i, what.Length, story, from))
                    return from + i;
                i = forward
                    ? (i + 1 <= hay.Length - what.Length ? hay.IndexOf(what, i + 1, cmp) : -1)
                    : (i > 0 ? hay.LastIndexOf(what, Math.Min(hay.Length - 1, i + what.Length - 2), cmp) : -1);
            }
            return -1;
        }

        private static bool IsWholeWord(string hay, int i, int length, Story story, int offset)
        {
            string all = story.AllText;
            int s = offset + i, e = s + length;
            bool before = s == 0 || !char.IsLetterOrDigit(all[s - 1]);
            bool after = e >= all.Length || !char.IsLetterOrDigit(all[e]);
            return before && after;
        }
    }
}
