/*
 * Sends one activity log entry to the web service as the body of a PUT.
 */
using garrovio.Entities;
using garrovio.Utils;
using Newtonsoft.Json;
using System;

namespace garrovio.Commands
{
    public class ActivityLogCommand
    {

        public static bool PutActivityLog(RestClient client, PluginActivityLogPutRequest request)
        {
            String uri = String.Format("/plugin/PutActivityLog");
            try
            {
                // The response is ignored, so success means only that the request did not throw;
                // any exception is logged and becomes false instead of reaching the caller.
                Object response = client.MakeRequest<Object>(uri, HttpVerb.PUT, request);
                return true;
            }
            catch (Exception e)
            {
                Logger.Error(String.Format("Unable to post to the activity log. Error: {0}", e.Message));
                return false;
            }
        }
    }
}
