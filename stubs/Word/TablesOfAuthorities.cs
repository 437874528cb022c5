// Stand-in for the Word object model (Microsoft.Office.Interop.Word) over an in-memory document; not the vendor's code.
// Table of authorities. A table is a TOA field ({ TOA \h \c "n" \p }) whose result, in the main text, is built
// from the document's TA fields ({ TA \l "long citation" \s "short" \c n }; a TA field with only \s adds its
// page to the entry with that short citation):
//   [category name, style "TOA Heading", when \h]
//   long citation<TAB>pages    (style "Table of Authorities"; entries sorted by long citation; pages from
//                               page breaks '\f'; "passim" for five pages or more when \p; the long
//                               citation keeps the TA code's character formatting unless \f)
// \c 0 takes every category in turn. With no entries the result is "No table of authorities entries found."
// Categories 1 to 16 carry Word's default names and are renamed through TablesOfAuthoritiesCategories.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Exposes fewer members than Word's table of authorities objects: a table offers only Range,
    /// Category, Passim, Update and Delete. Add throws NotSupportedException for the bookmark,
    /// sequence-name and separator arguments, all of which Word accepts.
    /// </summary>
    public class TablesOfAuthorities : IEnumerable
    {
        private readonly Document document;

        internal TablesOfAuthorities(Document document) => this.document = document;

        private List<TableOfAuthorities> Items() =>
            document.Fields.Cast<Field>().Where(f => f.Type == WdFieldType.wdFieldTOA).Select(f => new TableOfAuthorities(f)).ToList();

        public int Count => Items().Count;

        /// <summary>1-based, in document order.</summary>
        public TableOfAuthorities this[int Index]
        {
            get
            {
                var items = Items();
                if (Index < 1 || Index > items.Count) throw new COMException("The requested member of the collection does not exist.");
                return items[Index - 1];
            }
        }

        /// <summary>
        /// Inserts a table at the range (Word's parameter order). Category (default 1; 0 = all), Passim (default
        /// false), KeepEntryFormatting (default true) and IncludeCategoryHeader (default true) are honoured; the
        /// separators, Bookmark and IncludeSequenceName are not provided by the stand-in.
        /// </summary>
        public TableOfAuthorities Add(Range Range, object Category = null, object Bookmark = null, object Passim = null,
            object KeepEntryFormatting = null, object Separator = null, object IncludeSequenceName = null,
            object EntrySeparator = null, object PageRangeSeparator = null, object IncludeCategoryHeader = null,
            object PageNumberSeparator = null)
        {
            foreach (object unsupported in new[] { Bookmark, Separator, IncludeSequenceName, EntrySeparator, PageRangeSeparator, PageNumberSeparator })
                if (Given(unsupported)) throw new NotSupportedException("The Word stand-in builds tables without bookmarks, sequences or custom separators.");
            int category = Given(Category) ? Convert.ToInt32(Category) : 1;
            var code = new List<string>();
            if (!Given(IncludeCategoryHeader) || Convert.ToBoolean(IncludeCategoryHeader)) code.Add("\\h");
            code.Add("\\c \"" + category + "\"");
            if (Given(Passim) && Convert.ToBoolean(Passim)) code.Add("\\p");
            if (Given(KeepEntryFormatting) && !Convert.ToBoolean(KeepEntryFormatting)) code.Add("\\f");
            return new TableOfAuthorities(document.Fields.Add(Range, WdFieldType.wdFieldTOA, string.Join(" ", code)));
        }

        private static bool Given(object o) => o != null && !(o is System.Reflection.Missing);

        public IEnumerator GetEnumerator() => Items().GetEnumerator();
    }

    public class TableOfAuthorities
    {
        internal TableOfAuthorities(Field field) => Field = field;

        internal Field Field { get; }

        /// <summary>The table's text in the document.</summary>
        public Range Range => Field.Result;

        public int Category
        {
            get
            {
                var sw = FieldSwitches.Parse(Field.CodeText);
                return sw.TryGetValue('c', out var c) && int.TryParse(c.Value, out int n) ? n : 0;
            }
        }

        /// <summary>"passim" for five pages or more (the \p switch); setting it rewrites the field code.</summary>
        public bool Passim
        {
            get => FieldSwitches.Parse(Field.CodeText).ContainsKey('p');
            set { if (value != Passim) Field.Code.Text = value ? Field.CodeText + " \\p" : Field.CodeText.Replace(" \\p", ""); }
        }

        public void Update() => Field.Update();

        public void Delete() => Field.Delete();
    }

    public class TablesOfAuthoritiesCategories : IEnumerable
    {
        private readonly Document document;

        internal TablesOfAuthoritiesCategories(Document document) => this.document = document;

        public int Count => Document.CategoryCount;

        /// <summary>By number 1 to 16, or by name.</summary>
        public TableOfAuthoritiesCategory this[object Index]
        {
            get
            {
                int i = Index is int n ? n : Array.FindIndex(document.CategoryNames, x => x == Index?.ToString()) + 1;
                if (i < 1 || i > Document.CategoryCount) throw new COMException("The requested member of the collection does not exist.");
                return new TableOfAuthoritiesCategory(document, i);
            }
        }

        public IEnumerator GetEnumerator() =>
            Enumerable.Range(1, Document.CategoryCount).Select(i => new TableOfAuthoritiesCategory(document, i)).GetEnumerator();
    }

    public class TableOfAuthoritiesCategory
    {
        private readonly Document document;

        internal TableOfAuthoritiesCategory(Document document, int index)
        {
            this.document = document;
            Index = index;
        }

        public int Index { get; }

        public string Name
        {
            get { lock (document.Sync) return document.CategoryNames[Index - 1]; }
            set { lock (document.Sync) document.CategoryNames[Index - 1] = value ?? ""; }
        }
    }

    /// <summary>Reads field switches: \x "quoted argument" (\" and \\ escape), \x bare-argument, or a bare \x flag.</summary>
    internal static class FieldSwitches
    {
        internal struct Switch
        {
            internal string Value;
            /// <summary>For each character of Value, its index in the code text.</summary>
            internal List<int> At;
        }

        internal static Dictionary<char, Switch> Parse(string code)
        {
            var result = new Dictionary<char, Switch>();
            int i = 0;
            SkipSpace(code, ref i);
            while (i < code.Length && !char.IsWhiteSpace(code[i])) i++; // the keyword
            while (true)
            {
                SkipSpace(code, ref i);
                if (i >= code.Length) break;
                if (code[i] == '\\' && i + 1 < code.Length && char.IsLetter(code[i + 1]))
                {
                    char name = char.ToLowerInvariant(code[i + 1]);
                    i += 2;
                    SkipSpace(code, ref i);
                    var sw = new Switch { At = new List<int>() };
                    var value = new System.Text.StringBuilder();
                    if (i < code.Length && code[i] == '"')
                    {
                        i++;
                        while (i < code.Length && code[i] != '"')
                        {
                            if (code[i] == '\\' && i + 1 < code.Length && (code[i + 1] == '"' || code[i + 1] == '\\')) i++;
                            value.Append(code[i]);
                            sw.At.Add(i);
                            i++;
                        }
                        i++;
                        sw.Value = value.ToString();
                    }
                    else if (i < code.Length && code[i] != '\\')
                    {
                        while (i < code.Length && !char.IsWhiteSpace(code[i]))
                        {
                            value.Append(code[i]);
                            sw.At.Add(i);
                            i++;
                        }
                        sw.Value = value.ToString();
                    }
                    if (!result.ContainsKey(name)) result[name] = sw;
                }
                else
                {
                    while (i < code.Length && !char.IsWhiteSpace(code[i])) i++;
                }
            }
            return result;
        }

        private static void SkipSpace(string s, ref int i)
        {
            while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
        }
    }

    internal static class TableBuilder
    {
        private const string HeadingStyle = "TOA Heading", EntryStyle = "Table of Authorities";

        private sealed class Entry
        {
            internal string Long, Short;
            internal List<CharFormat> Formats;
            internal readonly SortedSet<int> Pages = new SortedSet<int>();
        }

        internal static void Update(Document document, Field table)
        {
            lock (document.Sync)
            {
                Story main = document.MainStory;
                var toa = FieldSwitches.Parse(table.CodeText);
                int wanted = toa.TryGetValue('c', out var c) && int.TryParse(c.Value, out int n) ? n : 0;
                bool header = toa.ContainsKey('h'), passim = toa.ContainsKey('p'), keep = !toa.ContainsKey('f');

                var byCategory = new Dictionary<int, List<Entry>>();
                var shortOnly = new List<(int Category, string Short, int Page)>();
                foreach (Field f in document.FieldList.OrderBy(f => f.Anchor.S))
                {
                    if (f.Type != WdFieldType.wdFieldTOAEntry) continue;
                    var ta = FieldSwitches.Parse(f.CodeText);
                    int category = ta.TryGetValue('c', out var tc) && int.TryParse(tc.Value, out int tn) ? tn : 1;
                    int page = main.PageAt(f.Anchor.S);
                    if (!byCategory.TryGetValue(category, out var list)) byCategory[category] = list = new List<Entry>();
                    if (ta.TryGetValue('l', out var l) && l.Value != null)
                    {
                        Entry entry = list.Find(x => x.Long == l.Value);
                        if (entry == null)
                        {
                            entry = new Entry
                            {
                                Long = l.Value,
                                Short = ta.TryGetValue('s', out var s) && s.Value != null ? s.Value : l.Value,
                                Formats = l.At.Select(i => f.CodeStory.FormatAt(i)).ToList(),
                            };
                            list.Add(entry);
                        }
                        entry.Pages.Add(page);
                    }
                    else if (ta.TryGetValue('s', out var s) && s.Value != null)
                    {
                        shortOnly.Add((category, s.Value, page));
                    }
                }
                foreach (var r in shortOnly)
                    if (byCategory.TryGetValue(r.Category, out var list))
                        list.Find(x => x.Short == r.Short)?.Pages.Add(r.Page);

                var text = new System.Text.StringBuilder();
                var formats = new List<CharFormat>();
                void Add(string s, CharFormat f)
                {
                    text.Append(s);
                    for (int i = 0; i < s.Length; i++) formats.Add(f);
                }
                CharFormat headingFormat = CharFormat.Default.With(x => x.ParaStyle = HeadingStyle);
                CharFormat entryFormat = CharFormat.Default.With(x => x.ParaStyle = EntryStyle);

                IEnumerable<int> categories = wanted == 0 ? Enumerable.Range(1, Document.CategoryCount) : new[] { wanted };
                foreach (int category in categories)
                {
                    if (!byCategory.TryGetValue(category, out var list) || list.All(x => x.Pages.Count == 0)) continue;
                    if (header && category >= 1 && category <= Document.CategoryCount)
                        Add(document.CategoryNames[category - 1] + "\r", headingFormat);
                    foreach (Entry entry in list.OrderBy(x => x.Long, StringComparer.InvariantCultureIgnoreCase))
                    {
                        for (int i = 0; i < entry.Long.Length; i++)
                        {
                            text.Append(entry.Long[i]);
                            formats.Add(keep ? entry.Formats[i].With(x => x.ParaStyle = EntryStyle) : entryFormat);
                        }
                        string pages = passim && entry.Pages.Count >= 5
                            ? "passim"
                            : string.Join(", ", entry.Pages.Select(p => p.ToString(CultureInfo.InvariantCulture)));
                        Add("\t" + pages + "\r", entryFormat);
                    }
                }
                if (text.Length == 0)
                    Add("No table of authorities entries found.\r", entryFormat);

                int start = table.Anchor.S;
                main.Replace(start, table.Anchor.E, text.ToString(), formats, table);
                table.Anchor.S = start;
                table.Anchor.E = start + text.Length;
            }
        }
    }
}
