using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using TOAAddInGlobals.Models;
using WellaRio.Processing;
using DAL = TOADAL.TOADataAccessLayer;

namespace TOAAddInGlobals
{
    /// <summary>
    /// The document side of TOAGlobal: names of the add-in's bookmarks, TA fields and their
    /// categories, highlights, scanning the document text and the data sources of the panes.
    /// </summary>
    public partial class TOAGlobal
    {
        #region Bookmarks

        /// <summary>
        /// Bookmark names are "TOAA_tt_nnnnn" for found and "TOAM_tt_nnnnn" for manually added
        /// citations: tt is the authority type and nnnnn the bookmark number.
        /// </summary>
        private const string AutomatedPrefix = "TOAA";
        private const string ManualPrefix = "TOAM";

        /// <summary>
        /// The add-in's bookmarks in the document.
        /// </summary>
        public List<Bookmark> DocumentBookmarks { get; } = new List<Bookmark>();

        /// <summary>
        /// The name of a citation's bookmark. For All (an authority's bookmark of either kind) it
        /// is the name of the bookmark in the document, or the found one's when neither exists.
        /// </summary>
        public string BookmarkName(BookmarkType bookmarkType, AuthorityType authorityType, int number)
        {
            string name(string prefix) => $"{prefix}_{(int)authorityType:00}_{number:00000}";

            switch (bookmarkType)
            {
                case BookmarkType.Manual:
                case BookmarkType.ManualRemoved:
                    return name(ManualPrefix);
                case BookmarkType.All:
                    return Common.Document.Bookmarks.Exists(name(ManualPrefix)) ? name(ManualPrefix) : name(AutomatedPrefix);
                default:
                    return name(AutomatedPrefix);
            }
        }

        public static bool IsTOABookmark(string bookmarkName) =>
            Regex.IsMatch(bookmarkName ?? "", $@"^({AutomatedPrefix}|{ManualPrefix})_\d+_\d+$");

        public int TOABookmarkNumber(string bookmarkName) =>
            IsTOABookmark(bookmarkName) ? Conversion.ToInt32(bookmarkName.Split('_')[2], 0) : 0;

        public AuthorityType TOAAuthorityType(string bookmarkName) =>
            IsTOABookmark(bookmarkName) ? (AuthorityType)Conversion.ToInt32(bookmarkName.Split('_')[1], -1) : AuthorityType.None;

        /// <summary>
        /// The next free bookmark number: one more than the highest number in the results.
        /// </summary>
        public int NextBookmarkNumber()
        {
            var numbers = Common.DocumentData.Result.SelectMany(record => record.Occurrences).Select(occurrence => occurrence.BookmarkNumber);
            return numbers.DefaultIfEmpty(0).Max() + 1;
        }

        /// <summary>
        /// Colours the text of a marked citation.
        /// </summary>
        public void HighlightRange(Range range, WdColor color)
        {
            range.Font.Color = color;
        }

        #endregion

        #region TA fields and categories

        /// <summary>
        /// The TA field's switches: the long citation, the short citation and the category.
        /// </summary>
        public string FormatTOAField(string text, string identifier, int entryNumber)
        {
            string quote(string value) => (value ?? "").Replace("\"", "'").Trim();
            return $"\\l \"{quote(text)}\" \\s \"{quote(identifier)}\" \\c {entryNumber}";
        }

        /// <summary>
        /// The TOA category of an authority type: its position in the authority list, or in the
        /// document's authority order while the list is empty.
        /// </summary>
        public int TOAEntryNumber(AuthorityType authorityType)
        {
            int index = Common.AuthorityList.FindIndex(item => item.AuthorityType == authorityType);
            if (index < 0)
            {
                index = Common.DocumentData.AuthorityOrder.IndexOf(authorityType);
            }
            return index < 0 ? (int)authorityType : index + 1;
        }

