// Stand-in for the Word object model (Microsoft.Office.Interop.Word) over an in-memory document; not the vendor's code.
// Styles, Style, Font and ParagraphFormat. A document has the paragraph styles "Normal", "Heading 1",
// "TOA Heading" and "Table of Authorities". Text takes the font of its paragraph style unless it has direct
// formatting. Font.Bold/Italic read as Word's COM booleans: -1 (true), 0 (false), 9999999 (mixed); any
// non-zero value sets them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    public class Styles : IEnumerable
    {
        internal const string NormalName = "Normal";

        private readonly List<Style> styles = new List<Style>();

        /// <summary>
        /// Only these four paragraph styles exist in this stub, whereas Word's Styles collection
        /// also holds many other built-in paragraph, character, table and list styles.
        /// </summary>
        internal Styles()
        {
            styles.Add(new Style(NormalName, "Times New Roman", 12f, bold: false));
            styles.Add(new Style("Heading 1", "Times New Roman", 14f, bold: true) { ParagraphFormat = { SpaceBefore = 12f, SpaceAfter = 3f } });
            styles.Add(new Style("TOA Heading", "Times New Roman", 12f, bold: true) { ParagraphFormat = { SpaceBefore = 6f } });
            styles.Add(new Style("Table of Authorities", "Times New Roman", 12f, bold: false) { ParagraphFormat = { LeftIndent = 12f, FirstLineIndent = -12f } });
        }

        public int Count => styles.Count;

        /// <summary>By name, or by 1-based index.</summary>
        public Style this[object Index]
        {
            get
            {
                // An int is read only as a 1-based position here, so a WdBuiltinStyle constant
                // such as wdStyleNormal (-1) throws, whereas Word accepts those constants as well.
                Style s = Index is int i ? (i >= 1 && i <= styles.Count ? styles[i - 1] : null) : Get(Index?.ToString());
                return s ?? throw new COMException("The requested member of the collection does not exist.");
            }
        }

        internal Style Get(string name) =>
            name == null ? null : styles.Find(s => string.Equals(s.NameLocal, name, StringComparison.OrdinalIgnoreCase));

        internal Style Normal => Get(NormalName);

        public IEnumerator GetEnumerator() => styles.GetEnumerator();
    }

    public class Style
    {
        internal string FontName;
        internal float Size;
        internal bool Bold, Italic;
        internal WdUnderline Underline = WdUnderline.wdUnderlineNone;
        internal WdColor Color = WdColor.wdColorAutomatic;

        internal Style(string name, string fontName, float size, bool bold)
        {
            NameLocal = name;
            FontName = fontName;
            Size = size;
            Bold = bold;
        }

        public string NameLocal { get; }

        public WdStyleType Type => WdStyleType.wdStyleTypeParagraph;

        public Font Font => new Font(this);

        public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();
    }

    /// <summary>Paragraph settings of a style; lengths in points.</summary>
    public class ParagraphFormat
    {
        public float SpaceBefore { get; set; }
        public float SpaceAfter { get; set; }
        public float LeftIndent { get; set; }
        public float RightIndent { get; set; }
        public float FirstLineIndent { get; set; }
        public WdParagraphAlignment Alignment { get; set; } = WdParagraphAlignment.wdAlignParagraphLeft;
        public WdLineSpacing LineSpacingRule { get; set; } = WdLineSpacing.wdLineSpaceSingle;
    }

    /// <summary>The font of a range (read from and written to its characters) or of a style.</summary>
    public class Font
    {
        private const int True = -1, False = 0, Undefined = WdConstants.wdUndefined;

        private readonly Range range;
        private readonly Style style;

        internal Font(Range range) => this.range = range;

        internal Font(Style style) => this.style = style;

        /// <summary>One value if every character of the range gives it, else <paramref name="mixed"/>.</summary>
        internal T Uniform<T>(Func<CharFormat, T> pick, T mixed) => Effective((f, s) => pick(f), mixed);

        private T Effective<T>(Func<CharFormat, Style, T> pick, T mixed)
        {
            Story story = range.Story;
            Styles styles = story.Document.Styles;
            lock (story.Sync)
            {
                int s = range.S, e = range.E;
                if (s == e)
                {
                    s = s > 0 ? s - 1 : s;
                    e = s + 1;
                }
                bool first = true;
                T value = default(T);
                for (int i = s; i < e; i++)
                {
                    CharFormat f = story.FormatAt(i);
                    T v = pick(f, styles.Get(f.ParaStyle) ?? styles.Normal);
                    if (first) { value = v; first = false; }
                    else if (!EqualityComparer<T>.Default.Equals(value, v)) return mixed;
                }
                return value;
            }
        }

        private void Apply(Action<CharFormat> change) =>
            range.Story.SetFormat(range.S, range.E, f => f.With(change));

        private static int ToInt(bool b) => b ? True : False;

        public string Name
        {
            get => style != null ? style.FontName : Effective((f, s) => f.FontName ?? s.FontName, "");
            set { if (style != null) style.FontName = value; else Apply(c => c.FontName = value); }
        }

        public float Size
        {
            get => style != null ? style.Size : Effective((f, s) => f.Size ?? s.Size, (float)Undefined);
            set { if (style != null) style.Size = value; else Apply(c => c.Size = value); }
        }

        public int Bold
        {
            get => style != null ? ToInt(style.Bold) : Effective((f, s) => ToInt(f.Bold ?? s.Bold), Undefined);
            // Any non-zero value turns the attribute on, so wdToggle (9999998) sets it true here,
            // whereas Word flips the current state.
            set { bool b = value != 0; if (style != null) style.Bold = b; else Apply(c => c.Bold = b); }
        }

        public int Italic
        {
            get => style != null ? ToInt(style.Italic) : Effective((f, s) => ToInt(f.Italic ?? s.Italic), Undefined);
            set { bool b = value != 0; if (style != null) style.Italic = b; else Apply(c => c.Italic = b); }
        }

        public WdUnderline Underline
        {
            get => style != null ? style.Underline : Effective((f, s) => f.Underline ?? s.Underline, (WdUnderline)Undefined);
            set { if (style != null) style.Underline = value; else Apply(c => c.Underline = value); }
        }

        public WdColor Color
        {
            get => style != null ? style.Color : Effective((f, s) => f.Color ?? s.Color, (WdColor)Undefined);
            set { if (style != null) style.Color = value; else Apply(c => c.Color = value); }
        }
    }
}
