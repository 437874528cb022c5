// Stand-in for the Word object model (Microsoft.Office.Interop.Word) over an in-memory document; not the vendor's code.
// Document: the main text story (see Story.cs), selection, bookmarks, fields, styles, variables and TOA
// categories. Opened from a plain text file, a paragraph a line ('\f' in a line is a page break); the text
// always ends with a paragraph mark. Save/SaveAs write the text back the same way and, beside it in
// "<file>.word", what plain text cannot hold: variables, renamed TOA categories, bookmarks, fields (place
// and code) and character formatting, one tab-separated record a line. Opening reads that file back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public class Document
    {
        internal const int CategoryCount = 16;
        private static readonly string[] DefaultCategoryNames =
        {
            "Cases", "Statutes", "Other Authorities", "Rules", "Treatises", "Regulations", "Constitutional Provisions",
            "8", "9", "10", "11", "12", "13", "14", "15", "16",
        };

        internal readonly object Sync = new object();
        internal readonly Story MainStory;
        internal readonly Range SelectionRange;
        internal readonly Dictionary<string, Bookmark> BookmarkTable = new Dictionary<string, Bookmark>(StringComparer.OrdinalIgnoreCase);
        internal readonly List<Field> FieldList = new List<Field>();
        internal readonly List<Variable> VariableList = new List<Variable>();
        internal readonly string[] CategoryNames = (string[])DefaultCategoryNames.Clone();

        internal Document(Application application, string fullName, string text)
        {
            Application = application;
            FullName = fullName;
            MainStory = new Story(this, null);
            MainStory.Replace(0, 0, text);
            SelectionRange = new Range(MainStory, 0, 0);
        }

        public Application Application { get; }

        public string FullName { get; private set; }

        public string Name => System.IO.Path.GetFileName(FullName);

        public string Path => System.IO.Path.GetDirectoryName(FullName);

        /// <summary>The whole main text.</summary>
        public Range Content => new Range(MainStory, 0, MainStory.Length);

        /// <summary>A range of the main text (defaults: 0 and the end).</summary>
        public Range Range(object Start = null, object End = null)
        {
            int s = Start == null || Start is System.Reflection.Missing ? 0 : Convert.ToInt32(Start);
            int e = End == null || End is System.Reflection.Missing ? MainStory.Length : Convert.ToInt32(End);
            return new Range(MainStory, s, e);
        }

        public Bookmarks Bookmarks => new Bookmarks(this);

        public Fields Fields => new Fields(this, null);

        public Styles Styles { get; } = new Styles();

        public Paragraphs Paragraphs => new Paragraphs(Content);

        public Variables Variables => new Variables(this);

        public StoryRanges StoryRanges => new StoryRanges(this);

        public TablesOfAuthorities TablesOfAuthorities => new TablesOfAuthorities(this);

        public TablesOfAuthoritiesCategories TablesOfAuthoritiesCategories => new TablesOfAuthoritiesCategories(this);

        /// <summary>Raised after the main text changes, so the host example can show it again (Word redraws itself).</summary>
        internal event EventHandler TextChanged;

        internal void OnTextChanged() => TextChanged?.Invoke(this, EventArgs.Empty);

        public void Activate() => Application.Active = this;

        /// <summary>
        /// Writes the text as plain text plus a side file, not as a Word file format as Word does.
        /// </summary>
        public void Save() => Write(FullName);

        /// <summary>
        /// Only the file name is taken, where Word's SaveAs also has optional arguments such as
        /// FileFormat. The text is written as plain text whatever the extension.
        /// </summary>
        public void SaveAs(object FileName)
        {
            string path = System.IO.Path.GetFullPath(FileName?.ToString() ?? throw new ArgumentNullException(nameof(FileName)));
            Write(path);
            FullName = path;
        }

        /// <summary>Fields that replacing [start, end) deletes: their whole place lies in it (strictly around an empty place).</summary>
        internal List<Field> FieldsRemovedBy(int start, int end, Field keep)
        {
            if (start == end) return null;
            return FieldList.Where(f => f != keep && (f.Anchor.S == f.Anchor.E
                ? start < f.Anchor.S && f.Anchor.S < end
                : start <= f.Anchor.S && f.Anchor.E <= end && end - start > f.Anchor.E - f.Anchor.S)).ToList();
        }

        internal void ForgetField(Field field) => FieldList.Remove(field);

        // ---- reading and writing ----

        internal static string SideFile(string path) => path + ".word";

        internal static Document Load(Application application, string path)
        {
            string text = File.ReadAllText(path).Replace("\r\n", "\r").Replace('\n', '\r');
            if (!text.EndsWith("\r")) text += "\r";
            var document = new Document(application, path, text);
            string side = SideFile(path);
            if (File.Exists(side))
                document.ReadSide(File.ReadAllLines(side, Encoding.UTF8));
            return document;
        }

        private void ReadSide(string[] lines)
        {
            var fields = new List<Field>();
            foreach (string line in lines)
            {
                string[] p = line.Split('\t').Select(Unescape).ToArray();
                switch (p[0])
                {
                    case "variable":
                        VariableList.Add(new Variable(this, p[1]) { Value = p[2] });
                        break;
                    case "category":
                        CategoryNames[int.Parse(p[1]) - 1] = p[2];
                        break;
                    case "bookmark":
                        BookmarkTable[p[1]] = new Bookmark(this, p[1], new Range(MainStory, int.Parse(p[2]), int.Parse(p[3])));
                        break;
                    case "field":
                        var field = new Field(this, new Range(MainStory, int.Parse(p[1]), int.Parse(p[2])), p[3]);
                        FieldList.Add(field);
                        fields.Add(field);
                        break;
                    case "codeformat":
                        var f = CharFormat.FromItems(p.Skip(4));
                        fields[int.Parse(p[1])].CodeStory.SetFormat(int.Parse(p[2]), int.Parse(p[3]), _ => f);
                        break;
                    case "format":
                        var mf = CharFormat.FromItems(p.Skip(3));
                        MainStory.SetFormat(int.Parse(p[1]), int.Parse(p[2]), _ => mf);
                        break;
                }
            }
        }

        private void Write(string path)
        {
            var side = new List<string>();
            string text;
            lock (Sync)
            {
                text = MainStory.AllText;
                foreach (Variable v in VariableList)
                    side.Add(Record("variable", v.Name, v.Value));
                for (int i = 0; i < CategoryCount; i++)
                    if (CategoryNames[i] != DefaultCategoryNames[i])
                        side.Add(Record("category", (i + 1).ToString(), CategoryNames[i]));
                foreach (Bookmark b in BookmarkTable.Values)
                    side.Add(Record("bookmark", b.Name, b.Span.S.ToString(), b.Span.E.ToString()));
                for (int i = 0; i < FieldList.Count; i++)
                {
                    Field f = FieldList[i];
                    side.Add(Record("field", f.Anchor.S.ToString(), f.Anchor.E.ToString(), f.CodeText));
                    foreach (var run in Runs(f.CodeStory))
                        side.Add(Record(new[] { "codeformat", i.ToString(), run.Start.ToString(), run.End.ToString() }.Concat(run.Format.ToItems())));
                }
                foreach (var run in Runs(MainStory))
                    side.Add(Record(new[] { "format", run.Start.ToString(), run.End.ToString() }.Concat(run.Format.ToItems())));
            }

            File.WriteAllText(path, text.Replace("\r", Environment.NewLine), new UTF8Encoding(false));
            string sideFile = SideFile(path);
            if (side.Count > 0) File.WriteAllLines(sideFile, side, new UTF8Encoding(false));
            else if (File.Exists(sideFile)) File.Delete(sideFile);
        }

        private static IEnumerable<(int Start, int End, CharFormat Format)> Runs(Story story)
        {
            int length = story.Length, start = 0;
            for (int i = 1; i <= length; i++)
            {
                if (i < length && story.FormatAt(i).Equals(story.FormatAt(start))) continue;
                if (!story.FormatAt(start).Equals(CharFormat.Default)) yield return (start, i, story.FormatAt(start));
                start = i;
            }
        }

        private static string Record(params string[] items) => Record((IEnumerable<string>)items);

        private static string Record(IEnumerable<string> items) => string.Join("\t", items.Select(Escape));

        private static string Escape(string s) =>
            (s ?? "").Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");

        private static string Unescape(string s)
        {
            var sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char c = s[++i];
                    sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
                }
                else sb.Append(s[i]);
            }
            return sb.ToString();
        }
    }

    /// <summary>The document's stories: the stand-in has the main text story only.</summary>
    public class StoryRanges : System.Collections.IEnumerable
    {
        private readonly Document document;

        internal StoryRanges(Document document) => this.document = document;

        public int Count => 1;

        public Range this[WdStoryType Index] =>
            Index == WdStoryType.wdMainTextStory ? document.Content : throw new COMException("The requested member of the collection does not exist.");

        public System.Collections.IEnumerator GetEnumerator() => new[] { document.Content }.GetEnumerator();
    }
}
