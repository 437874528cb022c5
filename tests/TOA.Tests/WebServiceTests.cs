// Tests of garrovio (001) against the web API stand-in (stubs/WebService), which each test class
// starts in-process on a free localhost port. Sign-in must be refused and leave no licence
// behind; the case service answers from the stand-in's
// cases.json through garrovio's own command classes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using garrovio;
using garrovio.Commands;
using garrovio.Entities;
using WebService;
using Xunit;

namespace TOA.Tests
{
    public sealed class WebServiceFixture : IDisposable
    {
        public StandInServer Server { get; }
        public string Host { get; }
        public string LicenceFilePath { get; } = new Config("dev").LicenseFilePath;
        public WebServiceFixture()
        {
            if (File.Exists(LicenceFilePath)) File.Delete(LicenceFilePath);
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Server = new StandInServer(port);
            Server.Start();
            Host = $"http://localhost:{port}";
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    [Collection("LicenceFile")]
    public class WebServiceTests : IClassFixture<WebServiceFixture>
    {
        private readonly WebServiceFixture fixture;

        public WebServiceTests(WebServiceFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>The add-in's "dev" environment, moved to the port this test's stand-in uses.</summary>
        private Config DevConfig()
        {
            var config = new Config("dev");
            config.setServerHost(fixture.Host);
            return config;
        }

        /// <summary>A case-service client built the way ApiClientImpl.InitializeWebServiceClient builds it.</summary>
        private RestClient CaseClient()
        {
            var config = new Config();
            config.setServerHost(fixture.Host, "api/Case");
            return new RestClient(config) { AuthToken = new AuthToken("sample-token", "Basic") };
        }

        private void AssertNoStoredLicence()
        {
            Assert.False(File.Exists(fixture.LicenceFilePath),
                $"A licence file exists at {fixture.LicenceFilePath}; these tests need a machine without one.");
        }

        [Fact]
        public void SignIn_IsRefused_AndNoLicenceIsStored()
        {
            AssertNoStoredLicence();
            var api = new ApiClientImpl(DevConfig());

            AuthStatus withCredentials = api.AuthenticateUser("someone@example.com", "password");
            Assert.Equal(AuthStatusEnum.FAILED_TO_AUTHENTICATE, withCredentials.Status);

            AuthStatus withStoredToken = api.AuthenticateUser(null, null);
            Assert.NotEqual(AuthStatusEnum.SUCCESS, withStoredToken.Status);

            AssertNoStoredLicence();
            LicenseFile stored = api.AuthenticateUser();
            Assert.Null(stored.AuthToken);
            Assert.Null(stored.LicenseManifest);
            Assert.Null(stored.WebServiceUrlInfo);
        }

        [Fact]
        public void ValidateLicense_WithNoStoredLicence_ReportsUnlicensed()
        {
            AssertNoStoredLicence();
            var api = new ApiClientImpl(DevConfig());

            Assert.Equal(LicenseStatusEnum.USER_NOT_LICENSED, api.ValidateLicense().Status);
            Assert.Equal(LicenseStatusEnum.USER_NOT_LICENSED, api.ValidateLicense(localLicense: true).Status);
            Assert.Null(api.GetLicense());
            Assert.False(api.IsActive);

            AssertNoStoredLicence();
        }

        [Fact]
        public void CaseCheck_KnownCitation_ReturnsTheStoredCase()
        {
            string id = Guid.NewGuid().ToString();
            var request = new CaseRequest
            {
                IdGUID = id, CiteType = "Published", Cites = new List<string> { "410  u.s.   113" },
                Title = "Roe v. Wade", Date = "1973"
            };

            List<CaseResult> results = ValidateCasesCommand.ValidateCases(new List<CaseRequest> { request }, CaseClient());

            CaseResult result = Assert.Single(results);
            Assert.Equal(id, result.CaseRequest.IdGUID);
            Assert.Equal("Case.Law", result.SearchResult.SourceDatabase);
            Assert.Equal(QueryConfidence.High, result.SearchResult.QueryConfidence);
            Assert.Equal("410 U.S. 113", result.SearchResult.FoundCitation);
            OpinionDocument opinion = Assert.Single(result.SearchResult.Indexes);
            Assert.Equal("us-410-113", opinion.SourceFile);
            Assert.Equal("Roe v. Wade", opinion.DisplayTitle);
            Assert.Equal("Supreme Court of the United States", opinion.Court);
            Assert.Equal(new DateTime(1973, 1, 22), opinion.Date);
            Assert.Contains("410 U.S. 113", opinion.Citations.Select(c => c.Identifier));
        }

        [Fact]
        public void CaseCheck_UnknownCitation_ReturnsNoMatch()
        {
            var requests = new List<CaseRequest>
            {
                new CaseRequest { IdGUID = "unknown", CiteType = "Published", Cites = new List<string> { "999 U.S. 999" } },
                new CaseRequest { IdGUID = "known", CiteType = "Published", Cites = new List<string> { "123 F.3d 456", "74 S. Ct. 686" } },
                new CaseRequest { IdGUID = "empty", CiteType = "Unpublished", Cites = new List<string>() },
            };

            List<CaseResult> results = ValidateCasesCommand.ValidateCases(requests, CaseClient());

            Assert.Equal(new[] { "unknown", "known", "empty" }, results.Select(r => r.CaseRequest.IdGUID));
            Assert.Null(results[0].SearchResult);
            Assert.Equal("us-347-483", Assert.Single(results[1].SearchResult.Indexes).SourceFile);
            Assert.Equal("74 S. Ct. 686", results[1].SearchResult.FoundCitation);
            Assert.Null(results[2].SearchResult);
        }

        [Fact]
        public void FindHtml_KnownCase_ReturnsTheOpinionHtml()
        {
            var request = new CaseRequest { IdGUID = "1", CiteType = "Published", Cites = new List<string> { "384 U.S. 436" } };
            SearchResult found = ValidateCasesCommand.ValidateCases(new List<CaseRequest> { request }, CaseClient())[0].SearchResult;

            DocumentResponse response = GetHTMLDocumentCommand.GetDocument(new DocumentRequest
            {
                SourceDatabase = found.SourceDatabase,
                SourceFile = found.Indexes[0].SourceFile
            }, CaseClient());

            Assert.NotNull(response);
            Assert.StartsWith("<html>", response.Html);
            Assert.Contains("Miranda v. Arizona", response.Html);
        }

        [Fact]
        public void FindHtml_UnknownCase_ReturnsNothing()
        {
            DocumentResponse response = GetHTMLDocumentCommand.GetDocument(
                new DocumentRequest { SourceDatabase = "Case.Law", SourceFile = "no-such-case" }, CaseClient());
            Assert.True(string.IsNullOrEmpty(response?.Html));
        }
    }
}
