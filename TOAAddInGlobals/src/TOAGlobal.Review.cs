using DXLibrary.DevExpressForm;
using garrovio.Entities;
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TOAAddInGlobals.Models;
using Form = System.Windows.Forms.Form;

namespace TOAAddInGlobals
{
    /// <summary>
    /// The review side of TOAGlobal: going to a citation, the selection, editing what was found
    /// (text, TA fields, italics), removing and restoring citations, and the validation steps
    /// that give each case its resolution exceptions.
    /// </summary>
    public partial class TOAGlobal
    {
        #region Private Members

        /// <summary>
        /// A case name that differs from the found case's name by at most this share of its
        /// length (in edits) is taken as misspelled; by more, as a different name.
        /// </summary>
        private const int MisspelledPercent = 20;

        /// <summary>
        /// The places of removed citations while the document is open, by bookmark name: Word
        /// ranges follow the edits made after the removal. After the document is reopened the
        /// positions saved in the occurrences are used.
        /// </summary>
        private readonly Dictionary<string, Range> m_RemovedRanges = new Dictionary<string, Range>(StringComparer.OrdinalIgnoreCase);

        private bool m_FederalStepsSet;

        #endregion

        #region Properties

        /// <summary>
        /// Set when the user has put the authorities in an order of his own.
        /// </summary>
        public bool ReOrdered
        {
            get => Common.DocumentData.IsReordered;
            set => Common.DocumentData.IsReordered = value;
        }

        #endregion

        #region Navigation and selection

        /// <summary>
        /// Selects a citation's bookmark in the document, if it is there.
        /// </summary>
        public void GotoBookmark(BookmarkType bookmarkType, AuthorityType authorityType, int number)
        {
            string bookmarkName = BookmarkName(bookmarkType, authorityType, number);
            if (Common.Document.Bookmarks.Exists(bookmarkName))
            {
                Common.Document.Bookmarks[bookmarkName].Select();
            }
        }

        /// <summary>
        /// Selects a citation's bookmark (found or manual) and returns it; null when it is not in
        /// the document.
        /// </summary>
        public Bookmark GotoBookmark(AuthorityType authorityType, int number)
        {
            string bookmarkName = BookmarkName(BookmarkType.All, authorityType, number);
            if (!Common.Document.Bookmarks.Exists(bookmarkName))
            {
                return null;
            }
            Bookmark bookmark = Common.Document.Bookmarks[bookmarkName];
            bookmark.Select();
            return bookmark;
        }

        /// <summary>
        /// Scrolls Word's window to the selection.
        /// </summary>
        public void ScrollSelectionIntoView()
        {
            Common.Application.ActiveWindow.ScrollIntoView(Common.Application.Selection.Range, true);
        }

        /// <summary>
        /// Collapses Word's selection to its start.
        /// </summary>
        public void ClearWordSelection()
        {
            Common.Application.Selection.Collapse(WdCollapseDirection.wdCollapseStart);
        }

        /// <summary>
        /// The selection and its text without surrounding spaces.
        /// </summary>
        public (Range, string) HighlightedText()
        {
            Range range = Common.Application.Selection.Range;
            return (range, range.Text?.Trim() ?? "");
        }

        /// <summary>
        /// The selection, its text and the name of the first of the add-in's bookmarks it
        /// overlaps ("" when it overlaps none).
        /// </summary>
        public (Range range, string text, string bookmarkName) SelectedTextBookmarkOverlap()
        {
            (Range range, string text) = HighlightedText();
            Bookmark overlapped = Common.Document.Bookmarks.Cast<Bookmark>().FirstOrDefault(bookmark => IsTOABookmark(bookmark.Name) &&
                (range.Start == range.End
                    ? bookmark.Start <= range.Start && range.Start < bookmark.End
                    : bookmark.Start < range.End && range.Start < bookmark.End));
            return (range, text, overlapped?.Name ?? "");
        }

