/*
 * Holds one device entry from a license manifest; DeviceUtils compares DeviceId against this
 * machine's identifiers. LicenseManifestResponseWrapper holds only a manifest in a public field.
 */
using Newtonsoft.Json;

namespace garrovio.Entities
{ 
    public class ActivatedDevice
    {
        public string DeviceId { get; set; }
        public string DeviceName { get; set; }

        public ActivatedDevice() { }
        [JsonConstructor]
        public ActivatedDevice(string DeviceId, string DeviceName)
        {
            this.DeviceId = DeviceId;
            this.DeviceName = DeviceName;
        }

    }

    public class LicenseManifestResponseWrapper
    {
        public LicenseManifest licenseManifest;
    }

}
