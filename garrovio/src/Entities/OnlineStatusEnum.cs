/*
 * Reachability result. NO_INTERNET_AVAILABLE is 0, so it is the default for an unset value.
 */
using Newtonsoft.Json;

namespace garrovio.Entities
{
    public enum OnlineStatusEnum
    {
        INTERNET_AVAILABLE = 1,
        NO_INTERNET_AVAILABLE = 0,
        REMOTE_SERVER_UNAVAILABLE = 2
    }

}
