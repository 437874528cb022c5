/*
 * Holds a user's license: expiry, features, device limit, activated devices and the trial and
 * active flags. JSON deserialization fills it through the annotated constructor. The nested
 * Builder lets code set fields one at a time in any order and then call build.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace garrovio.Entities
{
    public class LicenseManifest
    {
        public String UserName { get; set; }
        public DateTimeOffset Expiration { get; set; }
        public List<LicenseFeature> Features { get; set; }
        public Int64 MaxDevices { get; set; }
        public List<ActivatedDevice> Devices { get; set; }
        public bool IsTrial { get; set; }
        public bool IsActive { get; set; }

        /// <summary>
        /// The lists are stored by reference, not copied, so later changes the caller makes to them
        /// show through the manifest.
        /// </summary>
        [JsonConstructor]
        public LicenseManifest(String username, DateTimeOffset expiration, List<LicenseFeature> licenseFeatures,
            Int64 maxDevices, List<ActivatedDevice> activatedDevices, bool isTrial, bool isActive)
        {
            UserName = username;
            Expiration = expiration;
            Features = licenseFeatures;
            MaxDevices = maxDevices;
            Devices = activatedDevices;
            IsTrial = isTrial;
            IsActive = isActive;
        }

        /// <summary>
        /// Fields left unset keep their defaults: null lists, DateTimeOffset.MinValue for the
        /// expiration, zero for max devices and false for both flags. The explicit false on isTrial
        /// matches that default.
        /// </summary>
        public class Builder
        {
            public String username { get; set; }
            public DateTimeOffset expiration { get; set; }
            public List<LicenseFeature> licenseFeatures { get; set; }
            public Int64 maxDevices { get; set; }
            public List<ActivatedDevice> activatedDevices { get; set; }
            public bool isTrial { get; set; } = false;
            public bool isActive { get; set; }

            /// <summary>
            /// Each with method sets one field and returns the same builder, so calls can be
            /// chained; calling one twice keeps the last value.
            /// </summary>
            public Builder withUsername (String username)
            {
                this.username = username;
                return this;
            }

            public Builder withExpiration (DateTimeOffset expiration)
            {
                this.expiration = expiration;
                return this;
            }

            public Builder withLicenseFeatures (List<LicenseFeature> licenseFeatures)
            {
                this.licenseFeatures = licenseFeatures;
                return this;
            }

            public Builder withMaxDevices (Int64 maxDevices)
            {
                this.maxDevices = maxDevices;
                return this;
            }

            public Builder withActivatedDevices (List<ActivatedDevice> activatedDevices)
            {
                this.activatedDevices = activatedDevices;
                return this;
            }

            public Builder withIsTrial (bool isTrial)
            {
                this.isTrial = isTrial;
                return this;
            }


                public Builder withIsActive (bool isActive)
            {
                this.isActive = isActive;
                return this;
            }

            /// <summary>
            /// Each call creates a new manifest from the current values, so the builder can be
            /// reused. Every manifest it builds shares the same list instances.
            /// </summary>
            public LicenseManifest build ()
            {
                return new LicenseManifest(username, expiration, licenseFeatures, maxDevices, activatedDevices, isTrial, isActive);
            }
        }

    }
}
