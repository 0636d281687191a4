/*
 * Holds one support request on its way to the helpdesk: the sender's address and name, subject,
 * message, category and priority, the application's version, package and language, and any file
 * attachments. Validate checks each public property that carries a Validate attribute against that
 * attribute's expression and gathers the failure texts. TicketAttachment pairs a file's name, MIME
 * type and bytes with the bucket id and Active flag that the upload code sets while sending it.
 * BucketIds starts empty and lists the uploads still waiting for an answer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace VelriNia.Manager.Reporting.Core
{
    public class SupportTicket
    {
        /// <summary>
        /// Priority defaults to Medium. Every other property starts at its type default, so
        /// Attachments stays null until a caller assigns a list.
        /// </summary>
        public SupportTicket()
        {
            Priority = TicketPriorities.Medium;
        } 

        [Validate(@"^[\w!#$%&'*+\-/=?\^_`{|}~]+(\.[\w!#$%&'*+\-/=?\^_`{|}~]+)*@((([\-\w]+\.)+[a-zA-Z]{2,4})|(([0-9]{1,3}\.){3}[0-9]{1,3}))$", "It is necessary to provide a valid email")]
        public string From
        {
            get; set;
        }

        public string Name
        {
            get; set;
        }

        public string Subject
        {
            get; set;
        }

        public string Message
        {
            get; set;
        }

        public string UserName
        {
            get; set;
        }

        public TypeOfProblem Type
        {
            get; set;
        }

        public TicketPriorities Priority
        {
            get; set;
        } 

        public List<TicketAttachment> Attachments
        {
            get; set;
        }

        public string ApplicationProductVersion
        {
            get; set;
        }

        public string ApplicationProductPackage
        {
            get; set;
        }

        public string ApplicationFingerPrint
        {
            get; set;
        }

        public string ApplicationLanguageCode
        {
            get; set;
        }

        public string ApplicationLanguageName
        {
            get; set;
        }

        public bool IsUploading
        {
            get; set;
        }
        /// <summary>
        /// Gets one generated id per attachment when its upload starts and loses it when that
        /// upload's answer arrives, so an empty list after an answer means nothing more is awaited.
        /// </summary>
        public List<string> BucketIds
        {
            get; set;
        } = new List<string>();

        /// <summary>
        /// The query is lazy, so properties are only read and matched while the foreach walks it. A
        /// failing attribute whose Failure text is empty still makes the result false, just without
        /// an entry in failures. With no attributed properties it returns true and an empty array.
        /// </summary>
        public bool Validate(out string[] failures)
        {
            var type = GetType();
            PropertyInfo[] properties = type.GetProperties();
            var isValid = true;
            var errors = new List<string>();

            // Attributes are read without inheritance (the false argument), and each matched
            // property's value is cast to string before the match.
            IEnumerable<Validate> validations =
                from propertyInfo in properties
                from validate in propertyInfo.GetCustomAttributes(typeof (Validate), false).Cast<Validate>()
                where !validate.Expression.IsMatch((string) propertyInfo.GetValue(this, null))
                select validate;

            foreach (Validate validation in validations)
            {
                isValid = false;
                if (!string.IsNullOrEmpty(validation.Failure))
                {
                    errors.Add(validation.Failure);
                }
            }

            failures = errors.ToArray();

            return isValid;
        }

        internal class Fields
        {
            public const string Message = "message";

            public const string Subject = "subject";

            public const string ActAsType = "actAsType";

            public const string ActAsEmail = "actAsEmail";

            public const string TicketType = "type";

            public const string Name = "name";

            public const string From = "from";

            public const string Origin = "origin";

            public const string Content = "content";

            public const string Agent = "agent";

            public const string Group = "group";

            public const string Priority = "priority";

            public const string Label = "label";

            public const string Version = "version";

            public const string Attachments = "attachments[]";
        }         
    }

    /// <summary>
    /// Name, MimeType and Content are fixed by the constructor. The upload code gives BucketId a
    /// new GUID and sets Active to true when it asks for an upload URL, then sets Active back to
    /// false once the file is sent and posted.
    /// </summary>
    public class TicketAttachment
    {
        public string Name
        {
            get; private set;
        }

        public string MimeType
        {
            get; private set;
        }

        public byte[] Content
        {
            get; private set;
        }

        public bool Active
        {
            get; set;
        }

        public string BucketId
        {
            get;
            set;
        }

        public TicketAttachment(string name, string mimeType, byte[] content)
        {
            Name = name;
            MimeType = mimeType;
            Content = content;
        }

    }
}
