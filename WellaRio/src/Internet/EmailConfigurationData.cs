using System;

namespace WellaRio.Internet
{
    /// <summary>
    /// This class stores the email configuration that is saved in the
    /// email configuration file (XML).
    /// </summary>
    [Serializable]
    public class EmailConfigurationData
    {
        /// <summary>
        /// This property stores the user name of the mail account.
        /// </summary>
        public string UserName { get; set; } = "";
    }
}
