/*
 * Sends name/value pairs to a URL and keeps the reply, and separately downloads a file with
 * progress and cancellation. Post joins Items into a query string and PostData sends it either as
 * a GET query or a form-encoded POST body, storing the text in Response or, when UseDataSet is
 * set, parsing XML into ResponseDataSet. The HTTP status is returned, with Unused standing for a
 * request whose response raised an error. DownloadFileAsync uses the instance's HttpClient instead
 * and reports its outcome as a StatusCode value.
 */
using WellaRio.Processing;
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Xml;

namespace WellaRio.Internet
{
    public class WebAccess
    {
        /// <summary>
        /// Created per instance and used only by DownloadFileAsync; Post goes through
        /// HttpWebRequest.
        /// </summary>
        private HttpClient m_HttpClient = new HttpClient();
        public string URL { get; private set; } = "";
        public bool UseDataSet { get; set; } = false;
        public bool URLEncode { get; set; } = false;
        /// <summary>
        /// The constructor and Post overload taking values store the caller's collection itself, so
        /// later changes to it show up here.
        /// </summary>
        public NameValueCollection Items { get; private set; } = new NameValueCollection();
        public PostType Type { get; set; } = PostType.Get;
        public string Response { get; private set; } = "";
        /// <summary>
        /// Created once and reused; successful XML reads add to its existing contents, and it is
        /// cleared only when a request fails.
        /// </summary>
        public DataSet ResponseDataSet { get; } = new DataSet("WebAccess");

        #region Constructors

        public WebAccess()
        {
        }

        public WebAccess(string url)
        {
            URL = url.Trim();
        }

        public WebAccess(string url, NameValueCollection values)
        {
            URL = url.Trim();
            Items = values;
        }

        #endregion Constructors

        public HttpStatusCode Post()
        {
            StringBuilder builder = new StringBuilder();

            // Items {a=1, b="x y"} with URLEncode gives "a=1&b=x+y"; without it the raw text is
            // joined. A key with several values yields them comma-joined through the int indexer.
            for (int index = 0; index < Items.Count; index++)
            {
                if (builder.Length > 0)
                {
                    builder.Append("&");
                }

                builder.Append(URLEncode ? HttpUtility.UrlEncode(Items.GetKey(index)) : Items.GetKey(index));
                builder.Append("=");
                builder.Append(URLEncode ? HttpUtility.UrlEncode(Items[index]) : Items[index]);
            }
            return PostData(URL, builder.ToString());
        }

        /// <summary>
        /// Stores url as the new URL, so later parameterless Post calls reuse it.
        /// </summary>
        public HttpStatusCode Post(string url)
        {
            URL = url.Trim();
            return Post();
        }

        public HttpStatusCode Post(string url, NameValueCollection values)
        {
            Items = values;
            return Post(url);
        }

