/*
 * Posts a verification code to the account endpoint. The string reply is ignored; true means the
 * request did not throw, and failures are logged and returned as false.
 */
using garrovio.Entities;
using garrovio.Utils;
using System;

namespace garrovio.Commands
{
    public class VerificationCommand
    {
        public static bool VerifyAccount(RestClient client, VerificationRequest req)
        {
            String uri = String.Format("account/pluginverification");
            try
            {
                String response = client.MakeRequest<String>(uri, HttpVerb.POST, req);
                return true;
            }
            catch (Exception e)
            {
                Logger.Error(String.Format("Unable to verify account. Error: {0}", e.Message));
                return false;
            }
        }
    }
}
