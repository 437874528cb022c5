/*
 * Holds connection and storage settings: the website base URL, the API root with a trailing slash,
 * the request timeout, the license file path and the key-derivation inputs read by CryptoUtil. The
 * parameterless constructor keeps the production defaults. The string constructor maps "dev",
 * "qa", "demo" and "prod" to host constants, and any other value falls back to production.
 */
using System;

namespace garrovio.Entities
{
    public class Config
    {
        public const string devHost = "http://localhost:1482";
        public const string qaHost = "https://qa.app.service.example";
        public const string demoHost = "https://demo.app.service.example";
        public const string prodHost = "https://app.service.example";

        private const string apiRootPath = "api/";
        private const string FileSubpath = @"\Benchly\ezBRIEFS";

        /// <summary>
        /// Salt bytes passed to PasswordDeriveBytes in CryptoUtil; changing any of them makes
        /// existing license files unreadable.
        /// </summary>
        public const int bytePermutation1 = 0;
        public const int bytePermutation2 = 0;
        public const int bytePermutation3 = 0;
        public const int bytePermutation4 = 0;

        public string baseUrl = "https://app.service.example";
        /// <summary>
        /// RestClient prefixes every request path with serverHost, so it must end with a separator.
        /// </summary>
        public string serverHost = string.Format("{0}/{1}", "https://app.service.example", "api/");
        /// <summary>
        /// Milliseconds, so 120000 is two minutes per HttpWebRequest.
        /// </summary>
        public int RequestTimeout = 120000;
        /// <summary>
        /// Full path of the license file itself, not a folder; the static AppFolderPath is set
        /// before any instance exists, so its later declaration is harmless.
        /// </summary>
        public readonly string LicenseFilePath = AppFolderPath + FileSubpath;
        public string strPassword = "PLACEHOLDER_PASSWORD";
        /// <summary>
        /// Passphrase CryptoUtil derives the AES key and IV from; changing it makes existing
        /// license files undecryptable.
        /// </summary>
        public string strPermutation = "PLACEHOLDER_PASSPHRASE";


        private static readonly string AppFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

        public Config()
        {
        }

        public Config(string serverHost)
        {
            switch(serverHost)
            {
                case "dev" :
                    setServerHost(Config.devHost);
                    break;
                case "qa":
                    setServerHost(Config.qaHost);
                    break;
                case "demo":
                    setServerHost(Config.demoHost);
                    break;
                case "prod":
                    setServerHost(Config.prodHost);
                    break;
                default:
                    setServerHost(Config.prodHost);
                    break;
            }
        }

        /// <summary>
        /// For host H, serverHost becomes "H/api/", which ends with the slash RestClient relies on.
        /// </summary>
        public void setServerHost(string host)
        {
            this.baseUrl = host;
            this.serverHost = string.Format("{0}/{1}", host, apiRootPath);
        }

        /// <summary>
        /// Appends apiPath as given, so ("U", "api/Case") yields "U/api/Case" with no trailing
        /// slash, and paths appended to it need their own leading separator.
        /// </summary>
        public void setServerHost(string host, string apiPath)
        {
            this.baseUrl = host;
            this.serverHost = string.Format("{0}/{1}", host, apiPath);
        }

    }
}
