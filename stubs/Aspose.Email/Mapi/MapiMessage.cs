// Part of the Aspose.Email replacement: a message read from a PST file through libpff, and its
// conversion to a MIME message, which MimeKit builds.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using Aspose.Email.Storage.Pst;
using MimeKit;

namespace Aspose.Email.Mapi
{
    public class MapiMessage
    {
        internal static readonly Guid PSETID_Address = new Guid("00062004-0000-0000-C000-000000000046");
        internal static readonly Guid PSETID_Appointment = new Guid("00062002-0000-0000-C000-000000000046");
        internal static readonly Guid PSETID_Task = new Guid("00062003-0000-0000-C000-000000000046");
        internal static readonly Guid PSETID_Common = new Guid("00062008-0000-0000-C000-000000000046");

        PersonalStorage _storage;
        IntPtr _item;
        Dictionary<string, object> _properties;

        internal MapiMessage(PersonalStorage storage, IntPtr item)
        {
            _storage = storage;
            _item = item;
            _properties = Libpff.ReadRecordSet(item, 0);
            List<MapiRecipient> recipients = new List<MapiRecipient>();
            IntPtr table = IntPtr.Zero, error = IntPtr.Zero;
            if (Libpff.Check(Libpff.libpff_message_get_recipients(item, ref table, ref error), ref error, "get_recipients") == 1)
            {
                storage.Keep(table);
                for (int i = 0; i < Libpff.RecordSetCount(table); i++)
                {
                    recipients.Add(new MapiRecipient(Libpff.ReadRecordSet(table, i)));
                }
            }
            Recipients = new MapiRecipientCollection(recipients);
        }

        protected MapiMessage(MapiMessage message)
        {
            _storage = message._storage;
            _item = message._item;
            _properties = message._properties;
            Recipients = message.Recipients;
        }

        public MapiRecipientCollection Recipients { get; private set; }

        public string Subject
        {
            get { return Text(0x0037); }
        }

        public string Body
        {
            get { return Text(0x1000); }
        }

        /// <summary>
        /// PR_HTML, kept as bytes in the code page PR_INTERNET_CPID names, or as text.
        /// </summary>
        public string BodyHtml
        {
            get
            {
                object html = Value(Libpff.Key(0x1013));
                object codePage = Value(Libpff.Key(0x3FDE));
                byte[] bytes = html as byte[];
                return bytes == null ? html as string ?? string.Empty : Encoding.GetEncoding(codePage is int ? (int)codePage : 65001).GetString(bytes).TrimEnd('\0');
            }
        }

        /// <summary>
        /// The item that the message class names: a contact, an appointment, a task, or else the
        /// message itself.
        /// </summary>
        public MapiMessage ToMapiMessageItem()
        {
            // Only contact, appointment and task classes are mapped here, and notes, journal
            // entries and distribution lists come back as the plain message, whereas Aspose.Email
            // returns MapiNote, MapiJournal and MapiDistributionList items for them.
            string messageClass = Text(0x001A) + ".";
            if (messageClass.StartsWith("IPM.Contact.", StringComparison.OrdinalIgnoreCase))
            {
                return new MapiContact(this);
            }
            if (messageClass.StartsWith("IPM.Appointment.", StringComparison.OrdinalIgnoreCase))
            {
                return new MapiCalendar(this);
            }
            if (messageClass.StartsWith("IPM.Task.", StringComparison.OrdinalIgnoreCase))
            {
                return new MapiTask(this);
            }
            return this;
        }

        public MailMessage ToMailMessage(MailConversionOptions options)
        {
            // The options are ignored here, so ConvertAsTnef and PreserveEmbeddedMessageFormat
            // change nothing, unlike Aspose.Email, where they shape the conversion.
            return new MailMessage(ToMime(), (Number(0x0E07) & 0x08) != 0);
        }