        /// <summary>
        /// The authority a citation's bookmark belongs to, and the index of the citation among
        /// its occurrences (0 for the authority's own, first citation); (null, -1) when none.
        /// </summary>
        public (IdentifierResult, int) GetIdentifierByBookmark(AuthorityType authorityType, int number)
        {
            foreach (IdentifierResult record in Common.DocumentData.Result.Where(item => item.AuthorityType == authorityType))
            {
                int index = record.Occurrences.FindIndex(occurrence => occurrence.BookmarkNumber == number);
                if (index >= 0)
                {
                    return (record, record.BookmarkNumber == number ? 0 : index);
                }
            }
            return (null, -1);
        }

        /// <summary>
        /// Deletes a bookmark from the document and from the add-in's bookmark list.
        /// </summary>
        public void RemoveBookmarkByName(string bookmarkName)
        {
            if (Common.Document.Bookmarks.Exists(bookmarkName))
            {
                Common.Document.Bookmarks[bookmarkName].Delete();
            }
            DocumentBookmarks.RemoveAll(bookmark => CompareString(bookmark.Name, bookmarkName));
        }

        /// <summary>
        /// The range of a citation's bookmark; null when it is not in the document.
        /// </summary>
        public Range GetAuthorityBookMarkRange(BookmarkType bookmarkType, AuthorityType authorityType, int number)
        {
            string bookmarkName = BookmarkName(bookmarkType, authorityType, number);
            return Common.Document.Bookmarks.Exists(bookmarkName) ? Common.Document.Bookmarks[bookmarkName].Range : null;
        }

        #endregion

        #region Editing what was found

        /// <summary>
        /// Replaces the cited text by the found text inside a citation's bookmark; the bookmark
        /// and the TA field at its end follow the change.
        /// </summary>
        public void FindReplaceText(Bookmark bookmark, string asCited, string asFound)
        {
            if (bookmark == null || string.IsNullOrEmpty(asCited) || asCited == asFound) return;

            bookmark.Range.Find.Execute(FindText: asCited, MatchCase: true, MatchWholeWord: false, MatchWildcards: false,
                Forward: true, Wrap: WdFindWrap.wdFindStop, ReplaceWith: asFound ?? "", Replace: WdReplace.wdReplaceAll);
        }

        /// <summary>
        /// Replaces the cited text by the found text in a TA field's code.
        /// </summary>
        public void UpdateFieldText(Field field, string asCited, string asFound)
        {
            if (field == null || string.IsNullOrEmpty(asCited) || asCited == asFound) return;

            field.Code.Find.Execute(FindText: QuoteFieldText(asCited), MatchCase: true, MatchWholeWord: false, MatchWildcards: false,
                Forward: true, Wrap: WdFindWrap.wdFindStop, ReplaceWith: QuoteFieldText(asFound), Replace: WdReplace.wdReplaceAll);
        }

        /// <summary>
        /// As above, in the field and in the TA fields of every other citation of the authority
        /// the bookmark belongs to, so that its table entry stays one.
        /// </summary>
        public void UpdateFieldText(Field field, AuthorityType authorityType, int number, string asCited, string asFound)
        {
            var fields = new List<Field>();
            if (field != null) fields.Add(field);

            IdentifierResult record = GetIdentifierByBookmark(authorityType, number).Item1;
            foreach (Occurrence occurrence in record?.Occurrences ?? new List<Occurrence>())
            {
                Field occurrenceField = GetFieldByBookmarkNumber(occurrence.AuthorityType, occurrence.BookmarkNumber);
                if (occurrenceField != null && !fields.Exists(item => item.Result.Start == occurrenceField.Result.Start))
                {
                    fields.Add(occurrenceField);
                }
            }
            fields.ForEach(item => UpdateFieldText(item, asCited, asFound));
        }

        /// <summary>
        /// Replaces a title by another in the code of every field of the type in the document.
        /// </summary>
        public void UpdateFieldTitle(WdFieldType fieldType, string oldTitle, string newTitle)
        {
            if (string.IsNullOrEmpty(oldTitle) || oldTitle == newTitle) return;

            foreach (Field field in Common.Document.Fields.Cast<Field>().Where(item => item.Type == fieldType).ToList())
            {
                UpdateFieldText(field, oldTitle, newTitle);
            }
        }

