/*
 * Trial record tying a document to a device, with a start date and optional trial length and
 * expiry. JSON deserialization uses the three-argument constructor, and the other constructors
 * serve code that builds records directly.
 */
using Newtonsoft.Json;
using System;

namespace garrovio.Entities
{
    public class TrialInfo
    {
        public String DocumentId { get; set; }
        public String DeviceId { get; set; }
        public int TrialDays { get; set; }
        public DateTime TrialExpirationDate { get; set; }
        public DateTimeOffset StartDate { get; set; }
        /// <summary>
        /// ExpirationDate is recomputed on every read as StartDate plus 30 days and is left out of
        /// JSON. It does not use TrialDays or TrialExpirationDate, so a start at day 0 always gives
        /// day 30.
        /// </summary>
        [JsonIgnore]
        public DateTimeOffset ExpirationDate { get { return this.StartDate.AddDays(30); } }


        /// <summary>
        /// Parameterless form for code that sets properties one by one.
        /// </summary>
        public TrialInfo() { }

        [JsonConstructor]
        public TrialInfo(String documentId, String deviceId, DateTimeOffset startDate)
        {
            this.DocumentId = documentId;
            this.DeviceId = deviceId;
            this.StartDate = startDate;
        }

        /// <summary>
        /// Full form that also records the trial length and an explicit expiry date.
        /// </summary>
        public TrialInfo(String documentId, String deviceId, DateTimeOffset startDate, DateTime trialExpirationDate, int trialDays)
        {
            this.DocumentId = documentId;
            this.DeviceId = deviceId;
            this.StartDate = startDate;
            this.TrialDays = trialDays;
            this.TrialExpirationDate = trialExpirationDate;
        }
    }
}
