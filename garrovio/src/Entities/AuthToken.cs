/*
 * Access token and its type as the service returns them; deserialization goes through the
 * annotated two-argument constructor.
 */
using Newtonsoft.Json;

namespace garrovio.Entities
{
    public class AuthToken
    {
        public string access_token;
        public string token_type;

        [JsonConstructor]
        public AuthToken (string accessToken, string tokenType)
        {
            this.access_token = accessToken;
            this.token_type = tokenType;
        }
    }
}
