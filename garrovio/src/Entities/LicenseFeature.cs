/*
 * Holds one named feature flag of a license; with no parameterless constructor, Newtonsoft builds
 * it through the JsonConstructor.
 */
using Newtonsoft.Json;

namespace garrovio.Entities
{
    public class LicenseFeature
    {
        public string FeatureName { get; set; }
        public bool IsLicensed { get; set; }

        [JsonConstructor]
        public LicenseFeature(string featureName, bool isLicensed)
        {
            this.FeatureName = featureName;
            this.IsLicensed = isLicensed;
        }
    }
}
