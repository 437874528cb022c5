using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Threading;

namespace WellaRio.Internet
{
    public class InternetFunction
    {
        #region " URLCheck "
        /// <summary>
        /// Check if given URL is avaliable to the local client.
        /// </summary>
        /// <param name="url">
        ///   Web URL</param>
        /// <returns>
        ///   Returns "true" if the given URL is valiable; "false" will be returned otherwise.</returns>
        /// 
        public static bool URLCheck(string url, int timeout)
        {
            // Parsing happens before the try, so a null or malformed url throws rather than
            // returning false. The timeout is in milliseconds.
            var uri = new Uri(url);
            var webRequest = WebRequest.Create(uri);
            webRequest.Timeout = timeout;
            webRequest.UseDefaultCredentials = true;

            try
            {
                // Any failure, including an error status code from the server, gives false.
                using (var response = webRequest.GetResponse())
                {
                    response.Close();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        public static bool ValidateEmailAddress(string address)
        {
            // The local part is either quoted or begins and ends with a letter or digit, with no
            // doubled dots. The domain is either a bracketed IPv4 address or labels ending in 2 to
            // 6 letters. A null address throws.
            var regularExpression = new Regex(@"^(?(\"")(\"".+?\""@)|(([0-9a-zA-Z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-zA-Z])@))"
                                             + "(?(\\[)(\\[(\\d{1,3}\\.){3}\\d{1,3}\\])|(([0-9a-zA-Z][-\\w]*[0-9a-zA-Z]\\.)+[a-zA-Z]{2,6}))$");
            return regularExpression.IsMatch(address);
        }

        #region " Constructors & Destructors "
        #endregion

    }
}
