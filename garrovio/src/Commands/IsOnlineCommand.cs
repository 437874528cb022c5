/*
 * Pings the web service with a GET and reports whether the request completed. The response body is
 * ignored, and any exception is logged and counted as offline.
 */
using System;
using garrovio.Utils;

namespace garrovio.Commands
{
    public class IsOnlineCommand
    {
        public static bool CheckIfOnline(RestClient client)
        {
            String uri = String.Format("/plugin/ping");
            try
            {
                String response = client.MakeRequest<String>(uri, HttpVerb.GET, null);
                return true;
            }
            catch (Exception e)
            {
                Logger.Error(String.Format("Unable to check if web service is online. Error: {0}", e.Message));
                return false;
            }
        }

    }
}
