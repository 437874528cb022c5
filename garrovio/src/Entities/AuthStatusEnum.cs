/*
 * Outcome of an authentication attempt, kept separate from the online status reported beside it.
 */
using Newtonsoft.Json;

namespace garrovio.Entities
{
    public enum AuthStatusEnum
    {
        SUCCESS,
        FAILED_TO_AUTHENTICATE,
        FAILED_NO_STORED_CREDENTIALS
    }
}
