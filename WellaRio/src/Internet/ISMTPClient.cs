using System.Collections.Generic;
using System.Net.Mail;
using System.Text;

namespace WellaRio.Internet
{
    /// <summary>
    /// This interface is for sending emails via SMTP.
    /// </summary>
    public interface ISMTPClient
    {
        /// <summary>
        /// This function sends the email via SMTP.
        /// </summary>
        /// <returns>True if successful, false if otherwise.</returns>
        bool Send();

        /// <summary>
        /// This function clears out the attachment lists.
        /// </summary>
        void ClearAttachments();

        /// <summary>
        /// This function adds an attachment to the email.
        /// </summary>
        /// <param name="filename">Filename to attach</param>
        /// <returns>True if successful, false if otherwise.</returns>
        bool AddAttachment(string filename);

        /// <summary>
        /// This function cleans up resource usage.
        /// </summary>
        void Dispose();

        /// <summary>
        /// This property defines the SMTP server.
        /// </summary>
        string Server { get; set; }

        /// <summary>
        /// This property defines the SMTP username.
        /// </summary>
        string UserName { get; set; }

        /// <summary>
        /// This property defines the SMTP password.
        /// </summary>
        string Password { get; set; }

        /// <summary>
        /// This property defines the SMTP port.
        /// </summary>
        int Port { get; set; }

        /// <summary>
        /// This property defines the email subject.
        /// </summary>
        string Subject { get; set; }

        /// <summary>
        /// This property defines if SSL is to be used.
        /// </summary>
        bool EnableSSL { get; set; }

        /// <summary>
        /// This property defines if the body is HTML content.
        /// </summary>
        bool IsMessageHTML { get; set; }

        /// <summary>
        /// This property stores the From Address.
        /// </summary>
        MailAddress From { get; set; }

        /// <summary>
        /// This property stores the To Address list.
        /// </summary>
        List<MailAddress> To { get; }

        /// <summary>
        /// This property stores the CC Address list.
        /// </summary>
        List<MailAddress> CC { get; }

        /// <summary>
        /// This property stores the BCC Address list.
        /// </summary>
        List<MailAddress> BCC { get; }

        /// <summary>
        /// This property stores the Body of the email.
        /// </summary>
        StringBuilder Body { get; }

        /// <summary>
        /// This property stores the count of the attached files.
        /// </summary>
        int AttachmentCount { get; }

        /// <summary>
        /// This property stores the invalid Address list.
        /// </summary>
        List<MailAddress> InvalidAddresses { get; }

        /// <summary>
        /// This property stores the status message.
        /// </summary>
        string StatusMessage { get; }
    }
}