        private HttpStatusCode PostData(string url, string postData)
        {
            HttpWebRequest webRequest = null;
            // Unused is what the caller sees when GetResponse throws, which HttpWebRequest does
            // for network failures and for 4xx and 5xx statuses.
            HttpStatusCode result = HttpStatusCode.Unused;
            Response = "";
            if (Type == PostType.Post)
            {
                // Building the URI and writing the body happen outside the try, so a malformed URL
                // or a failed connection here propagates to the caller.
                Uri uri = new Uri(url);
                webRequest = (HttpWebRequest)WebRequest.Create(uri);
                webRequest.Method = "POST";
                webRequest.ContentType = "application/x-www-form-urlencoded";
                UTF8Encoding encoder = new UTF8Encoding();
                byte[] buffer = encoder.GetBytes(postData);
                webRequest.ContentLength = buffer.Length;
                using (Stream stream = webRequest.GetRequestStream())
                {
                    stream.Write(buffer, 0, buffer.Length);
                }
            }
            else
            {
                // The data is always appended after "?", even when empty.
                Uri uri = new Uri(url + "?" + postData);
                webRequest = (HttpWebRequest)WebRequest.Create(uri);
                webRequest.Method = "GET";
            }
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse())
                {
                    result = response.StatusCode;
                    // Only a 200 reads the body; other success codes return their status with
                    // Response left empty.
                    if (result == HttpStatusCode.OK)
                    {
                        using (Stream responseStream = response.GetResponseStream())
                        {
                            if (UseDataSet)
                            {
                                // DTDs are rejected and no external resolver is used while parsing
                                // the reply.
                                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                                using (XmlReader xmlReader = XmlReader.Create(responseStream, settings))
                                {
                                    ResponseDataSet.ReadXml(xmlReader);
                                }
                            }
                            else
                            {
                                using (StreamReader reader = new StreamReader(responseStream, Encoding.UTF8))
                                {
                                    Response = reader.ReadToEnd();
                                }
                            }
                        }
                    }
                }
                return result;
            }
            catch
            {
                // Both outputs are reset so a failed call never leaves an earlier reply in place.
                ResponseDataSet.Clear();
                Response = "";
                return result;
            }
        }

        /// <summary>
        /// cancellationSource must not be null, since its token is read before any download starts.
        /// </summary>
        public async Task<StatusCode> DownloadFileAsync(string filename, string url, IProgress<int> progress, CancellationTokenSource cancellationSource)
        {
            try
            {
                bool showProgress = progress != null;
                // An existing file counts as done only when progress is supplied; without progress
                // it is overwritten.
                if (File.Exists(filename) & showProgress)
                {
                    progress.Report(100);
                    return StatusCode.Completed;
                }

                var cancellationToken = cancellationSource.Token;
                // ResponseHeadersRead returns once headers arrive, so the body is streamed below
                // instead of buffered whole.
                var httpResponse = await m_HttpClient.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
                if (!httpResponse.IsSuccessStatusCode)
                {
                    throw new HttpRequestException(string.Format("The request returned with HTTP status code {0}", httpResponse.StatusCode));
                }

                // -1 marks a missing Content-Length, which turns progress reporting off.
                var downloadLength = httpResponse.Content.Headers.ContentLength.HasValue ? httpResponse.Content.Headers.ContentLength.Value : -1;
                var reportProgress = downloadLength != -1 & showProgress;
                using (var httpStream = await httpResponse.Content.ReadAsStreamAsync())
                {
                    using (var fileStream = new FileStream(filename, FileMode.Create, System.IO.FileAccess.Write, FileShare.None))
                    {
                        bool isEOF = false;
                        int bytesRead = 0;
                        long totalBytesRead = 0;
                        var buffer = new byte[65535];
                        while (!isEOF)
                        {
                            // Cancellation between chunks returns Cancelled and leaves the partial
                            // file on disk.
                            if (cancellationToken.IsCancellationRequested)
                            {
                                return StatusCode.Cancelled;
                            }

                            bytesRead = await httpStream.ReadAsync(buffer, 0, 65535, cancellationToken);
                            if (bytesRead == 0)
                                isEOF = true;
                            else
                            {
                                await fileStream.WriteAsync(buffer, 0, bytesRead);
                                totalBytesRead += bytesRead;
                                if (reportProgress)
                                {
                                    // For example, 32768 of 131072 bytes reports 25.
                                    progress.Report((int)(((double)totalBytesRead / downloadLength) * 100));
                                }
                            }
                        }
                    }
                }
                return StatusCode.Completed;
            }
            catch (HttpRequestException)
            {
                // HttpRequestException, including the one raised above for a failed status,
                // reaches the caller instead of becoming a status.
                throw;
            }
            catch (OperationCanceledException) when (cancellationSource.IsCancellationRequested)
            {
                // A cancellation exception counts as Cancelled only when this source was
                // cancelled; others, such as an HttpClient timeout, fall through to FatalError.
                return StatusCode.Cancelled;
            }
            catch
            {
                // Any other failure, such as a file write error, becomes FatalError.
                return StatusCode.FatalError;
            }
        }
    }
}
