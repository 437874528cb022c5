/*
 * Posts account registration details to the account endpoint. True means only that the request did
 * not throw; failures are logged and returned as false.
 */
using garrovio.Entities;
using garrovio.Utils;
using System;

namespace garrovio.Commands
{
    public class RegistrationCommand
    {
        public static bool RegisterAccount(RestClient client, RegistrationRequest accountRequest)
        {
            String uri = String.Format("/account/pluginregistration");
            try
            {
                Object response = client.MakeRequest<Object>(uri, HttpVerb.POST, accountRequest);
                return true;
            }
            catch (Exception e)
            {
                Logger.Error(String.Format("Unable to register account. Error: {0}", e.Message));
                return false;
            }
        }
    }
}
