/*
 * Manages a module-specific email settings file: Load reads it as XML into Setting, or writes a
 * default record when the file is missing, and Loaded tells whether a user name is set. The parse
 * helpers turn "address|display name" entries, separated by semicolons, into MailAddress objects
 * and drop invalid ones.
 */
using WellaRio.Processing;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;

namespace WellaRio.Internet
{
    public class EmailConfiguration : IEmailConfiguration
    {
        public string Filename { get; private set; } = "";
        public bool Loaded { get; private set; } = false;
        public EmailConfigurationData Setting { get; private set; } = null;

        public EmailConfiguration(string startupPath, string module = "")
        {
            // The module name is a prefix, so module "Orders" gives OrdersEmail.config in
            // startupPath.
            Filename = Path.Combine(startupPath, module + "Email.config");
        }

        public void Load()
        {
            if (File.Exists(Filename))
            {
                Setting = FileSerializationIO.LoadXML<EmailConfigurationData>(Filename);
            }
            else
            {
                // Only the file is written here; Setting keeps its earlier value, so on a first
                // run Loaded stays false until Load is called again after the file is filled in.
                Save(new EmailConfigurationData());
            }
            if (Setting != null)
            {
                Loaded = !string.IsNullOrWhiteSpace(Setting.UserName);
            }
        }

        public bool Save(EmailConfigurationData record)
        {
            return FileSerializationIO.SaveXML<EmailConfigurationData>(Filename, record, false);
        }

        public MailAddress ParseEmailAddress(string address)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(address))
                {
                    var parts = address.Split('|');
                    var n = parts.Length;
                    var emailAddress = n > 0 ? parts[0].Trim() : "";
                    var displayName = n > 1 ? parts[1].Trim() : "";
                    if (!string.IsNullOrWhiteSpace(emailAddress))
                    {
                        return (new MailAddress(emailAddress, displayName));
                    }
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        public List<MailAddress> ParseEmailAddresses(string addresses)
        {
            var addressSource = addresses.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            var charsToTrim = new char[] { ' ', ';' };
            var addressList = new List<MailAddress>();
            foreach (var item in addressSource)
            {
                var mailAddress = ParseEmailAddress(item.Trim().TrimEnd(charsToTrim));
                if (mailAddress != null)
                    addressList.Add(mailAddress);
            }
            return addressList;
        }
    }
}
