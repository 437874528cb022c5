/*
 * Wraps HttpWebRequest to send JSON requests to one base URL taken from Config.serverHost and to
 * deserialize JSON replies into a caller-chosen type. Callers set the public AuthToken, which is
 * then attached to every request until replaced. The class also builds the website login-redirect
 * URL and offers a simple reachability check against the same host.
 */
using garrovio.Entities;
using garrovio.Utils;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;

namespace garrovio
{
    public class RestClient
    {
        private readonly string serverHost;
        public AuthToken AuthToken;
        private readonly int RequestTimeout;

        public RestClient(Config config)
        {
            this.AuthToken = null;
            this.serverHost = config.serverHost;
            this.RequestTimeout = config.RequestTimeout;
        }

        public string BuildWebsiteUrl(string path)
        {
            // For serverHost "H/api/" this yields "H/api/Account/PluginLoginRedirect?token=" plus
            // the token, then "&redirectTo=H" plus path. It needs a non-null AuthToken and "/api/"
            // in serverHost, since IndexOf returns -1 otherwise and Substring then throws.
            return serverHost + "Account/PluginLoginRedirect?token=" + AuthToken.access_token + "&redirectTo=" + serverHost.Substring(0, serverHost.IndexOf("/api/")) + path;
        }

        public T MakeRequest<T>(string path, HttpVerb httpMethod, object postData)
        {
            try {
                // The path is appended directly, so the base must end with a separator or the path
                // must start with one.
                string url = string.Format("{0}{1}", serverHost, path);
                string result = string.Empty;

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = httpMethod.ToString();
                request.Timeout = RequestTimeout;
                request.ContentType = "application/json";
                // A new container per request means no cookies carry over between calls.
                request.CookieContainer = new CookieContainer();

                if (this.AuthToken != null)
                {
                    // The header is the token type, a space and the access token, for example
                    // "Basic" followed by the service token for the web service client.
                    request.Headers.Add("Authorization", this.AuthToken.token_type + " " + this.AuthToken.access_token);
                }

                // Only POST and PUT send a body; for other verbs postData is ignored.
                if (httpMethod == HttpVerb.POST || httpMethod == HttpVerb.PUT)
                {
                    using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
                    {
                        writer.Write(JsonConvert.SerializeObject(postData));
                    }
                }

                // HttpWebRequest throws WebException for error statuses such as 401 or 503, with
                // Response set, which is how callers read StatusCode. A non-200 success code such
                // as 201 throws ApplicationException here instead.
                using (HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse())
                {
                    if (httpResponse.StatusCode != HttpStatusCode.OK)
                        throw new ApplicationException("Error Code: " + httpResponse.StatusCode.ToString());

                    using (Stream stream = httpResponse.GetResponseStream())
                    {
                        if (stream != null)
                        {
                            using (StreamReader reader = new StreamReader(stream))
                            {
                                result = reader.ReadToEnd();
                            }
                        }
                        else
                        {
                            Logger.Warning("Warning: Empty response from server");
                        }
                    }
                }

                return JsonConvert.DeserializeObject<T>(result);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Issues a GET to serverHost with "/api" removed, so "H/api/" becomes "H/". The reply body
        /// is not read, and any exception, including an error status, returns false.
        /// </summary>
        public bool IsConnectedToInternet()
        {
            try
            {
                using (var client = new WebClient())
                using (var stream = client.OpenRead(this.serverHost.Replace("/api", "")))
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
