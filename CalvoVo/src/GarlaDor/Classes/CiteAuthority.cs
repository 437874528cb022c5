using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Linq;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;

namespace GarlaDor.Classes
{
    /// <summary>
    /// Turns the citations found in the document into authorities: one identifier result per
    /// authority with an occurrence per place it is cited, each marked in the document with a
    /// bookmark, a TA field and the highlight colour.
    /// </summary>
    public class CiteAuthority
    {
        #region Private Members

        private readonly TOAProcessing m_Processing;
        private readonly TOAGlobal Global;
        private readonly TOACommon Common;

        #endregion

        #region Constructor

        public CiteAuthority(TOAProcessing processing)
        {
            m_Processing = processing;
            Global = processing.Global;
            Common = processing.Common;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds the fragments to the document's authorities as the given type, joining those with
        /// the same identifier, and marks each in the document.
        /// </summary>
        public void CreateIdentifierList(List<TextFragment> textFragments, AuthorityType authorityType)
        {
            CreateIdentifierList(textFragments, authorityType, false);
        }

        /// <summary>
        /// As above; manual citations get manual bookmarks.
        /// </summary>
        public void CreateIdentifierList(List<TextFragment> textFragments, AuthorityType authorityType, bool manual)
        {
            LogMessage(nameof(CreateIdentifierList));
            try
            {
                List<IdentifierResult> results = Common.DocumentData.Result;
                int bookmarkNumber = Global.NextBookmarkNumber();

                // Numbers follow the text order; the marks go in from the end so that no mark
                // moves a position that is still to be marked.
                var marks = new List<(Occurrence occurrence, IdentifierResult record)>();
                foreach (TextFragment fragment in textFragments.OrderBy(item => item.StartRange))
                {
                    fragment.AuthorityType = authorityType;
                    string identifier = string.IsNullOrWhiteSpace(fragment.Identifier) ? fragment.Title : fragment.Identifier;

                    IdentifierResult record = results.Find(item => item.AuthorityType == authorityType && TOAGlobal.CompareString(item.Identifier, identifier));
                    if (record == null)
                    {
                        record = NewIdentifierResult(fragment, identifier, bookmarkNumber);
                        results.Add(record);
                    }

                    var occurrence = new Occurrence
                    {
                        ParentIdGUID = record.IdGUID,
                        BookmarkNumber = bookmarkNumber++,
                        AuthorityType = authorityType,
                        Court = fragment.Court,
                        DocDate = fragment.Date,
                        StoryType = fragment.StoryType,
                        ParagraphNumber = fragment.ParagraphNumber,
                        ParagraphOffset = fragment.ParagraphOffset,
                        PageNumber = fragment.PageNumber,
                        StartRange = fragment.StartRange,
                        EndRange = fragment.EndRange,
                        FullTitle = fragment.Title,
                        Authorities = fragment.Authorities ?? new List<Authority>()
                    };
                    record.Occurrences.Add(occurrence);
                    marks.Add((occurrence, record));

                    if (TOAGlobal.IsCaseAuthority(authorityType) && !string.IsNullOrWhiteSpace(fragment.PetitionHistory))
                    {
                        m_Processing.PetitionHistory(fragment, record);
                        record.IsPetitionHistory = record.PetitionHistories.Count > 0;
                    }
                }

                foreach (var (occurrence, record) in marks.OrderByDescending(mark => mark.occurrence.StartRange))
                {
                    MarkOccurrence(occurrence, record, manual);
                }
            }
            catch (Exception ex)
            {
                LogMessage(nameof(CreateIdentifierList), ex);
                throw;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// A case's table entry is its citation as cited; other authorities are listed under
        /// their normalized title, so that the forms they are cited in share one entry.
        /// </summary>
        private IdentifierResult NewIdentifierResult(TextFragment fragment, string identifier, int bookmarkNumber)
        {
            string entryTitle = TOAGlobal.IsCaseAuthority(fragment.AuthorityType) ? fragment.Title : identifier;
            return new IdentifierResult
            {
                IdGUID = string.IsNullOrWhiteSpace(fragment.IdGUID) ? Guid.NewGuid().ToString() : fragment.IdGUID,
                AuthorityType = fragment.AuthorityType,
                CaseType = fragment.CaseType,
                Identifier = identifier,
                OriginalIdentifier = identifier,
                NormalizedTitle = fragment.NormalizedTitle,
                NormalizedSection = fragment.NormalizedSection,
                TitleOnBrief = string.IsNullOrWhiteSpace(fragment.ShortAuthorityName) ? fragment.Title : fragment.ShortAuthorityName,
                FullTitle = entryTitle,
                TOAEntryTitle = entryTitle,
                CourtOnBrief = fragment.Court,
                DateOnBrief = fragment.Date,
                BookmarkNumber = bookmarkNumber,
                StoryType = fragment.StoryType,
                ParagraphNumber = fragment.ParagraphNumber,
                StartRange = fragment.StartRange,
                EndRange = fragment.EndRange,
                FirstReferencePage = fragment.PageNumber
            };
        }

        /// <summary>
        /// Bookmarks the citation, puts the authority's TA field after it and colours it.
        /// </summary>
        private void MarkOccurrence(Occurrence occurrence, IdentifierResult record, bool manual)
        {
            Document document = Common.Document;
            Range range = document.Range(occurrence.StartRange, occurrence.EndRange);

            string bookmarkName = Global.BookmarkName(manual ? BookmarkType.Manual : BookmarkType.Automated, occurrence.AuthorityType, occurrence.BookmarkNumber);
            Global.DocumentBookmarks.Add(document.Bookmarks.Add(bookmarkName, range));
            occurrence.IsBookmarkProcessed = true;

            Range fieldRange = document.Range(occurrence.EndRange, occurrence.EndRange);
            string code = Global.FormatTOAField(record.TOAEntryTitle, record.Identifier, Global.TOAEntryNumber(record.AuthorityType));
            document.Fields.Add(fieldRange, WdFieldType.wdFieldTOAEntry, code, false);
            occurrence.IsFieldProcessed = occurrence.HasTOAEntry = record.HasTAEntry = true;
            record.IsBookmarkProcessed = record.IsFieldProcessed = true;

            Global.HighlightRange(range, Common.DocumentData.TOADefaultHighLightColor);
        }

        private void LogMessage(string procedureName, Exception ex = null)
        {
            TOAGlobal.LogMessage("CiteAuthority.cs", "CiteAuthority", procedureName, ex);
        }

        #endregion
    }
}