        MimeMessage ToMime()
        {
            MimeMessage mime = new MimeMessage();
            mime.Subject = Subject;
            AddAddress(mime.From, Text(0x0C1A), Text(0x5D01), Text(0x0C1F), Text(0x0065));
            foreach (MapiRecipient recipient in Recipients)
            {
                AddAddress(recipient.RecipientType == 2 ? mime.Cc : recipient.RecipientType == 3 ? mime.Bcc : mime.To, recipient.DisplayName, recipient.EmailAddress);
            }
            object date = Value(Libpff.Key(0x0039)) ?? Value(Libpff.Key(0x0E06)) ?? Value(Libpff.Key(0x3007));
            if (date is DateTime)
            {
                mime.Date = new DateTimeOffset((DateTime)date);
            }
            if (Text(0x1035) != string.Empty)
            {
                mime.MessageId = Text(0x1035).Trim('<', '>');
            }

            BodyBuilder builder = new BodyBuilder();
            builder.TextBody = Body;
            if (BodyHtml != string.Empty)
            {
                builder.HtmlBody = BodyHtml;
            }
            int count;
            IntPtr error = IntPtr.Zero;
            Libpff.Check(Libpff.libpff_message_get_number_of_attachments(_item, out count, ref error), ref error, "get_number_of_attachments");
            for (int i = 0; i < count; i++)
            {
                IntPtr attachment = IntPtr.Zero;
                Libpff.Check(Libpff.libpff_message_get_attachment(_item, i, ref attachment, ref error), ref error, "get_attachment");
                _storage.Keep(attachment);
                AddAttachment(builder, attachment);
            }
            mime.Body = builder.ToMessageBody();
            return mime;
        }

        void AddAttachment(BodyBuilder builder, IntPtr attachment)
        {
            IntPtr error = IntPtr.Zero;
            int type;
            Dictionary<string, object> properties = Libpff.ReadRecordSet(attachment, 0);
            object name, mimeTag;
            if (!properties.TryGetValue(Libpff.Key(0x3707), out name) && !properties.TryGetValue(Libpff.Key(0x3704), out name))
            {
                properties.TryGetValue(Libpff.Key(0x3001), out name);
            }
            properties.TryGetValue(Libpff.Key(0x370E), out mimeTag);
            Libpff.Check(Libpff.libpff_attachment_get_type(attachment, out type, ref error), ref error, "attachment_get_type");
            if (type == 'd')
            {
                ulong size;
                Libpff.Check(Libpff.libpff_attachment_get_data_size(attachment, out size, ref error), ref error, "attachment_get_data_size");
                byte[] data = new byte[size];
                if (size > 0)
                {
                    long read = Libpff.libpff_attachment_data_read_buffer(attachment, data, (UIntPtr)size, ref error);
                    Libpff.Check(read < 0 ? -1 : 1, ref error, "attachment_data_read_buffer");
                }
                ContentType contentType = ContentType.Parse(mimeTag as string ?? "application/octet-stream");
                builder.Attachments.Add(name as string ?? "attachment", data, contentType);
            }
            else if (type == 'i')
            {
                IntPtr item = IntPtr.Zero;
                Libpff.Check(Libpff.libpff_attachment_get_item(attachment, ref item, ref error), ref error, "attachment_get_item");
                builder.Attachments.Add(new MessagePart { Message = new MapiMessage(_storage, _storage.Keep(item)).ToMime() });
            }
        }

        static void AddAddress(InternetAddressList list, string name, params string[] addresses)
        {
            foreach (string address in addresses)
            {
                MailboxAddress mailbox;
                if (address.Contains("@") && MailboxAddress.TryParse(address, out mailbox))
                {
                    mailbox.Name = name;
                    list.Add(mailbox);
                    return;
                }
            }
        }

        internal object Value(string key)
        {
            object value;
            return _properties.TryGetValue(key, out value) ? value : null;
        }

        internal string Text(uint tag)
        {
            return Value(Libpff.Key(tag)) as string ?? string.Empty;
        }

        internal int Number(uint tag)
        {
            object value = Value(Libpff.Key(tag));
            return value is int ? (int)value : 0;
        }

        internal object Named(Guid propertySet, uint number)
        {
            return Value(Libpff.Key(propertySet, number));
        }

        internal DateTime NamedDate(Guid propertySet, uint number)
        {
            object value = Named(propertySet, number);
            return value is DateTime ? (DateTime)value : DateTime.MinValue;
        }
    }

    public class MapiRecipient
    {
        Dictionary<string, object> _properties;

        internal MapiRecipient(Dictionary<string, object> properties)
        {
            _properties = properties;
        }

        public string EmailAddress
        {
            get
            {
                string smtp = Text(0x39FE);
                return smtp != string.Empty ? smtp : Text(0x3003);
            }
        }

        internal string DisplayName
        {
            get { return Text(0x3001); }
        }

        internal int RecipientType
        {
            get
            {
                object value;
                return _properties.TryGetValue(Libpff.Key(0x0C15), out value) && value is int ? (int)value : 1;
            }
        }

        string Text(uint tag)
        {
            object value;
            return _properties.TryGetValue(Libpff.Key(tag), out value) ? value as string ?? string.Empty : string.Empty;
        }
    }

    public class MapiRecipientCollection : ReadOnlyCollection<MapiRecipient>
    {
        internal MapiRecipientCollection(IList<MapiRecipient> recipients) : base(recipients)
        {
        }
    }
}
