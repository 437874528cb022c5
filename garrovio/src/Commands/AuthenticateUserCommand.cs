/*
 * Authenticates a user and returns a wrapper holding an optional token and an AuthStatus, which
 * pairs an outcome with an online status. Without internet no request is made. Blank credentials
 * revalidate a stored token, and otherwise the credentials are posted. Exceptions never escape:
 * each is logged and mapped to FAILED_TO_AUTHENTICATE, and web errors may also change the online
 * status.
 */
using System;
using garrovio.Entities;
using garrovio.Utils;
using Newtonsoft.Json;

namespace garrovio.Commands
{
    /// <summary>
    /// Authenticate the user using credentials provided
    /// </summary>
    public class AuthenticateUserCommand
    {
        public static AuthResponseWrapper AuthenticateUser(RestClient client, AuthenticationPayload authenticationPayload)
        {
            AuthResponseWrapper.Builder authResponseWrapperBuilder = new AuthResponseWrapper.Builder();
            // The online status starts as INTERNET_AVAILABLE, and only the WebException handler
            // changes it afterwards.
            if (client.IsConnectedToInternet())
            {
                AuthStatus.Builder authStatusBuilder = new AuthStatus.Builder()
                    .withOnlineStatus(OnlineStatusEnum.INTERNET_AVAILABLE);
                try
                {
                    AuthToken response = null;
                    // With blank credentials, ValidateJwt is called only when the client already
                    // holds a non-empty access token; otherwise nothing is requested and the
                    // outcome records that no stored credentials exist.
                    if (authenticationPayload.NullCredentials())
                    {
                        if (client.AuthToken != null && !String.IsNullOrEmpty(client.AuthToken.access_token))
                        {
                            response = client.MakeRequest<AuthToken>("plugin/ValidateJwt", HttpVerb.GET, null);
                        }
                        else
                        {
                            authStatusBuilder.withStatus(AuthStatusEnum.FAILED_NO_STORED_CREDENTIALS);
                        }
                    }
                    else
                    {
                        response = client.MakeRequest<AuthToken>("plugin/AuthorizeUser",
                            HttpVerb.POST, authenticationPayload);
                    }

                    // A returned token is kept in the wrapper and is the only route to SUCCESS.
                    if (response != null)// normal user auth path
                    {
                        authResponseWrapperBuilder.withAuthToken(response);
                        authStatusBuilder.withStatus(AuthStatusEnum.SUCCESS);
                    }


                }
                catch (JsonSerializationException e)
                {
                    // This specific catch must precede the general one; here the online status
                    // stays INTERNET_AVAILABLE.
                    Logger.Warning(String.Format("Unable to deserialize. Warning: {0}", e.Message));
                    authStatusBuilder.withStatus(AuthStatusEnum.FAILED_TO_AUTHENTICATE);
                }
                catch (System.Net.WebException wex) { // Web Service error responses that throw exception
                    // Response is null when no HTTP reply arrived, for example on a DNS or
                    // connection failure, so the message text is checked instead.
                    System.Net.HttpWebResponse wr = (System.Net.HttpWebResponse) wex.Response;
                    authStatusBuilder.withStatus(AuthStatusEnum.FAILED_TO_AUTHENTICATE);
                    Logger.Error(String.Format("Error authenticating user. Error: {0}", wex.Message));
                    if (wr != null)
                    {
                        // A 503 or 502 reply counts as no internet; a 401, for example, keeps
                        // INTERNET_AVAILABLE and reports only the failed outcome.
                        switch (wr.StatusCode)
                        {
                            case System.Net.HttpStatusCode.ServiceUnavailable:
                                authStatusBuilder.withOnlineStatus(OnlineStatusEnum.NO_INTERNET_AVAILABLE);
                                break;
                            case System.Net.HttpStatusCode.BadGateway:
                                authStatusBuilder.withOnlineStatus(OnlineStatusEnum.NO_INTERNET_AVAILABLE);
                                break;
                            default:
                                break;
                        }
                    }
                    else if ( wex.Message.Contains("Error: NameResolutionFailure") || wex.Message.Contains("The remote name could not be resolved"))
                    {
                        authStatusBuilder.withOnlineStatus(OnlineStatusEnum.NO_INTERNET_AVAILABLE);
                    }
                    else if (wex.Message.Contains("Unable to connect to the remote server"))
                    {
                        authStatusBuilder.withOnlineStatus(OnlineStatusEnum.REMOTE_SERVER_UNAVAILABLE);
                    }

                }
                catch (Exception e)
                {
                    Logger.Error(String.Format("Unable to authorize user. Error: {0}", e.Message));
                    authStatusBuilder.withStatus(AuthStatusEnum.FAILED_TO_AUTHENTICATE);
                }
                // Success and every handled failure reach this point, so the status is attached
                // before the wrapper is built.
                authResponseWrapperBuilder.withAuthStatus(authStatusBuilder.build());
                return authResponseWrapperBuilder.build();
            }
            else
            {
                // When offline, the result is a failed outcome with NO_INTERNET_AVAILABLE and no
                // token.
                AuthStatus.Builder authStatusBuilder = new AuthStatus.Builder()
                    .withOnlineStatus(OnlineStatusEnum.NO_INTERNET_AVAILABLE);
                authStatusBuilder.withStatus(AuthStatusEnum.FAILED_TO_AUTHENTICATE);
                authResponseWrapperBuilder.withAuthStatus(authStatusBuilder.build());
                return authResponseWrapperBuilder.build();
            }
        }
    }
}
