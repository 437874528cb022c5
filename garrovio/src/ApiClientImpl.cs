/*
 * Exposes the licensing, trial, device activation, account and case-validation operations to the
 * host application. Most calls hand a RestClient to a static command class, and the rest read or
 * write the encrypted license file through FileUtils. Two clients share this object's state:
 * restClient talks to the main API, and its AuthToken is overwritten by AuthenticateUser and
 * GetLicense. webServiceClient is built on demand from the stored web service URL info. Device
 * activation, registration and activity-log calls send whatever token restClient holds at that
 * moment, so one of the two token-setting methods should run before them.
 */
using garrovio.Entities;
using garrovio.Commands;
using garrovio.Utils;
using System;
using System.Diagnostics;
using System.Collections.Generic;

namespace garrovio
{
    public class ApiClientImpl : IApiClient
    {
        /// <summary>
        /// Main API client; its AuthToken is replaced on login and on each server refresh in
        /// GetLicense, and is null until then.
        /// </summary>
        readonly RestClient restClient = null;
        readonly FileUtils fileUtils = null;
        /// <summary>
        /// Stays null until a successful AuthenticateUser or the first ValidateCases or
        /// GetHTMLDocument call, which builds it from the stored WebServiceUrlInfo; not readonly
        /// because it is assigned after construction.
        /// </summary>
        RestClient webServiceClient = null;

        /// <summary>
        /// These four values are set only by GetLicense from the stored manifest, before any server
        /// refresh, and keep their defaults until then.
        /// </summary>
        public bool IsActive { get; private set; } = false;
        public bool IsTrialPeriod { get; private set; } = false;
        public DateTimeOffset ExpirationDate { get; private set; } = DateTimeOffset.MinValue;
        public int RemainingTrialDays { get; private set; } = 0;

        public ApiClientImpl(Config config)
        {
            this.restClient = new RestClient(config);
            this.fileUtils = new FileUtils(config);
            this.webServiceClient = null;

        }

        #region misc api

        public bool IsConnectedToInternet()
        {
            return this.restClient.IsConnectedToInternet();
        }

        public bool OpenWebsitePage(string path)
        {
            // BuildWebsiteUrl reads restClient.AuthToken.access_token, so an authenticated token
            // must be in place first.
            var fullUrl = this.restClient.BuildWebsiteUrl(path);
            Process.Start(fullUrl);
            // Returns true whenever Process.Start does not throw.
            return true;
        }

        #endregion

        #region authentication
        public AuthStatus AuthenticateUser(string username, string password)
        {
            // The stored file is read on every call, even when credentials are given;
            // GetStoredLicense rethrows on a read or decrypt failure, so a damaged file makes this
            // method throw.
            var localLicense = fileUtils.GetStoredLicense();

            // If no username passed, try to authenticate using the client in the local license file
            if (username == null && password == null)
            {
                // With no stored file, the builder-made LicenseFile has a null token, and the
                // command then runs without an Authorization header.
                this.restClient.AuthToken = localLicense.AuthToken;
            }

            // Authenticate the username and password against the cyvitia api
            var authResult = AuthenticateUserCommand.AuthenticateUser(this.restClient, new AuthenticationPayload(username, password));

            // If the user is authenticated, store the license information
            if (authResult.authStatus.Status == AuthStatusEnum.SUCCESS)
            {
                // Store the auth Token
                restClient.AuthToken = authResult.authToken;

                LicenseManifest license = null;
                WebServiceUrlInfo webServiceUrlInfo = null;
                // Trial info is read before the file is rewritten, so an existing trial record is
                // carried into the new file.
                TrialInfo trialInfo = GetTrialInfo();
                // Retrieve the cyvitia license from the service
                try
                {
                    // If the manifest fetch throws, the URL info and web service client are not
                    // fetched, and the file is still written with null manifest and URL info but
                    // the new token.
                    license = GetLicenseManifestCommand.GetLicenseManifest(restClient);
                    webServiceUrlInfo = GetWebServiceUrlCommand.GetWebServiceUrl(restClient);
                    webServiceClient = InitializeWebServiceClient(webServiceUrlInfo);
                }
                catch(Exception e)
                {
                    Logger.Error($"Unable to retrieve license or webServiceInfo after authentication. Error: {e.Message}");
                }

                // Store the license file
                try
                {
                    // A storage failure does not change the returned status; FileUtils has already
                    // logged it.
                    fileUtils.StoreLicenseAndWebInfo(license, webServiceUrlInfo, authResult.authToken, trialInfo);
                }
                catch (Exception)
                {
                }
            }
            return authResult.authStatus;
        }

