/*
 * Wraps a single license status value. The constructor is private, so other code creates one
 * through Builder, while JSON deserialization reaches it through the attribute.
 */
using Newtonsoft.Json;

namespace garrovio.Entities
{
    public class LicenseStatus
    {
        /// <summary>
        /// The only constructor always overwrites this UNINITIALIZED initializer.
        /// </summary>
        public LicenseStatusEnum Status = LicenseStatusEnum.UNINITIALIZED;

        [JsonConstructor]
        private LicenseStatus(LicenseStatusEnum status)
        {
            Status = status;
        }

        public class Builder
        {
            /// <summary>
            /// If WithStatus is never called, Build uses the enum's zero value, which is SUCCESS
            /// rather than UNINITIALIZED.
            /// </summary>
            private LicenseStatusEnum Status;

            public Builder WithStatus(LicenseStatusEnum status)
            {
                this.Status = status;
                return this;
            }

            public LicenseStatus Build()
            {
                return new LicenseStatus(Status);
            }
        }
    }
}
