/*
 * Describes one add-in installer release returned by the version lookup; ApiClientImpl returns an
 * instance with all default values on some failures.
 */
using System;

namespace garrovio.Entities
{
    public class AddInInstaller
    {
        public int AddInInstallerId { get; set; }
        public string Version { get; set; }
        public DateTime VersionDateUTC { get; set; }
        public bool IsCurrentVersion { get; set; }
        public string InstallerUrl { get; set; }
        public string ReleaseNotesUrl { get; set; }
    }
}
