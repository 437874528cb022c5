/*
 * Body of the account verification request; it carries only the code to check.
 */
using System;

namespace garrovio.Entities
{
    public class VerificationRequest
    {
        public String VerificationCode { get; set; }
    }
}
