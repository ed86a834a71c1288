// Part of the Aspose.Email replacement: the Exchange client, whose service is the Office 365
// stand-in of MailboxStore. The address it is given is never called. Each item is one file in
// its folder: mail as .eml, contacts as vCard (.vcf), appointments and tasks as iCalendar (.ics).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using Aspose.Email.Calendar;
using Aspose.Email.Mapi;

namespace Aspose.Email.Clients.Exchange.WebService
{
    public interface IEWSClient
    {
        bool UseSlashAsFolderSeparator { get; set; }
        ExchangeMailboxInfo GetMailboxInfo();
        ExchangeFolderInfo GetFolderInfo(string folderName);
        bool FolderExists(string parentFolderUri, string folderPath, out ExchangeFolderInfo folderInfo);
        ExchangeFolderInfo CreateFolder(string parentFolderUri, string folderPath);
        string AppendMessage(string folderUri, MailMessage message);
        string CreateContact(MapiContact contact);
        string CreateAppointment(Appointment appointment);
        string CreateTask(string folderUri, ExchangeTask task);
    }

    public class EWSClient : IEWSClient
    {
        string _mailbox;

        EWSClient(string mailbox)
        {
            _mailbox = mailbox;
        }

        /// <summary>
        /// Signs in; throws for an address that is not listed or a wrong password.
        /// </summary>
        public static IEWSClient GetEWSClient(string mailboxUri, NetworkCredential credentials)
        {
            return new EWSClient(MailboxStore.SignIn(credentials.UserName, credentials.Password));
        }

        public bool UseSlashAsFolderSeparator { get; set; }

        /// <summary>
        /// Each URI is a local path joined onto the mailbox folder and is built without checking
        /// that it exists, whereas Aspose.Email reads these folder URIs from the server.
        /// </summary>
        public ExchangeMailboxInfo GetMailboxInfo()
        {
            ExchangeMailboxInfo info = new ExchangeMailboxInfo();
            info.RootUri = _mailbox;
            info.InboxUri = Path.Combine(_mailbox, "Inbox");
            info.SentItemsUri = Path.Combine(_mailbox, "Sent Items");
            info.DeletedItemsUri = Path.Combine(_mailbox, "Deleted Items");
            info.DraftsUri = Path.Combine(_mailbox, "Drafts");
            info.TasksUri = Path.Combine(_mailbox, "Tasks");
            return info;
        }

        public ExchangeFolderInfo GetFolderInfo(string folderName)
        {
            ExchangeFolderInfo info;
            if (Array.IndexOf(MailboxStore.WellKnownFolders, folderName) < 0 || !FolderExists(_mailbox, folderName, out info))
            {
                throw new DirectoryNotFoundException("No such folder: " + folderName);
            }
            return info;
        }

        public bool FolderExists(string parentFolderUri, string folderPath, out ExchangeFolderInfo folderInfo)
        {
            string path = FolderPath(parentFolderUri, folderPath);
            folderInfo = Directory.Exists(path) ? new ExchangeFolderInfo { Uri = path } : null;
            return folderInfo != null;
        }

        public ExchangeFolderInfo CreateFolder(string parentFolderUri, string folderPath)
        {
            string path = FolderPath(parentFolderUri, folderPath);
            Directory.CreateDirectory(path);
            return new ExchangeFolderInfo { Uri = path };
        }

        /// <summary>
        /// The message goes to a new file named by a GUID, and that path is returned, whereas
        /// Aspose.Email stores the message on the server and returns the new item's URI.
        /// </summary>
        public string AppendMessage(string folderUri, MailMessage message)
        {
            string file = NewItem(folderUri, ".eml");
            message.Mime.Headers.Remove("X-Unsent");
            if (message.IsDraft)
            {
                message.Mime.Headers.Add("X-Unsent", "1");
            }
            message.Mime.WriteTo(file);
            return file;
        }

