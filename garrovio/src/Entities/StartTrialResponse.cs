/*
 * Reply to a trial start. TrialDays arrives as a string, and the expiry as a DateTime.
 */
using System;

namespace garrovio.Entities
{
    public class StartTrialResponse
    {
        public String TrialDays { get; set; }
        public DateTime ExpirationDate { get; set; }
    }
}
