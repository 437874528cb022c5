/*
 * License check results with fixed numbers from -2 to 6. SUCCESS is 0, which makes it the default
 * for an unset value of this type.
 */
namespace garrovio.Entities
{
    public enum LicenseStatusEnum
    {
        UNINITIALIZED = -2,
        ACKNOWLEDGED = -1,
        SUCCESS = 0,
        VALID_LICENSE = 1,
        VALID_LICENSE_NOT_ACTIVATED = 2,
        LICENSE_EXPIRED = 3,
        USER_NOT_LICENSED = 4,
        GENERAL_FAILURE = 5,
        TRIAL_LICENSE = 6,
    }
}
