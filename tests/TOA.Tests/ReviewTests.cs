using System;
using System.Collections.Generic;
using System.Linq;
using CalvoVo.Classes;
using garrovio.Entities;
using GarlaDor.Classes;
using Microsoft.Office.Interop.Word;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;
using WellaRio.Processing;
using Xunit;
using ResolutionExceptionLevel = TOAAddInGlobals.ResolutionExceptionLevel;
using ResolutionExceptionType = TOAAddInGlobals.ResolutionExceptionType;

namespace TOA.Tests
{
    /// <summary>
    /// Reviewing what was found in the brief (the back end of jobs J5, J8, J9 and J10): going to a
    /// citation, editing it, removing and restoring it, and checking cases online.
    /// </summary>
    [Collection("Database")]
    public class ReviewTests
    {
        private const string Roe = "Roe v. Wade, 410 U.S. 113 (1973)";

        public ReviewTests(ReferenceDatabase database) { }

        private static TOAProcessing FindInBrief(Action<Document> edit = null)
        {
            var processing = BriefDocument.Open();
            edit?.Invoke(processing.Common.Document);
            Assert.Equal(StatusCode.Success, processing.FindAuthorities().Result);
            return processing;
        }

        private static IdentifierResult Authority(TOACommon common, string identifier) =>
            common.DocumentData.Result.Single(record => record.Identifier == identifier);

        private static Bookmark Mark(TOAProcessing processing, Occurrence occurrence) =>
            processing.Common.Document.Bookmarks[processing.Global.BookmarkName(BookmarkType.Automated, occurrence.AuthorityType, occurrence.BookmarkNumber)];

        [Fact]
        public void RemovingAnAuthorityTakesItsMarksOutAndRestoringBringsThemBack()
        {
            var processing = FindInBrief();
            var common = processing.Common;
            Document document = common.Document;
            var roe = Authority(common, "410 U.S. 113");
            var marks = roe.Occurrences.Select(occurrence => Mark(processing, occurrence)).Select(mark => (mark.Name, mark.Start, mark.End)).ToList();
            int fields = document.Fields.Count;

            roe.AuthorityRemoved = true;
            processing.Global.RemoveAuthorities();

            Assert.All(marks, mark => Assert.False(document.Bookmarks.Exists(mark.Name)));
            Assert.Equal(fields - 2, document.Fields.Count);
            Assert.DoesNotContain(document.Fields.Cast<Field>(), field => field.Code.Text.Contains("410 U.S. 113"));
            Assert.All(marks, mark => Assert.NotEqual(common.DocumentData.TOADefaultHighLightColor, document.Range(mark.Start, mark.End).Font.Color));
            Assert.Contains(common.DocumentData.RemovedResult, item => item.Identifier == "410 U.S. 113");
            Assert.DoesNotContain(roe, common.AuthorityDataSource);

            processing.Global.RestoreAuthorities();

            Assert.False(roe.AuthorityRemoved);
            Assert.Empty(common.DocumentData.RemovedResult);
            Assert.Equal(fields, document.Fields.Count);
            foreach (Occurrence occurrence in roe.Occurrences)
            {
                Assert.Equal(Roe, Mark(processing, occurrence).Range.Text);
                Assert.Contains("\\l \"" + Roe + "\"", processing.Global.GetFieldByBookmarkNumber(occurrence.AuthorityType, occurrence.BookmarkNumber).Code.Text);
                Assert.Equal(common.DocumentData.TOADefaultHighLightColor, Mark(processing, occurrence).Range.Font.Color);
            }
            Assert.Contains(roe, common.AuthorityDataSource);
        }

        [Fact]
        public void RemovingOneCitationLeavesTheAuthorityAndItsOtherCitations()
        {
            var processing = FindInBrief();
            var roe = Authority(processing.Common, "410 U.S. 113");
            Occurrence second = roe.Occurrences[1];
            string secondName = processing.Global.BookmarkName(BookmarkType.Automated, second.AuthorityType, second.BookmarkNumber);

            second.Selected = true;
            processing.Global.RemoveAuthorities(roe, true);

            Assert.False(processing.Common.Document.Bookmarks.Exists(secondName));
            Assert.Null(processing.Global.GetFieldByBookmarkNumber(second.AuthorityType, second.BookmarkNumber));
            Assert.Equal(Roe, Mark(processing, roe.Occurrences[0]).Range.Text);
            Assert.True(second.AuthorityRemoved);
            Assert.False(roe.AuthorityRemoved);

            processing.Global.RestoreAuthorities(roe, true);

            Assert.Equal(Roe, Mark(processing, second).Range.Text);
            Assert.NotNull(processing.Global.GetFieldByBookmarkNumber(second.AuthorityType, second.BookmarkNumber));
            Assert.False(second.AuthorityRemoved);
        }

