/*
 * Web service address and authorization token. The private constructor is reached in two ways: by
 * JSON deserialization through its attribute, and by the nested Builder.
 */
using Newtonsoft.Json;

namespace garrovio.Entities
{
    public class WebServiceUrlInfo
    {
        public string Url;
        public string AuthorizationToken;

        [JsonConstructor]
        private WebServiceUrlInfo(string URL, string token)
        {
            this.AuthorizationToken = token;
            this.Url = URL;
        }


        /// <summary>
        /// The with methods return the same builder so they can be chained; any value left unset
        /// stays null in the built object, and each build call creates a new instance.
        /// </summary>
        public class Builder
        {
            string URL;
            string token;

            public Builder withUrl(string URL)
            {
                this.URL = URL;
                return this;
            }

            public Builder withToken(string token)
            {
                this.token = token;
                return this;
            }

            public WebServiceUrlInfo build()
            {
                return new WebServiceUrlInfo(this.URL, this.token);
            }

        }
    }
}