        /// <summary>
        /// Gives the long citation of a TA field the italics of the cited text in the document.
        /// </summary>
        public void AddItalicsToLongCitation(Field field, Range range)
        {
            if (field == null || range == null) return;

            string text = range.Text ?? "";
            string cited = QuoteFieldText(text.Trim());
            var (start, length) = LongCitation(field.Code.Text);
            int offset = start < 0 || cited.Length == 0 ? -1 : field.Code.Text.Substring(start, length).IndexOf(cited, StringComparison.Ordinal);
            if (offset < 0) return;

            int textStart = range.Start + text.Length - text.TrimStart().Length;
            for (int i = 0; i < cited.Length; i++)
            {
                if (Common.Document.Range(textStart + i, textStart + i + 1).Font.Italic != 0)
                {
                    Range character = field.Code;
                    character.SetRange(start + offset + i, start + offset + i + 1);
                    character.Font.Italic = 1;
                }
            }
        }

        /// <summary>
        /// Sets italics and underline on the case name (the text before the cite) of a TA
        /// field's long citation.
        /// </summary>
        public void AddItalicsToLongCitation(Field field, bool isItalic, bool isUnderline)
        {
            if (field == null) return;

            var (start, length) = LongCitation(field.Code.Text);
            if (start < 0) return;
            Match caseName = Regex.Match(field.Code.Text.Substring(start, length), @"^(.+?),\s*\d");
            if (!caseName.Success) return;

            Range title = field.Code;
            title.SetRange(start, start + caseName.Groups[1].Length);
            title.Font.Italic = isItalic ? 1 : 0;
            title.Font.Underline = isUnderline ? WdUnderline.wdUnderlineSingle : WdUnderline.wdUnderlineNone;
        }

        #endregion

        #region Removing and restoring citations

        /// <summary>
        /// Takes out of the document every authority and citation marked removed that is still
        /// marked in it.
        /// </summary>
        public void RemoveAuthorities()
        {
            foreach (IdentifierResult record in Common.DocumentData.Result)
            {
                RemoveOccurrences(record, record.Occurrences.Where(occurrence => record.AuthorityRemoved || occurrence.AuthorityRemoved));
            }
            RefreshAuthorityDataSources();
        }

        /// <summary>
        /// Takes one authority out of the document: all its citations when it is marked removed
        /// or checked, or when selectedOccurrences is false; else only its checked citations.
        /// </summary>
        public void RemoveAuthorities(IdentifierResult identifierResult, bool selectedOccurrences)
        {
            if (identifierResult == null) return;

            bool all = !selectedOccurrences || identifierResult.AuthorityRemoved || identifierResult.Selected;
            RemoveOccurrences(identifierResult, identifierResult.Occurrences.Where(occurrence => all || occurrence.Selected));
            RefreshAuthorityDataSources();
        }

        /// <summary>
        /// Brings every removed authority and citation back into the document.
        /// </summary>
        public void RestoreAuthorities()
        {
            foreach (IdentifierResult record in Common.DocumentData.Result)
            {
                RestoreOccurrences(record, record.Occurrences);
            }
            RefreshAuthorityDataSources();
        }

        /// <summary>
        /// Brings one removed authority back: all its citations when it is checked, or when
        /// selectedOccurrences is false; else only its checked citations.
        /// </summary>
        public void RestoreAuthorities(IdentifierResult identifierResult, bool selectedOccurrences)
        {
            if (identifierResult == null) return;

            bool all = !selectedOccurrences || identifierResult.Selected;
            RestoreOccurrences(identifierResult, identifierResult.Occurrences.Where(occurrence => all || occurrence.Selected));
            RefreshAuthorityDataSources();
        }

