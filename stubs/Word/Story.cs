// Stand-in for the Word object model (Microsoft.Office.Interop.Word) over an in-memory document; not the vendor's code.
//
// The document model behind every other type of the stand-in:
// - A Story is one text buffer: the document's main text story, or the code text of one field. Paragraphs
//   end with '\r' as in Word; a page break is '\f' (Word's character 12). A position is an index into the
//   buffer, so Range.Text offsets and Range.Start/End agree.
// - Each character has a CharFormat (direct character formatting that overrides the paragraph style's font,
//   the highlight, and the name of the paragraph style). A paragraph's style is the style on its characters,
//   set on the whole paragraph at once.
// - Every Range made on a story registers with it. Replace(s, e, text) is the only edit; after it every live
//   range, and so every bookmark, field and the selection, moves as Word's do:
//     a point before s stays; a point at or after e moves by the length change; a start inside the replaced
//     text goes to s and an end inside it goes to the end of the new text, so a range holding the edit grows
//     or shrinks and one around the replaced text covers the new text. Text inserted exactly at a range's
//     start or end is not taken into it (a collapsed range at the insertion point ends up after the text).
//     The range whose Text/InsertBefore/InsertAfter made the edit is then set to cover the new text.
// - New text takes the format of the first replaced character, or, when only inserting, of the character
//   before (the character after at the start of a paragraph).
using System;
using System.Collections.Generic;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    internal sealed class CharFormat : IEquatable<CharFormat>
    {
        internal static readonly CharFormat Default = new CharFormat();

        internal bool? Bold;
        internal bool? Italic;
        internal WdUnderline? Underline;
        internal string FontName;
        internal float? Size;
        internal WdColor? Color;
        internal WdColorIndex Highlight = WdColorIndex.wdNoHighlight;
        internal string ParaStyle = Styles.NormalName;

        internal CharFormat With(Action<CharFormat> change)
        {
            var copy = (CharFormat)MemberwiseClone();
            change(copy);
            return copy;
        }

        public bool Equals(CharFormat o) =>
            o != null && Bold == o.Bold && Italic == o.Italic && Underline == o.Underline && FontName == o.FontName &&
            Size == o.Size && Color == o.Color && Highlight == o.Highlight && ParaStyle == o.ParaStyle;

        public override bool Equals(object obj) => Equals(obj as CharFormat);

        public override int GetHashCode() => (ParaStyle ?? "").GetHashCode() ^ (int)Highlight ^ (Italic == true ? 1 : 0);

        /// <summary>key=value items for the document's side file (only what differs from the default).</summary>
        internal IEnumerable<string> ToItems()
        {
            if (Bold.HasValue) yield return "b=" + (Bold.Value ? 1 : 0);
            if (Italic.HasValue) yield return "i=" + (Italic.Value ? 1 : 0);
            if (Underline.HasValue) yield return "u=" + (int)Underline.Value;
            if (FontName != null) yield return "n=" + FontName;
            if (Size.HasValue) yield return "s=" + Size.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (Color.HasValue) yield return "c=" + (int)Color.Value;
            if (Highlight != WdColorIndex.wdNoHighlight) yield return "h=" + (int)Highlight;
            if (ParaStyle != Styles.NormalName) yield return "p=" + ParaStyle;
        }

        internal static CharFormat FromItems(IEnumerable<string> items)
        {
            var f = new CharFormat();
            foreach (string item in items)
            {
                int eq = item.IndexOf('=');
                if (eq < 1) continue;
                string v = item.Substring(eq + 1);
                switch (item.Substring(0, eq))
                {
                    case "b": f.Bold = v == "1"; break;
                    case "i": f.Italic = v == "1"; break;
                    case "u": f.Underline = (WdUnderline)int.Parse(v); break;
                    case "n": f.FontName = v; break;
                    case "s": f.Size = float.Parse(v, System.Globalization.CultureInfo.InvariantCulture); break;
                    case "c": f.Color = (WdColor)int.Parse(v); break;
                    case "h": f.Highlight = (WdColorIndex)int.Parse(v); break;
                    case "p": f.ParaStyle = v; break;
                }
            }
            return f;
        }
    }

    internal sealed class Story
    {
        internal readonly Document Document;
        /// <summary>The field whose code this story holds; null for the main text story.</summary>
        internal readonly Field OwnerField;

        private readonly StringBuilder text = new StringBuilder();
        private readonly List<CharFormat> formats = new List<CharFormat>();
        private readonly List<WeakReference<Range>> ranges = new List<WeakReference<Range>>();

        internal Story(Document document, Field ownerField)
        {
            Document = document;
            OwnerField = ownerField;
        }

        internal object Sync => Document.Sync;

        internal int Length { get { lock (Sync) return text.Length; } }

        internal int Clamp(int position) => Math.Max(0, Math.Min(position, Length));

        internal string GetText(int start, int end)
        {
            lock (Sync)
            {
                start = Clamp(start);
                end = Math.Max(start, Clamp(end));
                return text.ToString(start, end - start);
            }
        }

        internal string AllText { get { lock (Sync) return text.ToString(); } }

        internal CharFormat FormatAt(int index)
        {
            lock (Sync)
                return index >= 0 && index < formats.Count ? formats[index] : CharFormat.Default;
        }

        internal void SetFormat(int start, int end, Func<CharFormat, CharFormat> change)
        {
            lock (Sync)
            {
                start = Clamp(start);
                end = Clamp(end);
                for (int i = start; i < end; i++)
                    formats[i] = change(formats[i]);
            }
        }

        private int pruneAt = 1024;

        internal void Register(Range range)
        {
            lock (Sync)
            {
                if (ranges.Count >= pruneAt)
                {
                    ranges.RemoveAll(w => !w.TryGetTarget(out _));
                    pruneAt = Math.Max(1024, ranges.Count * 2);
                }
                ranges.Add(new WeakReference<Range>(range));
            }
        }

        /// <summary>The format text inserted at [start, end) takes (see the file header).</summary>
        private CharFormat InheritedFormat(int start, int end)
        {
            if (start < end) return formats[start];
            if (start > 0 && text[start - 1] != '\r') return formats[start - 1];
            if (start < text.Length) return formats[start];
            if (start > 0) return formats[start - 1];
            return CharFormat.Default;
        }

        /// <summary>
        /// Replaces [start, end) by newText (formats: one per character, or inherited when null) and moves every
        /// live range. Fields of the main story whose place lies wholly inside the replaced text go with it,
        /// except <paramref name="keep"/>.
        /// </summary>
        internal void Replace(int start, int end, string newText, IList<CharFormat> newFormats = null, Field keep = null)
        {
            lock (Sync)
            {
                start = Clamp(start);
                end = Math.Max(start, Clamp(end));
                newText = newText ?? "";
                int n = newText.Length, delta = n - (end - start);
                CharFormat inherited = InheritedFormat(start, end);
                List<Field> removed = OwnerField == null ? Document.FieldsRemovedBy(start, end, keep) : null;

                text.Remove(start, end - start).Insert(start, newText);
                formats.RemoveRange(start, end - start);
                var added = new CharFormat[n];
                for (int i = 0; i < n; i++)
                    added[i] = newFormats != null && i < newFormats.Count && newFormats[i] != null ? newFormats[i] : inherited;
                formats.InsertRange(start, added);

                for (int i = ranges.Count - 1; i >= 0; i--)
                {
                    if (!ranges[i].TryGetTarget(out Range r))
                    {
                        ranges.RemoveAt(i);
                        continue;
                    }
                    int s = r.S < start ? r.S : r.S >= end ? r.S + delta : start;
                    int e = r.E <= start ? r.E : r.E >= end ? r.E + delta : start + n;
                    r.S = s;
                    r.E = Math.Max(s, e);
                }

                if (removed != null)
                    foreach (Field f in removed)
                        Document.ForgetField(f);
            }
            if (OwnerField == null) Document.OnTextChanged();
        }

        /// <summary>Paragraph spans [start, end), each end just after its '\r' (the last may lack one).</summary>
        internal List<(int Start, int End)> ParagraphSpans()
        {
            lock (Sync)
            {
                var spans = new List<(int, int)>();
                int s = 0;
                for (int i = 0; i < text.Length; i++)
                {
                    if (text[i] == '\r')
                    {
                        spans.Add((s, i + 1));
                        s = i + 1;
                    }
                }
                if (s < text.Length || spans.Count == 0)
                    spans.Add((s, text.Length));
                return spans;
            }
        }

        /// <summary>The paragraphs that [start, end) touches; a collapsed range touches the one it sits in.</summary>
        internal List<(int Start, int End)> ParagraphSpans(int start, int end)
        {
            var all = ParagraphSpans();
            var result = new List<(int, int)>();
            foreach (var p in all)
                if (start == end ? p.Start <= start && start < p.End : p.Start < end && start < p.End)
                    result.Add(p);
            if (result.Count == 0)
                result.Add(all[all.Count - 1]);
            return result;
        }

        /// <summary>1-based page of a position: one more than the page breaks ('\f') before it.</summary>
        internal int PageAt(int position)
        {
            lock (Sync)
            {
                int page = 1;
                for (int i = 0; i < position && i < text.Length; i++)
                    if (text[i] == '\f') page++;
                return page;
            }
        }
    }
}