        /// <summary>
        /// Reads only the stored file and makes no network call.
        /// </summary>
        public LicenseFile AuthenticateUser()
        {           
            var result = this.fileUtils.GetStoredLicense();
            return result;
        }

        /// <summary>
        /// Sets the cached status properties from the stored manifest, then, unless localLicense is
        /// true or no token is stored, fetches a fresh manifest, saves it and returns it. On a 503
        /// or 401 response, or any non-web error, it returns null. Any other WebException falls
        /// through to the stored copy.
        /// </summary>
        public LicenseManifest GetLicense(bool localLicense = false)
        {
            try
            {
                // Retrieve the stored license file
                var licenseFile = fileUtils.GetStoredLicense();
                var result = licenseFile.LicenseManifest;

                if (licenseFile.LicenseManifest != null)
                {
                    this.IsActive = licenseFile.LicenseManifest.IsActive;
                    this.IsTrialPeriod =  licenseFile.LicenseManifest.IsTrial;
                    this.ExpirationDate = licenseFile.LicenseManifest.Expiration;
                    // TimeSpan.Days truncates toward zero: an expiration 2.5 days ahead gives 2,
                    // one 12 hours past gives 0, and one 3 days past gives -3, which Math.Max
                    // clamps to -1.
                    this.RemainingTrialDays = Math.Max(this.ExpirationDate.Subtract(DateTimeOffset.Now).Days, -1);
                }

                // unless otherwise specified,retrieve the latest copy of the license from the server
                if (!localLicense && licenseFile.AuthToken != null)
                {
                    restClient.AuthToken = licenseFile.AuthToken;
                    try
                    {
                        var refreshedLicense = GetLicenseManifestCommand.GetLicenseManifest(restClient);
                        licenseFile.LicenseManifest = refreshedLicense;
                        // The stored URL info and trial info are written back unchanged alongside
                        // the refreshed manifest.
                        fileUtils.StoreLicenseAndWebInfo(refreshedLicense, licenseFile.WebServiceUrlInfo, restClient.AuthToken, licenseFile.TrialInfo);
                        return refreshedLicense;
                    }
                    catch (System.Net.WebException id2wex)
                    {
                        // Response is null when no HTTP reply arrived, such as on a timeout or DNS
                        // failure; that case falls through and returns the stored manifest.
                        System.Net.HttpWebResponse httpResponse = (System.Net.HttpWebResponse)id2wex.Response;
                        Logger.Error($"Error retrieving license manifest. Error: {id2wex.Message}");
                        if(httpResponse != null && (httpResponse.StatusCode == System.Net.HttpStatusCode.ServiceUnavailable || httpResponse.StatusCode == System.Net.HttpStatusCode.Unauthorized))
                        {
                            return null;
                        }
                    }
                    catch (Exception e)
                    {
                        // Non-web failures return null rather than the cached copy.
                        Logger.Error(string.Format("Unable to retrieve license manifest. Error: {0}", e));
                        return null;
                    }
                }

                // Null when there is no stored file or the stored file holds no manifest.
                return result;    
            }
            catch (Exception e)
            {
                // Reached mainly when GetStoredLicense rethrows a read or decryption error.
                Logger.Error($"Unable to retrieve license file. Error: {e.Message}");
                return null; 
            }
        }