        /// <summary>
        /// Deletes the citations' bookmarks and TA fields and their highlight, keeping their
        /// places; an authority with no citation left is listed as removed.
        /// </summary>
        private void RemoveOccurrences(IdentifierResult record, IEnumerable<Occurrence> occurrences)
        {
            Document document = Common.Document;
            foreach (Occurrence occurrence in occurrences.ToList())
            {
                string bookmarkName = BookmarkName(BookmarkType.All, occurrence.AuthorityType, occurrence.BookmarkNumber);
                if (document.Bookmarks.Exists(bookmarkName))
                {
                    Field field = GetFieldByBookmarkNumber(occurrence.AuthorityType, occurrence.BookmarkNumber);
                    Range range = document.Bookmarks[bookmarkName].Range;
                    range.Font.Color = WdColor.wdColorAutomatic;
                    field?.Delete();
                    RemoveBookmarkByName(bookmarkName);

                    m_RemovedRanges[bookmarkName] = range;
                    occurrence.StartRange = range.Start;
                    occurrence.EndRange = range.End;
                }
                occurrence.AuthorityRemoved = true;
                occurrence.IsBookmarkProcessed = occurrence.IsFieldProcessed = occurrence.HasTOAEntry = false;
            }

            if (record.Occurrences.Count > 0 && record.Occurrences.TrueForAll(occurrence => occurrence.AuthorityRemoved))
            {
                record.AuthorityRemoved = true;
                record.HasTAEntry = false;
                if (!Common.DocumentData.RemovedResult.Exists(item => item.AuthorityType == record.AuthorityType && CompareString(item.Identifier, record.Identifier)))
                {
                    Common.DocumentData.RemovedResult.Add(new RemovedIdentifierResult
                    {
                        AuthorityType = record.AuthorityType,
                        AuthorityTitle = record.TOAEntryTitle,
                        Identifier = record.Identifier
                    });
                }
            }
        }

        /// <summary>
        /// Marks removed citations again where they were (bookmark, TA field, highlight); their
        /// authority is no longer listed as removed.
        /// </summary>
        private void RestoreOccurrences(IdentifierResult record, IEnumerable<Occurrence> occurrences)
        {
            Document document = Common.Document;
            foreach (Occurrence occurrence in occurrences.Where(item => item.AuthorityRemoved).ToList())
            {
                string manualName = BookmarkName(BookmarkType.Manual, occurrence.AuthorityType, occurrence.BookmarkNumber);
                string bookmarkName = m_RemovedRanges.ContainsKey(manualName)
                    ? manualName
                    : BookmarkName(BookmarkType.Automated, occurrence.AuthorityType, occurrence.BookmarkNumber);
                if (!m_RemovedRanges.TryGetValue(bookmarkName, out Range range))
                {
                    range = document.Range(occurrence.StartRange, occurrence.EndRange);
                }
                m_RemovedRanges.Remove(bookmarkName);

                DocumentBookmarks.Add(document.Bookmarks.Add(bookmarkName, range));
                string code = FormatTOAField(record.TOAEntryTitle, record.Identifier, TOAEntryNumber(record.AuthorityType));
                document.Fields.Add(document.Range(range.End, range.End), WdFieldType.wdFieldTOAEntry, code, false);
                HighlightRange(range, Common.DocumentData.TOADefaultHighLightColor);

                occurrence.StartRange = range.Start;
                occurrence.EndRange = range.End;
                occurrence.AuthorityRemoved = false;
                occurrence.IsBookmarkProcessed = occurrence.IsFieldProcessed = occurrence.HasTOAEntry = true;
                record.HasTAEntry = true;
            }

            if (record.Occurrences.Exists(occurrence => !occurrence.AuthorityRemoved))
            {
                record.AuthorityRemoved = false;
                Common.DocumentData.RemovedResult.RemoveAll(item => item.AuthorityType == record.AuthorityType && CompareString(item.Identifier, record.Identifier));
            }
        }

        #endregion

        #region Screen

        /// <summary>
        /// Shows the busy screen with a message (over the active form when overActiveForm is
        /// set), or hides it.
        /// </summary>
        public void ProcessScreen(bool show, string message = "", bool overActiveForm = false)
        {
            try
            {
                if (show)
                {
                    DXForm.ShowProgressMarquee(overActiveForm ? Form.ActiveForm : null, message);
                }
                else
                {
                    DXForm.HideProgressMarquee();
                }
            }
            catch (Exception ex)
            {
                LogMessage("TOAGlobal.Review.cs", "TOAGlobal", nameof(ProcessScreen), ex);
            }
        }

        /// <summary>
        /// Turns Word's screen updating on or off.
        /// </summary>
        public void ScreenState(bool screenUpdating)
        {
            Common.Application.ScreenUpdating = screenUpdating;
        }

        #endregion

        #region Resolution exceptions

