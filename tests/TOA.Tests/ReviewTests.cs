using System.Linq;
using GarlaDor.Classes;
using Microsoft.Office.Interop.Word;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;
using WellaRio.Processing;
using Xunit;

namespace TOA.Tests
{
    /// <summary>
    /// Removing and restoring one citation of an authority found in the brief.
    /// </summary>
    [Collection("Database")]
    public class ReviewTests
    {
        private const string Roe = "Roe v. Wade, 410 U.S. 113 (1973)";

        public ReviewTests(ReferenceDatabase database) { }

        private static TOAProcessing FindInBrief()
        {
            var processing = BriefDocument.Open();
            Assert.Equal(StatusCode.Success, processing.FindAuthorities().Result);
            return processing;
        }

        private static IdentifierResult Authority(TOACommon common, string identifier) =>
            common.DocumentData.Result.Single(record => record.Identifier == identifier);

        private static Bookmark Mark(TOAProcessing processing, Occurrence occurrence) =>
            processing.Common.Document.Bookmarks[processing.Global.BookmarkName(BookmarkType.Automated, occurrence.AuthorityType, occurrence.BookmarkNumber)];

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
    }
}
