/*
 * Saves the LicenseFile as JSON, encrypted by CryptoUtil and written as Base64 text to
 * Config.LicenseFilePath, and reads it back the same way. When no file exists, reading returns a
 * LicenseFile with every part null rather than null, so callers can read its fields directly. Both
 * operations log and rethrow failures, which ApiClientImpl catches or lets through depending on
 * the caller.
 */
using garrovio.Commands;
using garrovio.Entities;
using Newtonsoft.Json;
using System;
using System.IO;

namespace garrovio.Utils
{
    public class FileUtils
    {
        private Config _config;
        private CryptoUtil _cryptoUtil;


        public FileUtils(Config config)
        {
            this._config = config;
            _cryptoUtil = new CryptoUtil(config);
        }
        public LicenseFile GetStoredLicense()
        {
            try
            {
                string filePath = GetLicenseFilePath();
                if (File.Exists(filePath))
                {
                    string encryptedData = File.ReadAllText(filePath);
                    // Decrypt throws on text that is not Base64 or was written with a different
                    // passphrase, and the catch below logs and rethrows it.
                    string decryptedData = _cryptoUtil.Decrypt(encryptedData);
                    var licenseInfo = JsonConvert.DeserializeObject<LicenseFile>(decryptedData); 
                    return licenseInfo;
                }
                else
                {
                    // With no file yet, every field is null, which ApiClientImpl reads as no
                    // license, no token and no trial.
                    return new LicenseFile.Builder().withLicenseManifest(null).withWebServiceUrlInfo(null).withAuthToken(null).withTrialInfo(null).build();
                }
            }
            catch(Exception e)
            {
                Logger.Error(string.Format("Unable to retrieve license information. Error: {0}", e.Message));
                throw e;
            }
        }

        public void StoreLicenseAndWebInfo(LicenseManifest license, WebServiceUrlInfo webServiceUrlInfo, AuthToken authCookie, TrialInfo trialInfo)
        {
            try
            {
                // The whole file is rebuilt from these four arguments, so a null here erases
                // whatever was stored for that part.
                var licenseFile = new LicenseFile.Builder()
                    .withLicenseManifest(license)
                    .withWebServiceUrlInfo(webServiceUrlInfo)
                    .withAuthToken(authCookie)
                    .withTrialInfo(trialInfo)
                    .build();
                string rawLicenseData = JsonConvert.SerializeObject(licenseFile);
                string serializedLicenseData = _cryptoUtil.Encrypt(rawLicenseData);

                string savePath = GetLicenseFilePath();
                // LicenseFilePath names the file itself, so its parent folder under local
                // application data is created on the first write.
                string saveFolder = Path.GetDirectoryName(savePath);
                if (!Directory.Exists(saveFolder))
                {
                    Directory.CreateDirectory(saveFolder);
                }
                File.WriteAllText(savePath, serializedLicenseData);
            }
            catch(Exception e)
            {
                Logger.Error(string.Format("Unable to store license information. Error: {0}", e.Message));
                throw e;
            }
        }

        private string GetLicenseFilePath()
        {
            return _config.LicenseFilePath;
        }
    }
}
