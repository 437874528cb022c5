/*
 * Tests the garrovio licence client's trial record and several WellaRio helpers against real
 * files, a real font and a local HTTP listener. TrialRecordTests share the "LicenceFile"
 * collection, so xUnit runs their tests one at a time; both tests delete and rewrite the same
 * CaseService.LicenceFile. WellaRioTests cover encryption with Base64, the delimited import in
 * both layouts, the log, file moves, serialization, conversions, EventHelper.Once and WebAccess.
 * Most of these tests write their input with WriteTemp, which ReferenceDatabaseTests also uses for
 * its loader files.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using garrovio;
using garrovio.Entities;
using WellaRio.Cryptography;
using WellaRio.Graphic;
using WellaRio.Helpers;
using WellaRio.Internet;
using WellaRio.Processing;
using Xunit;

namespace TOA.Tests
{
    /// <summary>
    /// garrovio's local trial record in its encrypted licence file. The test run points the
    /// per-user data folder at a scratch folder, so no real licence file is touched.
    /// </summary>
    [Collection("LicenceFile")]
    public class TrialRecordTests
    {
        /// <summary>
        /// Deletes the licence file before building the client, so each test starts with no stored
        /// trial; a file left by an earlier test would make IsTrialAvailable false.
        /// </summary>
        private static ApiClientImpl NewClient()
        {
            if (File.Exists(CaseService.LicenceFile)) File.Delete(CaseService.LicenceFile);
            return new ApiClientImpl(new Config("dev"));
        }

        [Fact]
        public void PutTrialStoresOnceAndThenNoTrialIsAvailable()
        {
            var client = NewClient();
            // With no licence file, a trial is available.
            Assert.True(client.IsTrialAvailable());

            var start = DateTimeOffset.Now;
            // The first PutTrial stores the record and returns true; the second, with other ids
            // and a later start, returns false because a record already exists.
            Assert.True(client.PutTrial("doc-1", "device-1", start));
            Assert.False(client.PutTrial("doc-2", "device-2", start.AddDays(1)));

            Assert.False(client.IsTrialAvailable());
            // The stored record is the first one, so its document id is "doc-1", not "doc-2".
            var trial = client.GetTrialInfo();
            Assert.Equal("doc-1", trial.DocumentId);
            // Holding only a trial, the authenticated user has no licence manifest.
            Assert.Null(client.AuthenticateUser().LicenseManifest);
        }

        [Fact]
        public void DamagedLicenceFileIsRefused()
        {
            var client = NewClient();
            var path = CaseService.LicenceFile;
            // File.WriteAllText needs the folder to exist, and the per-user data folder may not
            // have been created yet.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Plain text, not the encrypted form the client writes.
            File.WriteAllText(path, "not a licence file");

            // ThrowsAny accepts any exception type, so the test does not pin which one reading or
            // writing the damaged file raises.
            Assert.ThrowsAny<Exception>(() => client.GetTrialInfo());
            Assert.ThrowsAny<Exception>(() => client.PutTrial("doc-1", "device-1", DateTimeOffset.Now));
            // Removed so the damaged file does not stay behind.
            File.Delete(path);
        }
    }

    /// <summary>
    /// WellaRio: encryption as the regular-expression table stores its rows, the delimited
    /// import the table loaders read with, and the log file.
    /// </summary>
    public class WellaRioTests
    {
        [Fact]
        public void EncryptionRoundTripsThroughBase64AndRejectsAnotherKey()
        {
            // A sample expression of the kind the table rows hold, with backslashes and spaces
            // that must survive the round trip.
            const string expression = @"(?i)\b\d{1,3}\s+U\.\s?S\.\s+\d{1,4}\b";
            // Encrypted, then turned into Base64 text, the form in which a row is stored.
            var stored = Conversion.BytesToBase64String(new Encryption("key text", "iv text").EncryptString(expression));

            Assert.NotEqual(expression, stored);
            Assert.Equal(expression, new Encryption("key text", "iv text").DecryptString(Conversion.Base64StringToBytes(stored)));
            // TryDecrypt turns any exception into null, so this passes whether the other key
            // throws or yields other text.
            Assert.NotEqual(expression, TryDecrypt(new Encryption("other key", "iv text"), stored));
        }

        /// <summary>
        /// Maps any exception to null, so the caller can compare the result without catching
        /// anything itself.
        /// </summary>
        private static string TryDecrypt(Encryption encryption, string stored)
        {
            try { return encryption.DecryptString(Conversion.Base64StringToBytes(stored)); }
            catch (Exception) { return null; }
        }

        [Fact]
        public void DelimitedImportReadsFieldsByHeaderNameSkippingCommentsAndBlankLines()
        {
            // The header has spaces around "Name"; the file also has a comment line, blank lines
            // and a trailing "// west" comment on a data line.
            var file = WriteTemp("// state option data\r\nStateCode, Name ,Abbreviation\r\n\r\n06,California,CA // west\r\n\r\n36,New York,NY\r\n");
            var import = new BaseDelimitedImportExport { FieldDelimiter = ',' };
            Assert.True(import.OpenRead(file));
            import.ReadHeader();

            Assert.True(import.ReadFields());
            // The lower-case "name" finds the " Name " column, so the header lookup ignores case
            // and surrounding spaces.
            Assert.Equal("California", import.FieldData("name"));
            // The trailing comment is dropped: the field is "CA", not "CA // west".
            Assert.Equal("CA", import.FieldData("Abbreviation"));
            // On the last row ReadFields returns false, but it still fills that row's fields, as
            // the next assert shows.
            Assert.False(import.ReadFields());
            Assert.Equal("36", import.FieldData("StateCode"));
            // A header name that is not in the file gives an empty string rather than an
            // exception.
            Assert.Equal("", import.FieldData("Missing"));
            import.CloseRead();
        }

        [Fact]
        public void DelimitedImportReadsTheVerticalLayout()
        {
            // The vertical layout: one header name per line, a blank line, then each record's
            // values one per line, with a blank line between records.
            var file = WriteTemp("StateCode\r\nName\r\nAbbreviation\r\n\r\n06\r\nCalifornia\r\nCA\r\n\r\n36\r\nNew York\r\nNY\r\n");
            var import = new BaseDelimitedImportExport { VerticalHeader = true, VerticalFields = true };
            Assert.True(import.OpenRead(file));
            import.ReadHeader();

            import.ReadFields();
            // DataLine holds one record's values in header order.
            Assert.Equal(new[] { "06", "California", "CA" }, import.DataLine);
            import.ReadFields();
            Assert.Equal("New York", import.FieldData("Name"));
            import.CloseRead();
        }

        [Fact]
        public void LogWritesNumberedMessagesToItsFile()
        {
            // A new folder for each run, so the text looked for cannot come from an older log
            // file.
            var folder = Path.Combine(Path.GetTempPath(), "toa-log-" + Guid.NewGuid().ToString("N"));
            Log.LogToDisk(folder);
            // The three-part form writes its parts joined with dots, "File.cs.Class.Procedure";
            // each message gets the next eight-digit number, 00000001 and then 00000002.
            Log.Message("File.cs", "Class", "Procedure");
            Log.Message("first line");

            var text = File.ReadAllText(Log.LogfilePath);
            // The log file lies under the folder given to LogToDisk.
            Assert.StartsWith(folder, Log.LogfilePath);
            Assert.Contains("00000001 ==> ", text);
            Assert.Contains("File.cs.Class.Procedure", text);
            Assert.Contains("00000002 ==> first line", text);
        }

        [Fact]
        public void AFileEncryptedOrMovedOntoItselfIsKept()
        {
            var file = WriteTemp("State statutes");
            // Encrypting a file onto itself returns false and leaves the file's text as it was.
            Assert.False(new Encryption("key text", "iv text").EncryptFile(file, file));
            // Moving a file onto itself returns true and keeps the file.
            Assert.True(FileIO.MoveFile(file, file, true));
            Assert.Equal("State statutes", File.ReadAllText(file));
        }

        [Fact]
        public void TrimFolderKeepsTheSeparatorOfARoot()
        {
            // The root of the temp path, for example "C:\" on Windows.
            string root = Path.GetPathRoot(Path.GetTempPath());
            // The root keeps its separator: on Windows "C:" alone would mean the drive's current
            // folder, not its root.
            Assert.Equal(root, FileIO.TrimFolder(root));
        }

        /// <summary>
        /// A node that can point at itself, giving the serializers a cycle.
        /// </summary>
        public class Node { public Node Next { get; set; } }

        [Fact]
        public void SavingAnObjectThatCannotBeSerializedLeavesTheFileAsItWas()
        {
            var file = WriteTemp("saved before");
            var loop = new Node();
            loop.Next = loop;

            // Both saves return false on the cycle, and the file keeps its earlier text, so a
            // failed save does not empty the file first.
            Assert.False(FileSerializationIO.SaveXML(file, loop));
            Assert.False(FileSerializationIO.SaveJSON(file, loop));
            Assert.Equal("saved before", File.ReadAllText(file));
        }

        [Fact]
        public void TextOfHexOrBase64CharactersIsEncodedToo()
        {
            // Text made only of hex digits is still encoded: "1973" is bytes 0x31 0x39 0x37 0x33,
            // which gives "31393733".
            Assert.Equal("31393733", Conversion.StringToHexString("1973"));
            // "Case" is already valid Base64 text, yet it is encoded like any other text.
            Assert.Equal("Q2FzZQ==", Conversion.Base64EncodeString("Case"));
        }

        [Fact]
        public void PixelSubStringGivesTheLongestPrefixWithinTheWidth()
        {
            var font = SystemFonts.DefaultFont;
            // Sixty W characters are far wider than 100 pixels, so the result must be cut.
            string wide = Conversion.PixelSubString(new string('W', 60), font, 100);
            // The cut text is not empty and narrower than 100 pixels.
            Assert.InRange(GraphicFunction.PixelSizeOfString(font, wide).Width, 1, 99);

            const string text = "Roe v. Wade, 410 U.S. 113 W";
            // One pixel less than the full width drops only the final "W" and keeps the space
            // before it, so the cut is by characters, not at a word boundary.
            Assert.Equal("Roe v. Wade, 410 U.S. 113 ", Conversion.PixelSubString(text, font, GraphicFunction.PixelSizeOfString(font, text).Width - 1));
        }

        [Fact]
        public void EventHelperRunsAgainAfterAnActionThrew()
        {
            // Once passes the action's exception on to its caller.
            Assert.Throws<InvalidOperationException>(() => EventHelper.Once(() => throw new InvalidOperationException()));
            bool ran = false;
            // A later Once still runs its action, so a throwing action does not leave the helper
            // blocked.
            EventHelper.Once(() => ran = true);
            Assert.True(ran);
        }

        [Fact]
        public async Task WebAccessSendsEachPairEncodedAndReportsACancelledDownload()
        {
            // Listening on port 0 lets the system pick a free port; stopping at once releases it
            // for the HttpListener.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using (var listener = new HttpListener())
            {
                // HttpListener prefixes must end with "/".
                listener.Prefixes.Add($"http://localhost:{port}/");
                listener.Start();
                // Takes the first request, keeps its query string and closes the response, which
                // sends the default 200 status that Post reports as OK.
                var query = listener.GetContextAsync().ContinueWith(t => { var q = t.Result.Request.QueryString; t.Result.Response.Close(); return q; });
                // With URLEncode on, the space-containing value is sent encoded; the listener's
                // decoded query must give back the original text.
                var web = new WebAccess($"http://localhost:{port}/", new NameValueCollection { { "case", "Roe v. Wade" }, { "year", "1973" } }) { URLEncode = true };

                Assert.Equal(HttpStatusCode.OK, web.Post());
                var received = await query;
                // Compared as a tuple, so a failure shows both values together.
                Assert.Equal(("Roe v. Wade", "1973"), (received["case"], received["year"]));
            }

            // The token is cancelled before the call and the listener is gone by then, yet the
            // download reports Cancelled rather than throwing or reporting a connection error.
            var cancelled = new CancellationTokenSource();
            cancelled.Cancel();
            Assert.Equal(StatusCode.Cancelled, await new WebAccess().DownloadFileAsync(Path.GetTempFileName() + ".html", $"http://localhost:{port}/", null, cancelled));
        }

        /// <summary>
        /// Creates a new temp file and writes the text into it; ReferenceDatabaseTests builds its
        /// loader input through this method.
        /// </summary>
        internal static string WriteTemp(string text)
        {
            var file = Path.GetTempFileName();
            File.WriteAllText(file, text);
            return file;
        }
    }
}
