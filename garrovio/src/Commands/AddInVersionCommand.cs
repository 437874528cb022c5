/*
 * Fetches add-in installer details from the web service with a GET. Without a version string it
 * asks for the current version, and with one it asks for that version. The response wrapper is
 * unwrapped to its installer, and a null response or any exception yields null.
 */
using System;
using garrovio.Entities;
using garrovio.Utils;

namespace garrovio.Commands
{
    /// <summary>
    /// Get the latest version of the add-in installer
    /// </summary>
    public class AddInVersionCommand
    {
        public static AddInInstaller AddInVersion(RestClient client, String version = "")
        {
            String uri = String.Format("plugin/GetCurrentAddInVersion");
            String request = null;
            // A null, empty or whitespace-only version keeps the current-version endpoint, while a
            // value such as "2.1" switches to the version-info query.
            if (!String.IsNullOrWhiteSpace(version))
            {
                uri = String.Format("plugin/GetAddinVersionInfo?version={0}", version);
            }
            try
            {
                AddInVersionResponse response = client.MakeRequest<AddInVersionResponse>(uri, HttpVerb.GET, request);
                if (response != null)
                {
                    return response.AddInInstaller;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                Logger.Error(String.Format("Unable to get AddInVersion info. Error: {0}", e.Message));
                return null;
            }
        }

        /// <summary>
        /// This is the JSON response shape; only its installer is handed back to the caller.
        /// </summary>
        public class AddInVersionResponse
        {
            public AddInInstaller AddInInstaller { get; set; }
        }
    }
}
