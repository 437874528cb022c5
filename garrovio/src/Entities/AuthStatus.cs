/*
 * Carries the result of an authentication attempt as a status and an online status. Code outside
 * builds it through Builder, and the private constructor marked JsonConstructor lets Newtonsoft
 * create it from JSON. Builder fields that are never set stay at the enum value 0.
 */
using Newtonsoft.Json;

namespace garrovio.Entities
{
    public class AuthStatus
    {
        public class Builder
        {
            public AuthStatusEnum status;
            public OnlineStatusEnum OnlineStatus;

            public AuthStatus.Builder withStatus(AuthStatusEnum status)
            {
                this.status = status;
                return this;
            }

            public AuthStatus.Builder withOnlineStatus(OnlineStatusEnum status)
            {
                this.OnlineStatus = status;
                return this;
            }
            public AuthStatus build()
            {
                return new AuthStatus(this.status, this.OnlineStatus);
            }
        }

        public AuthStatusEnum Status;
        public OnlineStatusEnum OnlineStatus;

        [JsonConstructor]
        private AuthStatus(AuthStatusEnum status, OnlineStatusEnum onlineStatus)
        {
            this.Status = status;
            this.OnlineStatus = onlineStatus;
        }
    }
}
