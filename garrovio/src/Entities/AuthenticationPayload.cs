/*
 * Holds the credentials sent to the authentication command; the username is stored in the property
 * named email. NullCredentials is true only when both values are null or empty: ("", null) gives
 * true, ("a", null) gives false.
 */
namespace garrovio.Entities
{
    public class AuthenticationPayload
    {
        public string email { get; set; }
        public string Password { get; set; }

        public AuthenticationPayload(string username, string pass)
        {
            this.email = username;
            this.Password = pass;
        }

        public bool NullCredentials()
        {
            return string.IsNullOrEmpty(this.email) && string.IsNullOrEmpty(this.Password);
        }

        public class Builder
        {
            private string username;
            private string pass;

            public AuthenticationPayload.Builder withUsername(string username)
            {
                this.username = username;
                return this;
            }

            /// <summary>
            /// Sets the password; the name is used as it stands.
            /// </summary>
            public AuthenticationPayload.Builder withPas(string pass)
            {
                this.pass = pass;
                return this;
            }

            public AuthenticationPayload build()
            {
                return new AuthenticationPayload(this.username, this.pass);
            }
        }
    }
}