        /// <summary>
        /// Builds the status from GetLicense, so it may call the server. The checks run in a fixed
        /// order: no license, then expired, then not activated on this device, then success. For
        /// example, an expired license is reported as expired even if this device is not in its
        /// list.
        /// </summary>
        public LicenseStatus ValidateLicense(bool localLicense = false)
        {
            var resultBuilder = new LicenseStatus.Builder()
                .WithStatus(LicenseStatusEnum.VALID_LICENSE);

            var license = GetLicense(localLicense);
            if (license != null) {
                // check if the license has expired
                if (license.Expiration.CompareTo(DateTimeOffset.Now) < 0) {
                    resultBuilder.WithStatus(LicenseStatusEnum.LICENSE_EXPIRED);
                }
                // check if the license has been activated on this device
                else if (!DeviceUtils.IsCurrentDeviceValid(license.Devices)) {
                    resultBuilder.WithStatus(LicenseStatusEnum.VALID_LICENSE_NOT_ACTIVATED);
                }
                else {
                    resultBuilder.WithStatus(LicenseStatusEnum.SUCCESS);
                }
            }
            else
            {
                // Covers every null from GetLicense, including a refresh that failed with 503 or
                // 401.
                resultBuilder.WithStatus(LicenseStatusEnum.USER_NOT_LICENSED);
            }
            return resultBuilder.Build();
        }

        #endregion

        #region license

        /// <summary>
        /// Registers this machine's device id, then refreshes the license so the stored manifest
        /// lists the device. Returns true only if both steps succeed.
        /// </summary>
        public bool ActivateDevice()
        {
            // GetDeviceId throws when no CPU, disk or MAC identifier can be read.
            var result = ActivateDeviceCommand.ActivateDevice(this.restClient, DeviceUtils.GetDeviceId(), DeviceUtils.GetDeviceName());
            if (result)
            {
                var license = GetLicense();
                if (license != null)
                {
                    return true;
                }
            }
            return false;
        }

