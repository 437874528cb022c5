/*
 * Carries a result code plus free-form message lines, and turns codes into display text taken from
 * their Description attributes. LogException replaces any earlier messages with the exception's
 * message, stack trace and inner message, and marks the status FatalError.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace WellaRio.Processing
{
    public class Status
    {
        public StatusCode StatusCode { get; set; } = StatusCode.None;
        public List<string> Message { get; } = new List<string>();

        public Status() { this.StatusCode = StatusCode.None; }
        public Status(StatusCode defaultErrorCode) { this.StatusCode = defaultErrorCode; }


        public void LogException(Exception e)
        {
            Message.Clear();
            this.StatusCode = StatusCode.FatalError;
            Message.Add("Exception: " + e.Message);
            Message.Add("StackTrace: " + e.StackTrace);
            // "N/A" stands in when there is no inner exception.
            Message.Add("InnerException: " + (e.InnerException?.Message ?? "N/A"));
        }

        /// <summary>
        /// Looks up the enum member by name and returns its Description text, falling back to the
        /// member name; a value that matches no named member makes GetField return null, and the
        /// lookup then throws.
        /// </summary>
        public override string ToString()
        {
            string attributeName = StatusCode.ToString();
            FieldInfo field = StatusCode.GetType().GetField(attributeName);
            DescriptionAttribute[] attributes = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attributes.Length <= 0)
                return attributeName;

            return attributes[0].Description;
        }
        /// <summary>
        /// Same lookup for any given code, using the enum type of this instance's StatusCode.
        /// </summary>
        public string CodeDescription(StatusCode statusCode)
        {
            string attributeName = statusCode.ToString();
            FieldInfo field = StatusCode.GetType().GetField(attributeName);
            DescriptionAttribute[] attributes = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attributes.Length <= 0)
                return attributeName;

            return attributes[0].Description;
        }
    }
}
