/*
 * Contract for the client the rest of the program calls: authentication, license retrieval and
 * validation, device activation, trial records and case validation. The localLicense flags default
 * to false. PutTrial has a short form and a form that also stores the expiry and the trial length.
 */
using System.Collections.Generic;
using garrovio.Entities;
using System;

namespace garrovio
{
    public interface IApiClient
    {
        AuthStatus AuthenticateUser(String username, String password);
        LicenseManifest GetLicense(bool localLicense = false);
        LicenseStatus ValidateLicense(bool localLicense = false);
        bool ActivateDevice();
        bool DeactivateDevice();
        bool PutTrial(String documentId, String deviceIed, DateTimeOffset startDate);
        bool PutTrial(String documentId, String deviceIed, DateTimeOffset startDate, DateTime TrialExpirationDate, int TrialDays);
        TrialInfo GetTrialInfo();
        List<CaseResult> ValidateCases(List<CaseRequest> cases);
    }
}
