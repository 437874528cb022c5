// Stand-in for the vendor's web API (sign-in, licence, devices, trial, accounts, and the case
// service), so the add-in can be run and tested here; not the vendor's code. Written from the
// client's calls in garrovio (RestClient, ApiClientImpl, Commands, Entities).
//
// What it answers:
// - GET /                    200: the client's connectivity check (RestClient.IsConnectedToInternet).
// - /api/plugin/..., /api/account/...  (sign-in, ValidateJwt, licence manifest, web-service URL,
//   device activate/deactivate, trial, registration, verification, activity log, add-in version,
//   ping, login redirect): always refused with 401. RestClient throws on any status but 200, so
//   every such call fails as the client reads a failure; nothing here unlocks anything.
// - POST /api/Case           case check: List<CaseRequest> in, one CaseResult per request out,
//   matched on the request's Cites against cases.json (whitespace and case ignored); SearchResult
//   is null when nothing matches.
// - POST /api/Case/FindHtml  DocumentRequest in, DocumentResponse {Html} out for a stored case;
//   an empty 200 body (read by the client as null) for an unknown one.
// Anything else: 404.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebService
{
    /// <summary>One stored case, as in cases.json.</summary>
    public class StoredCase
    {
        public string SourceFile { get; set; }
        public string Title { get; set; }
        public string Court { get; set; }
        public string State { get; set; }
        public DateTime Date { get; set; }
        public string DocketNumber { get; set; }
        public List<string> Citations { get; set; } = new List<string>();
        public string Summary { get; set; }
        public string Html { get; set; }
    }

    public sealed class StandInServer : IDisposable
    {
        public const string SourceDatabase = "Case.Law";
        public const int QueryConfidenceHigh = 10;

        private readonly HttpListener listener = new HttpListener();
        private readonly List<StoredCase> cases;
        private Thread loop;

        public int Port { get; }
        /// <summary>Where each request line is written; null writes nothing.</summary>
        public TextWriter Log { get; set; }
        public IReadOnlyList<StoredCase> Cases => cases;

        /// <param name="port">Port on localhost.</param>
        /// <param name="casesFile">Data file; defaults to cases.json beside this assembly.</param>
        public StandInServer(int port, string casesFile = null)
        {
            Port = port;
            // CodeBase, not Location: a test runner may load this assembly from a shadow copy.
            casesFile = casesFile ?? Path.Combine(
                Path.GetDirectoryName(new Uri(typeof(StandInServer).Assembly.CodeBase).LocalPath), "cases.json");
            cases = JsonConvert.DeserializeObject<List<StoredCase>>(File.ReadAllText(casesFile))
                    ?? new List<StoredCase>();
            listener.Prefixes.Add($"http://localhost:{port}/");
        }

        public void Start()
        {
            listener.Start();
            loop = new Thread(Listen) { IsBackground = true, Name = "WebService stand-in" };
            loop.Start();
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch { }
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                var request = context.Request;
                // The client joins host and path by plain concatenation, giving "/api//plugin/...".
                string path = Regex.Replace(request.Url.AbsolutePath, "/+", "/").TrimEnd('/').ToLowerInvariant();
                string method = request.HttpMethod.ToUpperInvariant();
                string body;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                Log?.WriteLine($"{method} {request.Url.PathAndQuery}");

                if (path == "" && method == "GET")
                    Send(response, 200, "text/plain", "Web API stand-in is running.");
                else if (path.StartsWith("/api/plugin/") || path.StartsWith("/api/account/"))
                    Send(response, 401, "application/json",
                        JsonConvert.SerializeObject(new { Message = "Refused: this stand-in signs no one in and grants no licence." }));
                else if (path == "/api/case" && method == "POST")
                    Send(response, 200, "application/json", CheckCases(body));
                else if (path == "/api/case/findhtml" && method == "POST")
                    Send(response, 200, "application/json", FindHtml(body));
                else
                    Send(response, 404, "text/plain", "Not found.");
            }
            catch (JsonException e)
            {
                Send(response, 400, "text/plain", "Bad request: " + e.Message);
            }
            catch (Exception e)
            {
                Log?.WriteLine(e);
                try { Send(response, 500, "text/plain", "Server error."); } catch { }
            }
        }

        private static void Send(HttpListenerResponse response, int status, string contentType, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text ?? "");
            response.StatusCode = status;
            response.ContentType = contentType + "; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.OutputStream.Close();
        }

        private static string Normalize(string cite) =>
            Regex.Replace(cite ?? "", @"\s+", "").ToLowerInvariant();

        /// <summary>Body: List&lt;CaseRequest&gt;. Answer: List&lt;CaseResult {CaseRequest, SearchResult}&gt;.</summary>
        private string CheckCases(string body)
        {
            var requests = JsonConvert.DeserializeObject<JArray>(body) ?? new JArray();
            var results = new JArray();
            foreach (JToken caseRequest in requests)
            {
                JObject searchResult = null;
                var cites = (caseRequest as JObject)?["Cites"] as JArray;
                foreach (string cite in cites?.Select(c => c.Type == JTokenType.String ? (string)c : null)
                                        ?? Enumerable.Empty<string>())
                {
                    string wanted = Normalize(cite);
                    if (wanted.Length == 0) continue;
                    var match = cases.FirstOrDefault(c => c.Citations.Any(k => Normalize(k) == wanted));
                    if (match == null) continue;
                    searchResult = new JObject
                    {
                        ["SourceDatabase"] = SourceDatabase,
                        ["QueryConfidence"] = QueryConfidenceHigh,
                        ["FoundCitation"] = match.Citations.First(k => Normalize(k) == wanted),
                        ["Indexes"] = new JArray(new JObject
                        {
                            ["Court"] = match.Court,
                            ["State"] = match.State,
                            ["Summary"] = match.Summary,
                            ["SourceFile"] = match.SourceFile,
                            ["Date"] = match.Date,
                            ["DocketNumber"] = match.DocketNumber,
                            ["DisplayTitle"] = match.Title,
                            ["Citations"] = new JArray(match.Citations.Select(k => new JObject { ["Identifier"] = k })),
                        }),
                    };
                    break;
                }
                results.Add(new JObject { ["CaseRequest"] = caseRequest, ["SearchResult"] = searchResult });
            }
            return results.ToString(Formatting.None);
        }

        /// <summary>Body: DocumentRequest {SourceDatabase, SourceFile}. Answer: DocumentResponse {Html}, or empty.</summary>
        private string FindHtml(string body)
        {
            var request = JsonConvert.DeserializeObject<JObject>(body);
            string database = (string)request?["SourceDatabase"];
            string file = (string)request?["SourceFile"];
            if (!string.Equals(database, SourceDatabase, StringComparison.OrdinalIgnoreCase)) return "";
            var match = cases.FirstOrDefault(c => string.Equals(c.SourceFile, file, StringComparison.OrdinalIgnoreCase));
            return match == null ? "" : JsonConvert.SerializeObject(new { Html = match.Html });
        }
    }
}
