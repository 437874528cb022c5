/*
 * Body of the trial-start request; it carries only the user's email.
 */
using System;

namespace garrovio.Entities
{
    public class StartLicenseRequest
    {
        public String Email { get; set; }
    }
}
