/*
 * Activates a device on the web service with a PUT whose query string carries the physical id and
 * name. It returns true unless the request throws; any exception is logged and turned into false.
 */
using System;
using garrovio.Utils;

namespace garrovio.Commands
{
    public class ActivateDeviceCommand
    {
        public static bool ActivateDevice(RestClient client, String deviceId, String deviceName)
        {
            String uri = String.Format("/plugin/ActivateDevice?devicePhysicalId={0}&deviceName={1}", deviceId, deviceName);
            try
            {
                String response = client.MakeRequest<String>(uri, HttpVerb.PUT, null);
                return true;
            }
            catch (Exception e)
            {
                Logger.Error(String.Format("Unable to activate device. Error: {0}", e.Message));
                return false;
            }
        }

    }
}