        public bool DeactivateDevice()
        {
            var result = DeactivateDeviceCommand.DeactivateDevice(this.restClient, DeviceUtils.GetDeviceId());
            if (result)
            {
                var license = GetLicense();
                if (license != null)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Unlike DeactivateDevice, this does not refresh the stored license afterwards.
        /// </summary>
        public bool DeactivateDeviceByID(string deviceID)
        {
            var result = DeactivateDeviceCommand.DeactivateDevice(this.restClient, deviceID);
            return result;
        }

        #endregion

        #region document

        public bool IsTrialAvailable()
        {
            //grab the local copy of the license and check if there is TrialInfo
            var licenseFile = this.fileUtils.GetStoredLicense();
            // A trial counts as available only when the stored file holds neither trial info nor a
            // manifest, including when no file exists.
            return (licenseFile.TrialInfo == null && licenseFile.LicenseManifest == null) ? true : false;
        }

        /// <summary>
        /// Writes the trial record once and keeps the stored manifest, URL info and token. It
        /// returns false without writing if a trial record already exists.
        /// </summary>
        public bool PutTrial(string documentId, string deviceId, DateTimeOffset startDate)
        {
            var licenseFile = this.fileUtils.GetStoredLicense();
            if (licenseFile.TrialInfo == null)
            {
                this.fileUtils.StoreLicenseAndWebInfo(licenseFile.LicenseManifest, licenseFile.WebServiceUrlInfo, licenseFile.AuthToken, new TrialInfo(documentId, deviceId, startDate));
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same write-once rule as the shorter overload, with an expiration date and day count
        /// added to the record.
        /// </summary>
        public bool PutTrial(string documentId, string deviceId, DateTimeOffset startDate, DateTime trialExpirationDate, int trialDays)
        {
            var licenseFile = this.fileUtils.GetStoredLicense();
            if (licenseFile.TrialInfo == null)
            {
                this.fileUtils.StoreLicenseAndWebInfo(licenseFile.LicenseManifest, licenseFile.WebServiceUrlInfo, licenseFile.AuthToken, new TrialInfo(documentId, deviceId, startDate, trialExpirationDate, trialDays));
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool PutActivityLog(PluginActivityLogPutRequest request)
        {
            return ActivityLogCommand.PutActivityLog(restClient, request);
        }

        public TrialInfo GetTrialInfo()
        {
            var licenseFile = this.fileUtils.GetStoredLicense();
            return licenseFile.TrialInfo;
        }

        #endregion

        #region registration & verification

        public bool RegisterAccount(RegistrationRequest req)
        {
            return RegistrationCommand.RegisterAccount(this.restClient, req);
        }
        
        public bool VerifyAccount(VerificationRequest req)
        {
            return VerificationCommand.VerifyAccount(this.restClient, req);
        }

        public StartTrialResponse StartLicense(StartLicenseRequest req)
        {
            var result = StartLicenseCommand.StartLicense(this.restClient, req);
            return result;
        }

        #endregion

        #region web service client

        public List<CaseResult> ValidateCases(List<CaseRequest> cases)
        {          
            // Lazy setup from the stored file; if that file holds no WebServiceUrlInfo,
            // InitializeWebServiceClient dereferences null and throws.
            if (webServiceClient == null)
            {
                var licenseFile = fileUtils.GetStoredLicense();
                webServiceClient = InitializeWebServiceClient(licenseFile.WebServiceUrlInfo);
            }

            return ValidateCasesCommand.ValidateCases(cases, webServiceClient);
        }

        public DocumentResponse GetHTMLDocument(DocumentRequest document)
        {          
            if (webServiceClient == null)
            {
                var licenseFile = fileUtils.GetStoredLicense();
                webServiceClient = InitializeWebServiceClient(licenseFile.WebServiceUrlInfo);
            }

            return GetHTMLDocumentCommand.GetDocument(document, webServiceClient);
        }

        /// <summary>
        /// Returns the server's installer info. It returns null on a 503 response or any non-web
        /// error, and a default AddInInstaller on other web errors.
        /// </summary>
        public AddInInstaller GetAddInVersion(string version = "")
        {
            try
            {
                var result = new AddInInstaller();
                try
                {
                    var addInResponse = AddInVersionCommand.AddInVersion(this.restClient, version);
                    return addInResponse;
                }
                catch (System.Net.WebException webException)
                {
                    System.Net.HttpWebResponse httpResponse = (System.Net.HttpWebResponse)webException.Response;
                    Logger.Error($"Error retrieving license manifest. Error: {webException.Message}");
                    if (httpResponse != null && httpResponse.StatusCode == System.Net.HttpStatusCode.ServiceUnavailable)
                    {
                        return null;
                    }
                }
                catch (Exception e)
                {
                    Logger.Error(string.Format("Unable to retrieve license manifest. Error: {0}", e));
                    return null;
                }

                // Reached after a WebException other than 503, including one with no HTTP
                // response.
                return result;
            }
            catch (Exception e)
            {
                Logger.Error($"Unable to retrieve license file. Error: {e.Message}");
                return null;
            }
        }

        #endregion

        /// <summary>
        /// Builds a separate client whose base is the service Url followed by "/api/Case" with no
        /// trailing slash, and whose Authorization header is "Basic " plus the stored authorization
        /// token. The fresh Config keeps its default timeout.
        /// </summary>
        private RestClient InitializeWebServiceClient(WebServiceUrlInfo webServiceUrlInfo)
        {
            Config c = new Config();
            c.setServerHost(webServiceUrlInfo.Url, "api/Case");
            var auth = new AuthToken(webServiceUrlInfo.AuthorizationToken, "Basic");
            var wsClient = new RestClient(c);
            wsClient.AuthToken = auth;
            return wsClient;
        }

    }
}
