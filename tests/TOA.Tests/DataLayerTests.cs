/*
 * Exercises three data-layer pieces directly, without the add-in: the per-user settings database,
 * the CiteComparer sort with StatuteParser, and the federal and state steps of
 * FunctionValidateProcess. The settings tests share the process-wide
 * SettingsDataAccessLayer.Instance and touch the reference database instance before opening it.
 * Values written in the first test are deleted before it ends. The second test deletes the whole
 * settings database and then reopens an empty one.
 */
using System.Collections.Generic;
using System.Linq;
using garrovio.Entities;
using SettingsDAL;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;
using Xunit;

namespace TOA.Tests
{
    /// <summary>
    /// The per-user settings database (006), the sort order of the table (007) and the
    /// validation steps (007).
    /// </summary>
    public class DataLayerTests
    {
        [Fact]
        public void SettingsAreSetReadEnumeratedAndDeletedBySectionAndKey()
        {
            // The reference database's instance makes the per-user folder both databases share.
            Assert.NotNull(TOADAL.TOADataAccessLayer.Instance);
            // The layer is a singleton, so whatever is set here is visible to every other test in
            // the process; OpenDatabase comes before any read or write.
            var settings = SettingsDataAccessLayer.Instance;
            settings.OpenDatabase();
            Assert.True(settings.IsDatabaseOpen);

            Assert.True(settings.SetSetting("TestSection", "Count", 3));
            Assert.True(settings.SetSetting("TestSection", "Name", "first"));
            // A second write to the same section and key replaces the value rather than adding a
            // key, so the read gives "second" and the enumeration still lists "Name" only once.
            Assert.True(settings.SetSetting("TestSection", "Name", "second"));
            Assert.Equal(3, settings.GetSetting("TestSection", "Count", 0));
            // Lookups ignore case in both section and key, so "testsection"/"NAME" finds the value
            // written under "TestSection"/"Name".
            Assert.Equal("second", settings.GetSetting("testsection", "NAME", ""));
            Assert.Equal(new[] { "Count", "Name" }, settings.EnumerateSectionKeys("TestSection").OrderBy(k => k));

            // A whitespace section or an empty key is refused with false, and a read with an empty
            // section falls back to the caller's default, here 7.
            Assert.False(settings.SetSetting(" ", "Name", "value"));
            Assert.False(settings.SetSetting("TestSection", "", "value"));
            Assert.Equal(7, settings.GetSetting("", "Count", 7));

            // Deleting one key leaves the rest of the section, so the read returns the default -1;
            // deleting with the section name alone removes what is left.
            Assert.True(settings.DeleteSetting("TestSection", "Count"));
            Assert.Equal(-1, settings.GetSetting("TestSection", "Count", -1));
            Assert.True(settings.DeleteSetting("TestSection"));
            Assert.Empty(settings.EnumerateSection("TestSection"));
        }

        [Fact]
        public void SettingsWorkAgainAfterAFailedOpenAReopenAndADelete()
        {
            Assert.NotNull(TOADAL.TOADataAccessLayer.Instance);
            var settings = SettingsDataAccessLayer.Instance;
            settings.OpenDatabase();
            Assert.True(settings.SetSetting("ReopenSection", "Name", "kept"));

            // With the settings folder gone for one call, that call fails and the next one works.
            string folder = System.IO.Path.GetDirectoryName(settings.UserDatabaseFilename);
            // With the database's folder moved away, the write fails with false; once the folder
            // is back, the earlier "kept" is still read, so the failed call neither lost data nor
            // left the layer unusable.
            System.IO.Directory.Move(folder, folder + "-away");
            Assert.False(settings.SetSetting("ReopenSection", "Name", "lost"));
            System.IO.Directory.Move(folder + "-away", folder);
            Assert.Equal("kept", settings.GetSetting("ReopenSection", "Name", ""));

            // After an explicit close, OpenDatabase reports NotifySuccess and the stored value
            // survives the reopen.
            settings.CloseDatabase();
            Assert.Equal(WellaRio.Processing.StatusCode.NotifySuccess, settings.OpenDatabase());
            Assert.Equal("kept", settings.GetSetting("ReopenSection", "Name", ""));

            // DeleteDatabase reports DatabaseDeleted and removes the file; the next open starts an
            // empty database, so the read gets the default "".
            Assert.Equal(WellaRio.Processing.StatusCode.DatabaseDeleted, settings.DeleteDatabase());
            Assert.False(System.IO.File.Exists(settings.UserDatabaseFilename));
            Assert.Equal(WellaRio.Processing.StatusCode.NotifySuccess, settings.OpenDatabase());
            Assert.Equal("", settings.GetSetting("ReopenSection", "Name", ""));
        }

