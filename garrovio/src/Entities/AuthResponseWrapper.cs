/*
 * Pairs the AuthStatus and AuthToken produced by an authentication attempt. ApiClientImpl checks
 * authStatus.Status and, on success, stores authToken on its client and in the license file. The
 * Builder passes through whatever it was given, so unset parts are null.
 */
namespace garrovio.Entities
{
    public class AuthResponseWrapper
    {
        public class Builder
        {
            private AuthStatus authStatus;
            private AuthToken authToken;

            public AuthResponseWrapper.Builder withAuthStatus(AuthStatus authStatus)
            {
                this.authStatus = authStatus;
                return this;
            }

            public AuthResponseWrapper.Builder withAuthToken(AuthToken authToken)
            {
                this.authToken = authToken;
                return this;
            }

            public AuthResponseWrapper build()
            {
                return new AuthResponseWrapper(this.authStatus, this.authToken);
            }
        }

        public AuthStatus authStatus;
        public AuthToken authToken;

        public AuthResponseWrapper(AuthStatus authStatus, AuthToken authToken)
        {
            this.authStatus = authStatus;
            this.authToken = authToken;
        }

    }
}
