/*
 * Retrieves the license manifest with a GET. Unlike most of these commands, it logs a failure and
 * then rethrows it, so callers must handle the exception themselves.
 */
using System;
using garrovio.Utils;

namespace garrovio.Commands
{
    public class GetLicenseManifestCommand
    {
        public static Entities.LicenseManifest GetLicenseManifest(RestClient client)
        {
            try {
                Entities.LicenseManifest response = client.MakeRequest<Entities.LicenseManifest>("/plugin/GetLicenseManifest", HttpVerb.GET, null);
                return response;
                } catch (Exception e){
                Logger.Error(String.Format("Unable to retrieve license manifest. Error: {0}", e.Message));
                throw e;
            }
        }
    }
}