        public string CreateContact(MapiContact contact)
        {
            // Display name, surname, given name, company, job title, e-mail and the work, home
            // and mobile phones.
            StringBuilder card = new StringBuilder("BEGIN:VCARD\r\nVERSION:3.0\r\n");
            Line(card, "FN", contact.Text(0x3001));
            card.Append("N:" + Escape(contact.Text(0x3A11)) + ";" + Escape(contact.Text(0x3A06)) + ";;;\r\n");
            Line(card, "ORG", contact.Text(0x3A16));
            Line(card, "TITLE", contact.Text(0x3A17));
            Line(card, "EMAIL;TYPE=INTERNET", contact.Named(MapiMessage.PSETID_Address, 0x8083) as string);
            Line(card, "TEL;TYPE=WORK", contact.Text(0x3A08));
            Line(card, "TEL;TYPE=HOME", contact.Text(0x3A09));
            Line(card, "TEL;TYPE=CELL", contact.Text(0x3A1C));
            card.Append("END:VCARD\r\n");
            return Save(Path.Combine(_mailbox, "Contacts"), ".vcf", card);
        }

        public string CreateAppointment(Appointment appointment)
        {
            StringBuilder ics = Calendar("VEVENT", appointment.Summary, appointment.Description);
            Line(ics, "LOCATION", appointment.Location);
            Date(ics, "DTSTART", appointment.StartDate);
            Date(ics, "DTEND", appointment.EndDate);
            foreach (MailAddress organizer in appointment.Organizer)
            {
                ics.Append("ORGANIZER:mailto:" + organizer.Address + "\r\n");
                break;
            }
            foreach (MailAddress attendee in appointment.Attendees)
            {
                ics.Append("ATTENDEE:mailto:" + attendee.Address + "\r\n");
            }
            ics.Append("END:VEVENT\r\nEND:VCALENDAR\r\n");
            return Save(Path.Combine(_mailbox, "Calendar"), ".ics", ics);
        }

        public string CreateTask(string folderUri, ExchangeTask task)
        {
            StringBuilder ics = Calendar("VTODO", task.Subject, task.Body);
            Date(ics, "DTSTART", task.StartDate);
            Date(ics, "DUE", task.DueDate);
            ics.Append("PERCENT-COMPLETE:" + ((int)Math.Round(task.PercentComplete)).ToString(CultureInfo.InvariantCulture) + "\r\n");
            if (task.Companies.Count > 0)
            {
                ics.Append("X-COMPANIES:" + string.Join(",", task.Companies.ConvertAll(Escape).ToArray()) + "\r\n");
            }
            ics.Append("X-ACTUAL-WORK:" + task.ActualWork.ToString(CultureInfo.InvariantCulture) + "\r\n");
            if (task.ReminderDate != DateTime.MinValue)
            {
                ics.Append("BEGIN:VALARM\r\nACTION:DISPLAY\r\n");
                Date(ics, "TRIGGER;VALUE=DATE-TIME", task.ReminderDate);
                ics.Append("END:VALARM\r\n");
            }
            ics.Append("END:VTODO\r\nEND:VCALENDAR\r\n");
            return Save(folderUri, ".ics", ics);
        }

        string FolderPath(string parentFolderUri, string folderPath)
        {
            string path = parentFolderUri;
            foreach (string segment in folderPath.Split(UseSlashAsFolderSeparator ? '/' : '\\'))
            {
                if (segment != string.Empty)
                {
                    path = Path.Combine(path, segment);
                }
            }
            return path;
        }

        static string NewItem(string folderUri, string extension)
        {
            if (!Directory.Exists(folderUri))
            {
                throw new DirectoryNotFoundException("No such folder: " + folderUri);
            }
            return Path.Combine(folderUri, Guid.NewGuid().ToString("N") + extension);
        }

        static string Save(string folderUri, string extension, StringBuilder text)
        {
            string file = NewItem(folderUri, extension);
            File.WriteAllText(file, text.ToString());
            return file;
        }

        static StringBuilder Calendar(string component, string summary, string description)
        {
            StringBuilder ics = new StringBuilder("BEGIN:VCALENDAR\r\nVERSION:2.0\r\nPRODID:-//Office 365 stand-in//EN\r\n");
            ics.Append("BEGIN:" + component + "\r\nUID:" + Guid.NewGuid().ToString("N") + "\r\n");
            Line(ics, "SUMMARY", summary);
            Line(ics, "DESCRIPTION", description);
            return ics;
        }

        static void Line(StringBuilder text, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                text.Append(name + ":" + Escape(value) + "\r\n");
            }
        }

        static void Date(StringBuilder text, string name, DateTime value)
        {
            if (value != DateTime.MinValue)
            {
                text.Append(name + ":" + value.ToUniversalTime().ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture) + "\r\n");
            }
        }

        static string Escape(string value)
        {
            return (value ?? string.Empty).Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,").Replace("\r\n", "\\n").Replace("\n", "\\n");
        }
    }
}
