/*
 * Starts a trial license by posting the email request and returns the deserialized trial response.
 * Any exception is logged and becomes null, so callers must check for null before reading the
 * trial days or expiry.
 */
using System;
using garrovio.Entities;
using garrovio.Utils;
using Newtonsoft.Json;

namespace garrovio.Commands
{
    public class StartLicenseCommand
    {
        public static StartTrialResponse StartLicense(RestClient client, StartLicenseRequest req)
        {
            String uri = String.Format("plugin/StartTrialLicense");
            try
            {
                StartTrialResponse response = client.MakeRequest < StartTrialResponse >(uri, HttpVerb.POST, req);
                return response;
            }
            catch (Exception e)
            {
                Logger.Error(String.Format("Unable to get license info. Error: {0}", e.Message));
                return null;
            }
        }
    }
}
