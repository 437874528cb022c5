/*
 * Retrieves the web service URL and token with a GET. A failure is logged and then rethrown, not
 * turned into null, so callers must catch it.
 */
using System;
using garrovio.Entities;
using garrovio.Utils;

namespace garrovio.Commands
{
    public class GetWebServiceUrlCommand
    {
        public static WebServiceUrlInfo GetWebServiceUrl(RestClient client)
        {
            try
            {
                WebServiceUrlInfo response = client.MakeRequest<WebServiceUrlInfo>("/plugin/GetWebServiceUrl", HttpVerb.GET, null);
                return response;
            }
            catch (Exception e)
            {
                Logger.Error(String.Format("Unable to retrieve WebServiceUrlInfo. Error: {0}", e.Message));
                throw e;
            }
        }
    }
}