        /// <summary>
        /// The TA field that belongs to a citation's bookmark: the field at the bookmark's end, the
        /// last one inside it once the bookmark was moved over a wider selection, or the first one
        /// after it once it was moved over a narrower one, unless another citation's bookmark comes
        /// first (that field is the other citation's); none when the citation's field is gone.
        /// </summary>
        public Field GetFieldByBookmarkNumber(AuthorityType authorityType, int number)
        {
            string bookmarkName = BookmarkName(BookmarkType.All, authorityType, number);
            if (!Common.Document.Bookmarks.Exists(bookmarkName))
            {
                return null;
            }
            Range range = Common.Document.Bookmarks[bookmarkName].Range;
            var fields = Common.Document.Fields.Cast<Field>()
                .Where(field => field.Type == WdFieldType.wdFieldTOAEntry && field.Result.Start >= range.Start)
                .ToList();
            Field found = fields.FirstOrDefault(field => field.Result.Start == range.End)
                ?? fields.LastOrDefault(field => field.Result.Start <= range.End) ?? fields.FirstOrDefault();
            bool another = found != null && found.Result.Start > range.End && Common.Document.Bookmarks.Cast<Bookmark>()
                .Any(bookmark => IsTOABookmark(bookmark.Name) && bookmark.Start >= range.End && bookmark.Start < found.Result.Start);
            return another ? null : found;
        }

        /// <summary>
        /// Names a category of the document's table of authorities (index 1 to 16).
        /// </summary>
        public void SetWordTOACategory(Document document, int index, string name)
        {
            if (index >= TOACommon.MinCategoryIndex && index <= TOACommon.MaxCategoryIndex && !string.IsNullOrWhiteSpace(name))
            {
                document.TablesOfAuthoritiesCategories[index].Name = name;
            }
        }

        #endregion

        #region Authority descriptions

        /// <summary>
        /// The description of an authority type; None gives the selected type's.
        /// </summary>
        public string GetAuthorityDescription(AuthorityType authorityType)
        {
            if (authorityType == AuthorityType.None)
            {
                authorityType = Common.SelectedAuthorityType;
            }
            return Common.AuthorityList.FirstOrDefault(item => item.AuthorityType == authorityType)?.AuthorityDescription
                ?? DefaultAuthorityDescription(authorityType);
        }

        /// <summary>
        /// Renames an authority type in the document's stored names.
        /// </summary>
        public void UpdateAuthorityDescription(AuthorityType authorityType, string description)
        {
            var names = Common.DocumentData.AuthorityNames;
            var name = names.Find(item => item.AuthorityType == authorityType);
            if (name == null)
            {
                names.Add(new AuthorityNameData(authorityType, authorityType.ToString(), description, TOAEntryNumber(authorityType)));
            }
            else
            {
                name.TabTitle = description;
            }
        }

        /// <summary>
        /// The first authority type in the list that has authorities in the document.
        /// </summary>
        public AuthorityType GetFirstAuthorityType()
        {
            return Common.AuthorityList.FirstOrDefault(item => item.Selected && Common.GetAuthorityExists(item.AuthorityType))?.AuthorityType
                ?? Common.AuthorityList.FirstOrDefault()?.AuthorityType
                ?? AuthorityType.None;
        }

        /// <summary>
        /// The plain name of an authority type, with spaces before the capitals.
        /// </summary>
        public static string DefaultAuthorityDescription(AuthorityType authorityType)
        {
            if (authorityType >= AuthorityType.Category8 && authorityType <= AuthorityType.Category16)
            {
                return TOACommon.CustomAuthorityText;
            }
            return Regex.Replace(authorityType.ToString(), "(?<=[a-z])(?=[A-Z])", " ");
        }

        #endregion

        #region Data sources

        /// <summary>
        /// Rebuilds the panes' data sources from the document's results.
        /// </summary>
        public StatusCode RefreshAuthorityDataSources()
        {
            try
            {
                var results = Common.DocumentData.Result;
                LoadFoundAuthorityDatasource();
                Common.AuthorityDataSource = results.Where(record => IsCaseAuthority(record.AuthorityType) && !record.AuthorityRemoved).ToList();
                Common.ExceptionDataSource = Common.AuthorityDataSource.Where(record => record.ResolutionExceptionLevel >= ResolutionExceptionLevel.Warning).ToList();
                Common.InformationDataSource = Common.AuthorityDataSource.Where(record => record.ResolutionExceptionLevel == ResolutionExceptionLevel.Info).ToList();
                return StatusCode.Success;
            }
            catch (Exception ex)
            {
                LogMessage("TOAGlobal.Document.cs", "TOAGlobal", nameof(RefreshAuthorityDataSources), ex);
                return StatusCode.Error;
            }
        }

        /// <summary>
        /// The found authorities of the selected type, and those of them that were removed.
        /// </summary>
        public void LoadFoundAuthorityDatasource()
        {
            Common.FoundAuthorityDataSource = Common.DocumentData.Result.Where(record => record.AuthorityType == Common.SelectedAuthorityType).ToList();
            Common.HiddenAuthorityDataSource = Common.FoundAuthorityDataSource.Where(record => record.AuthorityRemoved).ToList();
        }