        /// <summary>
        /// Builds a record with only the type and table title, the two fields these comparisons
        /// use.
        /// </summary>
        private static IdentifierResult Cite(AuthorityType type, string title) =>
            new IdentifierResult { AuthorityType = type, TOAEntryTitle = title };

        [Fact]
        public void CiteComparerOrdersStatutesByTypeCodeAndNumberAndCasesByTitle()
        {
            var statutes = new List<IdentifierResult>
            {
                Cite(AuthorityType.StateStatutes, "Cal. Penal Code § 1203"),
                Cite(AuthorityType.FederalStatutes, "42 U.S.C. § 1983"),
                Cite(AuthorityType.StateStatutes, "Cal. Penal Code § 187"),
                Cite(AuthorityType.FederalStatutes, "28 U.S.C. § 1331"),
                Cite(AuthorityType.FederalStatutes, "42 U.S.C. § 198"),
            };
            // Order is by type, then code, then section as a number: "§ 187" comes before "§
            // 1203", which character order would reverse.
            statutes.Sort(new CiteComparer());
            Assert.Equal(new[] { "28 U.S.C. § 1331", "42 U.S.C. § 198", "42 U.S.C. § 1983", "Cal. Penal Code § 187", "Cal. Penal Code § 1203" },
                statutes.Select(s => s.TOAEntryTitle));

            var cases = new List<IdentifierResult>
            {
                Cite(AuthorityType.FederalCases, "Roe v. Wade, 410 U.S. 113 (1973)"),
                Cite(AuthorityType.StateCases, "Brown v. Board of Education, 347 U.S. 483 (1954)"),
            };
            // The state case "Brown" comes before the federal "Roe", so cases are ordered by title
            // across both case types.
            cases.Sort(new CiteComparer());
            Assert.StartsWith("Brown", cases[0].TOAEntryTitle);

            // Either argument order gives the same order: by type when one is a statute, and a digit
            // before a letter at the same place.
            var comparer = new CiteComparer();
            var statute = Cite(AuthorityType.StateStatutes, "Penal Code § 187");
            var rule = Cite(AuthorityType.FederalRules, "Fed. R. Civ. P. 12");
            // The state statute comes before the federal rule, so the type order does not put
            // federal before state.
            Assert.True(comparer.Compare(statute, rule) < 0 && comparer.Compare(rule, statute) > 0);
            var digit = Cite(AuthorityType.StateStatutes, "Veh. Code 5");
            var letter = Cite(AuthorityType.StateStatutes, "Veh. Code A");
            Assert.True(comparer.Compare(digit, letter) < 0 && comparer.Compare(letter, digit) > 0);

            // Parse gives number, code, section sign and section, keeping the case of the input
            // ("u.s.c."); text without a statute shape gives four empty strings.
            Assert.Equal(("42", "u.s.c.", "§", "1983"), StatuteParser.Parse("42 u.s.c. § 1983"));
            Assert.Equal(("", "", "", ""), StatuteParser.Parse("Roe v. Wade"));
        }

        /// <summary>
        /// Each stub ignores the record and returns one message with a fixed level, so the output
        /// shows which steps ran and in what order.
        /// </summary>
        private static List<ResolutionException> FederalCheckTitle(IdentifierResult record) =>
            new List<ResolutionException> { new ResolutionException { Message = "federal title", ErrorLevel = 3 } };

        private static List<ResolutionException> FederalCheckYear(IdentifierResult record) =>
            new List<ResolutionException> { new ResolutionException { Message = "federal year", ErrorLevel = 2 } };

        private static List<ResolutionException> StateCheckTitle(IdentifierResult record) =>
            new List<ResolutionException> { new ResolutionException { Message = "state title", ErrorLevel = 4 } };

        [Fact]
        public void StateValidationStepOverridesTheFederalStepOfTheSameName()
        {
            var process = new FunctionValidateProcess();
            process.SetFederalFunction(FederalCheckTitle);
            process.SetFederalFunction(FederalCheckYear);
            process.SetStateFunction(StateCheckTitle);
            var record = new IdentifierResult();

            // The state title step takes the federal title step's place and the federal year step
            // still runs, giving two messages rather than three.
            var messages = process.Execute(record).Select(e => e.Message);

            Assert.Equal(new[] { "state title", "federal year" }, messages);
            // Execute also sets the record's ResolutionExceptionLevel from the returned messages,
            // here Error.
            Assert.Equal(TOAAddInGlobals.ResolutionExceptionLevel.Error, record.ResolutionExceptionLevel);
            // A step already registered as a state function cannot also be registered as a federal
            // one; the call throws ArgumentException.
            Assert.Throws<System.ArgumentException>(() => process.SetFederalFunction(StateCheckTitle));
        }
    }
}
