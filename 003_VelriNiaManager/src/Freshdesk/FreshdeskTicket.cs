/*
 * Holds the fields that FreshdeskClient.PostTicket sends as one ticket. Validate reads every
 * public property that carries a Validate attribute and tests that property's text against the
 * attribute's expression. FreshdeskAttachment is one file of the ticket, named and typed as the
 * multipart part that carries it.
 */
using System.Collections.Generic;
using System.Linq;
using VelriNia.Manager.Reporting;

namespace VelriNia.Manager.Freshdesk
{
    /// <summary>
    /// A ticket for the Freshdesk helpdesk, as ExceptionReporterWindow fills it. Validate checks the
    /// e-mail with the same rule as the Crisp path's SupportTicket.
    /// </summary>
    public class FreshdeskTicket
    {
        [Validate(@"^[\w!#$%&'*+\-/=?\^_`{|}~]+(\.[\w!#$%&'*+\-/=?\^_`{|}~]+)*@((([\-\w]+\.)+[a-zA-Z]{2,4})|(([0-9]{1,3}\.){3}[0-9]{1,3}))$", "It is necessary to provide a valid email")]
        public string UserEmail { get; set; }

        public string Subject { get; set; }

        public string Description { get; set; }

        public List<FreshdeskAttachment> Attachments { get; set; }

        public string AppVersion { get; set; }

        public TypeOfProblem TypeOfProblem { get; set; }

        public long ResponderId { get; set; }

        public TicketStatus Status { get; set; }

        public bool Validate(out string[] failures)
        {
            // Reflection picks out only the attributed properties. Each value is cast to string,
            // so the attribute fits only string properties, and null is tested as empty text: a
            // null UserEmail fails the match.
            var validations =
                from propertyInfo in GetType().GetProperties()
                from validate in propertyInfo.GetCustomAttributes(typeof(Validate), false).Cast<Validate>()
                where !validate.Expression.IsMatch((string)propertyInfo.GetValue(this, null) ?? string.Empty)
                select validate;

            // A failing rule with empty Failure text adds no message but still makes the result
            // false. The deferred query runs again for Any.
            failures = validations.Where(v => !string.IsNullOrEmpty(v.Failure)).Select(v => v.Failure).ToArray();
            return !validations.Any();
        }
    }

    public class FreshdeskAttachment
    {
        public FreshdeskAttachment(string fileName, string attachmentBodyMimeType, byte[] attachmentBody)
        {
            FileName = fileName;
            AttachmentBodyMimeType = attachmentBodyMimeType;
            AttachmentBody = attachmentBody;
        }

        public string FileName { get; }

        public string AttachmentBodyMimeType { get; }

        public byte[] AttachmentBody { get; }
    }
}
