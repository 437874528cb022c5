/*
 * Holds what FileUtils encrypts and saves: the auth token, license manifest, web service URL info
 * and trial info, any of which may be null. Code outside builds it through Builder. Newtonsoft
 * reads it back through the private JsonConstructor and writes out its public fields. Each save
 * replaces all four parts, so a caller that keeps a part passes its current value.
 */
using Newtonsoft.Json;

namespace garrovio.Entities
{
    public class LicenseFile
    {
        public class Builder {
            private LicenseManifest LicenseManifest;
            private WebServiceUrlInfo WebServiceUrlInfo;
            private AuthToken AuthToken;
            private TrialInfo TrialInfo;
        
            public LicenseFile.Builder withLicenseManifest(LicenseManifest licenseManifest)
            {
                this.LicenseManifest = licenseManifest;
                return this;
            }

            public LicenseFile.Builder withWebServiceUrlInfo(WebServiceUrlInfo webServiceUrlInfo)
            {
              this.WebServiceUrlInfo = webServiceUrlInfo;
              return this;
            }

            public LicenseFile.Builder withAuthToken(AuthToken AuthToken)
            {
                this.AuthToken = AuthToken;
                return this;
            }
            
            public LicenseFile.Builder withTrialInfo(TrialInfo trialInfo) {
                this.TrialInfo = trialInfo;
                return this;
            }

            public LicenseFile build()
            {
                return new LicenseFile(this.LicenseManifest, this.WebServiceUrlInfo, this.AuthToken, this.TrialInfo);
            }
          }
        public AuthToken AuthToken;
        public LicenseManifest LicenseManifest;
        public WebServiceUrlInfo WebServiceUrlInfo;
        public TrialInfo TrialInfo;

        /// <summary>
        /// Newtonsoft matches constructor parameters to JSON properties regardless of case, so
        /// trialInfo still binds to the TrialInfo field.
        /// </summary>
        [JsonConstructor]
        private LicenseFile(LicenseManifest LicenseManifest, WebServiceUrlInfo WebServiceUrlInfo, AuthToken AuthToken, TrialInfo trialInfo)
        {
            this.LicenseManifest = LicenseManifest;
            this.WebServiceUrlInfo = WebServiceUrlInfo;
            this.AuthToken = AuthToken;
            this.TrialInfo = trialInfo;
        }        
    }
}
