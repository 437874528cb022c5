/*
 * Deactivates a device on the web service with a PUT that carries its physical id in the query
 * string. It returns true unless the request throws; failures are logged and returned as false.
 */
using System;
using garrovio.Utils;

namespace garrovio.Commands
{
    public class DeactivateDeviceCommand
    {
        public static bool DeactivateDevice(RestClient client, String deviceId)
        {
            String uri = String.Format("/plugin/DeactivateDevice?devicePhysicalId={0}", deviceId);
            try
            {
                String response = client.MakeRequest<String>(uri, HttpVerb.PUT, null);
                return true;
            }
            catch (Exception e)
            {
                Logger.Error(String.Format("Unable to deactivate device. Error: {0}", e.Message));
                return false;
            }
        }
    }
}