        /// <summary>
        /// Runs the validation steps on a case: the federal steps, each overridden by the rule
        /// book state's step of the same name. The record keeps their exceptions; one the user
        /// ignored stays ignored when found again, and the level is that of those left open.
        /// </summary>
        public void ValidateIdentifier(IdentifierResult identifierResult)
        {
            if (!m_FederalStepsSet)
            {
                FunctionValidateProcess.ClearFederalFunctions();
                FunctionValidateProcess.SetFederalFunction(FederalCitationNotFound);
                FunctionValidateProcess.SetFederalFunction(FederalCitationMisspelled);
                FunctionValidateProcess.SetFederalFunction(FederalTitleDoesNotMatch);
                FunctionValidateProcess.SetFederalFunction(FederalTitleDoesNotExist);
                m_FederalStepsSet = true;
            }

            List<ResolutionException> exceptions = FunctionValidateProcess.Execute(identifierResult);
            exceptions.ForEach(exception => exception.ManuallyIgnored = identifierResult.ResolutionExceptions.Exists(ignored =>
                ignored.ManuallyIgnored && ignored.ExceptionId == exception.ExceptionId && ignored.AsCited == exception.AsCited));
            identifierResult.ResolutionExceptions.Clear();
            identifierResult.ResolutionExceptions.AddRange(exceptions);
            identifierResult.ResolutionExceptionLevel = (ResolutionExceptionLevel)exceptions.Where(exception => !exception.ManuallyIgnored)
                .Select(exception => exception.ErrorLevel).DefaultIfEmpty(0).Max();
            identifierResult.ResolutionStatusImage = ErrorLevelToDocumentStatusImage(identifierResult.ResolutionExceptionLevel);
        }

        /// <summary>
        /// The exception shown in the resolver's pane with this index.
        /// </summary>
        public ResolutionException GetResolutionIndexException(IdentifierResult identifierResult, int index)
        {
            return identifierResult?.ResolutionExceptions.Find(exception => exception.IndexId == index);
        }

        /// <summary>
        /// The exceptions of a record at the level or above.
        /// </summary>
        public List<ResolutionException> GetResolutionErrorLevelExceptions(IdentifierResult identifierResult, ResolutionExceptionLevel errorLevel)
        {
            return identifierResult?.ResolutionExceptions.FindAll(exception => exception.ErrorLevel >= (int)errorLevel) ?? new List<ResolutionException>();
        }

        /// <summary>
        /// Puts a record the resolver saved in the document's list: its level is that of the
        /// exceptions left open, and the data sources follow.
        /// </summary>
        public void UpdateIdentifierList(IdentifierResult identifierResult)
        {
            if (identifierResult == null) return;

            List<IdentifierResult> results = Common.DocumentData.Result;
            int index = results.FindIndex(record => CompareString(record.IdGUID, identifierResult.IdGUID));
            if (index >= 0)
            {
                results[index] = identifierResult;
            }

            var open = identifierResult.ResolutionExceptions.Where(exception => !exception.ManuallyResolved && !exception.ManuallyIgnored).ToList();
            identifierResult.ResolutionExceptionLevel = open.Count > 0 ? (ResolutionExceptionLevel)open.Max(exception => exception.ErrorLevel) : ResolutionExceptionLevel.None;
            identifierResult.ResolutionStatusImage = ErrorLevelToDocumentStatusImage(identifierResult.ResolutionExceptionLevel);
            RefreshAuthorityDataSources();
        }

        /// <summary>
        /// A case the online check did not find: its found text is the cited text, so a replace
        /// leaves the citation as cited.
        /// </summary>
        private List<ResolutionException> FederalCitationNotFound(IdentifierResult identifierResult)
        {
            var exceptions = new List<ResolutionException>();
            if (IsCaseAuthority(identifierResult.AuthorityType) && FoundTitle(identifierResult) == null)
            {
                exceptions.Add(new ResolutionException
                {
                    ExceptionId = ResolutionExceptionType.CitationNotFound,
                    ErrorLevel = (int)ResolutionExceptionLevel.Warning,
                    Message = "The citation was not found in the case database.",
                    AsCited = identifierResult.Identifier,
                    AsFound = identifierResult.Identifier
                });
            }
            return exceptions;
        }

        /// <summary>
        /// A case name a few letters away from the found case's name: the found name replaces it.
        /// </summary>
        private List<ResolutionException> FederalCitationMisspelled(IdentifierResult identifierResult)
        {
            return TitleException(identifierResult, true);
        }

