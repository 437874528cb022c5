using System.Collections.Generic;
using System.Net.Mail;

namespace WellaRio.Internet
{
    /// <summary>
    /// This interface manages the email configuration file
    /// </summary>
    public interface IEmailConfiguration
    {
        /// <summary>
        /// This function loads the email configuration.
        /// </summary>
        void Load();

        /// <summary>
        /// This function saves the email configurations.
        /// </summary>
        /// <param name="record">Email configuration record.</param>
        bool Save(EmailConfigurationData record);

        /// <summary>
        /// This function parses the email address into the mailaddress
        /// format.
        /// </summary>
        /// <param name="address">Email Address.</param>
        /// <returns>Mail Address.</returns>
        MailAddress ParseEmailAddress(string address);

        /// <summary>
        /// This function parses the email addresses into a list
        /// of mailaddress formatted records.
        /// </summary>
        /// <param name="addresses">Email addresses.</param>
        /// <returns>A list of Mail Addresses</returns>
        List<MailAddress> ParseEmailAddresses(string addresses);

        /// <summary>
        /// This property stores the filename.
        /// </summary>
        string Filename { get; }

        /// <summary>
        /// This property indicates if the configuration is loaded.
        /// </summary>
        bool Loaded { get; }

        /// <summary>
        /// This property stores the configuration.
        /// </summary>
        EmailConfigurationData Setting { get; }
    }
}