        public void AssignDisplayNumbers(List<IdentifierResult> identifierResults)
        {
            int number = 0;
            identifierResults.ForEach(record => record.DisplayRowNumber = ++number);
        }

        public void AssignDisplayNumbers(List<Occurrence> occurrences)
        {
            int number = 0;
            occurrences.ForEach(occurrence => occurrence.DisplayRowNumber = ++number);
        }

        #endregion

        #region Scanning the document

        /// <summary>
        /// Every match of a pattern in the document, paragraph by paragraph, outside the tables
        /// of authorities and the first and last pages (or sections) the document's options skip.
        /// </summary>
        public IEnumerable<TextFragment> ScanDocumentText(string pattern)
        {
            var regex = new Regex(pattern);
            var fragments = new List<TextFragment>();
            int paragraphNumber = 0;
            var tables = Common.Document.TablesOfAuthorities.Cast<TableOfAuthorities>().Select(table => table.Range).ToList();
            PersistentDocumentData data = Common.DocumentData;
            int unitAt(int position, string unit) => Convert.ToInt32(Common.Document.Range(position, position).Information(
                unit == "sections" ? WdInformation.wdActiveEndSectionNumber : WdInformation.wdActiveEndPageNumber));
            int lastScanned = data.EnableSkipLast ? unitAt(Common.Document.Content.End, data.SkipLastUnit) - data.SkipLastCount : 0;

            foreach (Paragraph paragraph in Common.Document.Paragraphs)
            {
                paragraphNumber++;
                Range range = paragraph.Range;
                if (tables.Exists(table => range.Start >= table.Start && range.Start < table.End)) continue;
                foreach (Match match in regex.Matches(range.Text))
                {
                    int start = range.Start + match.Index;
                    if (match.Length == 0 || (data.EnableSkipFirst && unitAt(start, data.SkipFirstUnit) <= data.SkipFirstCount) ||
                        (data.EnableSkipLast && unitAt(start, data.SkipLastUnit) > lastScanned)) continue;
                    fragments.Add(new TextFragment
                    {
                        FragmentRegEx = match,
                        Title = match.Value.Trim(),
                        StoryType = range.StoryType,
                        ParagraphNumber = paragraphNumber,
                        ParagraphOffset = match.Index,
                        StartRange = range.Start + match.Index,
                        EndRange = range.Start + match.Index + match.Length,
                        PageNumber = Convert.ToInt32(Common.Document.Range(range.Start + match.Index, range.Start + match.Index).Information(WdInformation.wdActiveEndPageNumber))
                    });
                }
            }
            return fragments;
        }

        /// <summary>
        /// A pattern that finds text like the example entries (one a line): digits stand for any
        /// number and spaces for any spacing.
        /// </summary>
        public string CreateRegexPattern(string entries)
        {
            var examples = (entries ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(entry => entry.Trim())
                .Where(entry => entry.Length > 0)
                .Select(entry => Regex.Replace(Regex.Replace(Regex.Escape(entry), @"\d+", @"\d+"), @"(\\ |\s)+", @"\s+"))
                .Distinct();
            return string.Join("|", examples.Select(example => $"(?:{example})"));
        }

        /// <summary>
        /// The subsequent history that follows a case citation, from the rule book state's
        /// phrases (longest first).
        /// </summary>
        public PetitionHistory GetPetitionHistoryRecord(TextFragment textFragment)
        {
            string history = (textFragment.PetitionHistory ?? "").Trim().TrimStart(',').Trim();
            // A state without phrases of its own uses the general (federal) ones.
            var (status, records, lines) = DAL.Instance.PetitionHistoryTable.SelectByStateId(Math.Max(Common.StateCode, 0));
            if (status != StatusCode.Success)
            {
                (status, records, lines) = DAL.Instance.PetitionHistoryTable.SelectByStateId(0);
            }
            if (status != StatusCode.Success)
            {
                return null;
            }

            string phrase = lines.FirstOrDefault(line => !string.IsNullOrWhiteSpace(line) &&
                history.StartsWith(line.Trim(), StringComparison.OrdinalIgnoreCase));
            if (phrase == null)
            {
                return null;
            }

            return new PetitionHistory
            {
                PetitionHistoryPhrase = phrase.Trim(),
                PetitionHistoryIdentifier = history.Substring(phrase.Trim().Length).Trim().TrimStart(',').Trim(),
                PetitionHistoryFullTitle = history,
                EndRange = textFragment.EndRange
            };
        }

        #endregion
    }
}