        [Fact]
        public void ReplacingTheCitedTextChangesTheDocumentTextAndTheTAFieldsTogether()
        {
            var processing = FindInBrief();
            var global = processing.Global;
            var roe = Authority(processing.Common, "410 U.S. 113");

            Bookmark bookmark = global.GotoBookmark(AuthorityType.FederalCases, roe.BookmarkNumber);
            Field field = global.GetFieldByBookmarkNumber(AuthorityType.FederalCases, roe.BookmarkNumber);
            global.FindReplaceText(bookmark, "Roe v. Wade", "Jane Roe v. Henry Wade");
            global.UpdateFieldText(field, AuthorityType.FederalCases, roe.BookmarkNumber, "Roe v. Wade", "Jane Roe v. Henry Wade");

            Assert.Equal("Jane Roe v. Henry Wade, 410 U.S. 113 (1973)", bookmark.Range.Text);
            Assert.Contains("limits. Jane Roe v. Henry Wade, 410 U.S. 113 (1973). Even", processing.Common.Document.Content.Text);
            foreach (Occurrence occurrence in roe.Occurrences)
            {
                Assert.Contains("\\l \"Jane Roe v. Henry Wade, 410 U.S. 113 (1973)\"", global.GetFieldByBookmarkNumber(occurrence.AuthorityType, occurrence.BookmarkNumber).Code.Text);
            }
        }

        [Fact]
        public void GoingToAnOccurrenceSelectsItsText()
        {
            var processing = FindInBrief();
            Occurrence second = Authority(processing.Common, "410 U.S. 113").Occurrences[1];

            processing.Global.GotoBookmark(BookmarkType.Authority, second.AuthorityType, second.BookmarkNumber);
            processing.Global.ScrollSelectionIntoView();

            Selection selection = processing.Common.Application.Selection;
            Assert.Equal(Roe, selection.Text);
            Assert.Equal(Mark(processing, second).Start, selection.Start);
        }

        [Fact]
        public void AMisspelledCaseNameAndAnUnknownCitationGiveTheirExceptions()
        {
            var processing = FindInBrief(document =>
            {
                int at = document.Content.Text.IndexOf("Roe v. Wade");
                document.Range(at, at + "Roe v. Wade".Length).Text = "Roe v. Wadde";
            });
            var roe = Authority(processing.Common, "410 U.S. 113");
            var twombly = Authority(processing.Common, "550 U.S. 544");

            using (new CaseService())
            {
                processing.CheckAuthority(roe);
                processing.CheckAuthority(twombly);
            }

            ResolutionException misspelled = Assert.Single(roe.ResolutionExceptions);
            Assert.Equal(ResolutionExceptionType.CitationMisspelled, misspelled.ExceptionId);
            Assert.Equal((int)ResolutionExceptionLevel.Error, misspelled.ErrorLevel);
            Assert.Equal(("Roe v. Wadde", "Roe v. Wade"), (misspelled.AsCited, misspelled.AsFound));
            ResolutionException notFound = Assert.Single(twombly.ResolutionExceptions);
            Assert.Equal(ResolutionExceptionType.CitationNotFound, notFound.ExceptionId);
            Assert.Equal((int)ResolutionExceptionLevel.Warning, notFound.ErrorLevel);
            Assert.Contains(roe, processing.Common.ExceptionDataSource);
        }

        [Fact]
        public void TheOnlineCheckMarksAKnownCaseFoundAndAnUnknownOneNotFound()
        {
            var processing = FindInBrief();
            var cases = processing.Common.DocumentData.Result.Where(record => TOAGlobal.IsCaseAuthority(record.AuthorityType)).ToList();
            var requests = cases.Select(record => new CaseRequest
            {
                IdGUID = record.IdGUID,
                CiteType = "Published",
                Title = record.TitleOnBrief,
                Date = record.DateOnBrief,
                Cites = record.Occurrences[0].Authorities.Select(authority => authority.CleanText).ToList()
            }).ToList();

            StatusCode status;
            using (new CaseService())
            {
                status = new ValidateAuthorities(processing.Global, cases, requests).ValidateCases();
            }

            Assert.Equal(StatusCode.Success, status);
            var roe = Authority(processing.Common, "410 U.S. 113");
            Assert.Equal(ResolutionStatus.Resolved, roe.ResolutionStatus);
            Assert.Equal("Roe v. Wade", roe.SearchResult.Indexes[0].DisplayTitle);
            Assert.Empty(roe.ResolutionExceptions);
            var twombly = Authority(processing.Common, "550 U.S. 544");
            Assert.Equal(ResolutionStatus.NotFound, twombly.ResolutionStatus);
            Assert.Null(twombly.SearchResult);
        }
    }
}
