// Stand-in for the Word object model (Microsoft.Office.Interop.Word) over an in-memory document; not the vendor's code.
// Fields. A field's code text is not in the main text: it is a story of its own (Field.Code is a range over
// it, with settable text and per-character formatting; the field's Type is read from the code's first word:
// "TA" is wdFieldTOAEntry, "TOA" is wdFieldTOA). In the main text a field has a place, a live range: empty
// for a TA entry (so marking citations moves no position and Range.Text offsets stay those of the visible
// text), the table's text for a TOA field (Field.Result). Deleting text that holds a field's whole place
// (strictly around an empty place) deletes the field.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    public class Fields : IEnumerable
    {
        private readonly Document document;
        private readonly Range scope;

        internal Fields(Document document, Range scope)
        {
            this.document = document;
            this.scope = scope;
        }

        private List<Field> Items()
        {
            lock (document.Sync)
            {
                IEnumerable<Field> all = document.FieldList.OrderBy(f => f.Anchor.S);
                if (scope == null) return all.ToList();
                if (scope.Story != document.MainStory) return new List<Field>();
                int s = scope.S, e = scope.E;
                return all.Where(f => f.Anchor.S == f.Anchor.E
                    ? s <= f.Anchor.S && f.Anchor.S <= e
                    : (s == e ? f.Anchor.S <= s && s < f.Anchor.E : f.Anchor.S < e && s < f.Anchor.E)).ToList();
            }
        }

        public int Count => Items().Count;

        /// <summary>1-based, in document order.</summary>
        public Field this[int Index]
        {
            get
            {
                var items = Items();
                if (Index < 1 || Index > items.Count) throw new COMException("The requested member of the collection does not exist.");
                return items[Index - 1];
            }
        }

        /// <summary>
        /// Adds a field at the range (replacing its text if it is not collapsed). The code is
        /// " {keyword} {Text} " (keyword from Type; none for wdFieldEmpty, when Text starts with it).
        /// A TOA field's result is built at once. PreserveFormatting is accepted and has no effect.
        /// </summary>
        public Field Add(Range Range, object Type = null, object Text = null, object PreserveFormatting = null)
        {
            if (Range == null) throw new ArgumentNullException(nameof(Range));
            if (Range.Story != document.MainStory) throw new COMException("This command is not available.");
            WdFieldType type = Type == null || Type is System.Reflection.Missing ? WdFieldType.wdFieldEmpty : (WdFieldType)Convert.ToInt32(Type);
            string keyword = Field.Keyword(type);
            string text = Text == null || Text is System.Reflection.Missing ? "" : Text.ToString();
            string code = " " + string.Join(" ", new[] { keyword, text.Trim() }.Where(p => !string.IsNullOrEmpty(p))) + " ";

            Field field;
            lock (document.Sync)
            {
                if (Range.S != Range.E) document.MainStory.Replace(Range.S, Range.E, "");
                field = new Field(document, new Range(document.MainStory, Range.S, Range.S), code);
                document.FieldList.Add(field);
            }
            if (field.Type == WdFieldType.wdFieldTOA) field.Update();
            return field;
        }

        public Field Add(Range Range, ref object Type, ref object Text, ref object PreserveFormatting) =>
            Add(Range, Type, Text, PreserveFormatting);

        public IEnumerator GetEnumerator() => Items().GetEnumerator();
    }

    public class Field
    {
        private readonly Document document;
        /// <summary>The field's place in the main story: empty for a TA entry, the result for a TOA field.</summary>
        internal readonly Range Anchor;
        internal readonly Story CodeStory;

        internal Field(Document document, Range anchor, string code)
        {
            this.document = document;
            Anchor = anchor;
            CodeStory = new Story(document, this);
            CodeStory.Replace(0, 0, code);
        }

        internal static string Keyword(WdFieldType type)
        {
            switch (type)
            {
                case WdFieldType.wdFieldTOAEntry: return "TA";
                case WdFieldType.wdFieldTOA: return "TOA";
                default: return null;
            }
        }

        internal string CodeText => CodeStory.AllText;

        public WdFieldType Type
        {
            get
            {
                string first = CodeText.Trim().Split(new[] { ' ', '\t', '\r' }, 2)[0].ToUpperInvariant();
                return first == "TA" ? WdFieldType.wdFieldTOAEntry : first == "TOA" ? WdFieldType.wdFieldTOA : WdFieldType.wdFieldEmpty;
            }
        }

        /// <summary>A range over the whole code text; setting its Text rewrites the code.</summary>
        public Range Code => new Range(CodeStory, 0, CodeStory.Length);

        /// <summary>A range over the field's place in the document (empty for a TA entry).</summary>
        public Range Result => Anchor.Duplicate;

        public void Select() => document.SelectionRange.SetRange(Anchor.S, Anchor.E);

        /// <summary>Rebuilds a TOA field's result from the TA fields; other fields have nothing to update.</summary>
        public bool Update()
        {
            if (Type == WdFieldType.wdFieldTOA) TableBuilder.Update(document, this);
            return true;
        }

        public void Delete()
        {
            lock (document.Sync)
            {
                if (!document.FieldList.Contains(this)) throw new COMException("Object has been deleted.");
                if (Anchor.S != Anchor.E) document.MainStory.Replace(Anchor.S, Anchor.E, "", null, this);
                document.ForgetField(this);
            }
        }
    }
}
