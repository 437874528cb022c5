namespace CalvoVo.Forms
{
    /// <summary>
    /// Dialog shown when this computer was activated but the licence's expiration date has
    /// passed, so the add-in's features stay locked.
    /// </summary>
    public class LicenseExpired : MessageForm
    {
        public LicenseExpired() : base("Licence Expired", "Your licence has expired",
            "The features of the add-in stay unavailable until the licence is renewed. Please renew the subscription, then sign in again from Account Settings.", "Close")
        {
        }
    }
}