        /// <summary>
        /// A case name unlike the found case's name.
        /// </summary>
        private List<ResolutionException> FederalTitleDoesNotMatch(IdentifierResult identifierResult)
        {
            return TitleException(identifierResult, false);
        }

        /// <summary>
        /// A case cited without a case name; the found case's name is offered.
        /// </summary>
        private List<ResolutionException> FederalTitleDoesNotExist(IdentifierResult identifierResult)
        {
            var exceptions = new List<ResolutionException>();
            if (IsCaseAuthority(identifierResult.AuthorityType) && BriefTitle(identifierResult).Length == 0)
            {
                exceptions.Add(new ResolutionException
                {
                    ExceptionId = ResolutionExceptionType.TitleDoesNotExist,
                    ErrorLevel = (int)ResolutionExceptionLevel.Warning,
                    Message = "The citation has no case name.",
                    TitleMetrics = new TitleMetricsData { Title = FoundTitle(identifierResult) ?? "", Authority = identifierResult.Identifier }
                });
            }
            return exceptions;
        }

        /// <summary>
        /// The misspelled or the does-not-match exception of a found case whose name on the brief
        /// differs from the found name.
        /// </summary>
        private List<ResolutionException> TitleException(IdentifierResult identifierResult, bool misspelled)
        {
            var exceptions = new List<ResolutionException>();
            string briefTitle = BriefTitle(identifierResult);
            string foundTitle = FoundTitle(identifierResult);
            if (!IsCaseAuthority(identifierResult.AuthorityType) || briefTitle.Length == 0 || string.IsNullOrWhiteSpace(foundTitle) ||
                string.Compare(briefTitle.RemoveSpaceAndPunctuation(), foundTitle.RemoveSpaceAndPunctuation(), true) == 0)
            {
                return exceptions;
            }

            int distance = StringExtensions.EditDistance(briefTitle.ToLower(), foundTitle.Trim().ToLower());
            bool isMisspelled = distance <= Math.Max(1, foundTitle.Trim().Length * MisspelledPercent / 100);
            if (isMisspelled == misspelled)
            {
                exceptions.Add(new ResolutionException
                {
                    ExceptionId = misspelled ? ResolutionExceptionType.CitationMisspelled : ResolutionExceptionType.TitleDoesNotMatch,
                    ErrorLevel = (int)(misspelled ? ResolutionExceptionLevel.Error : ResolutionExceptionLevel.Warning),
                    Message = misspelled
                        ? "The case name differs slightly from the name of the case found for this citation."
                        : "The case name does not match the name of the case found for this citation.",
                    AsCited = briefTitle,
                    AsFound = foundTitle.Trim()
                });
            }
            return exceptions;
        }

        /// <summary>
        /// The name of the case the online check found; null when it found none.
        /// </summary>
        private static string FoundTitle(IdentifierResult identifierResult)
        {
            return identifierResult.SearchResult?.Indexes.FirstOrDefault()?.DisplayTitle;
        }

        /// <summary>
        /// The case name on the brief: the title before the cite ("" when the citation starts
        /// with its cite).
        /// </summary>
        private static string BriefTitle(IdentifierResult identifierResult)
        {
            string title = identifierResult.TitleOnBrief ?? "";
            Match cite = Regex.Match(title, @"^(?<title>.*?)[,\s]*\b\d+\s+[A-Z][\w.\s]*?\s\d+");
            return (cite.Success ? cite.Groups["title"].Value : title).Trim();
        }

        #endregion

        #region Field code

        /// <summary>
        /// Text in a TA field's switch values has its double quotes as single ones.
        /// </summary>
        private static string QuoteFieldText(string text) => (text ?? "").Replace("\"", "'");

        /// <summary>
        /// The start and length of the long citation (the \l value) in a TA field's code; -1
        /// when it has none.
        /// </summary>
        private static (int Start, int Length) LongCitation(string code)
        {
            Match match = Regex.Match(code ?? "", "\\\\l\\s+\"(?<text>[^\"]*)\"");
            return match.Success ? (match.Groups["text"].Index, match.Groups["text"].Length) : (-1, 0);
        }

        #endregion
    }
}
