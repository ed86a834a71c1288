// Part of the Aspose.Email replacement: the contact, appointment and task items of a PST file.
// Their named properties are found through the store's name-to-id map by property set and number.
using System;

namespace Aspose.Email.Mapi
{
    public class MapiContact : MapiMessage
    {
        internal MapiContact(MapiMessage message) : base(message)
        {
        }
    }

    public class MapiCalendar : MapiMessage
    {
        internal MapiCalendar(MapiMessage message) : base(message)
        {
            Attendees = new MapiCalendarAttendees(Recipients);
        }

        public string Location
        {
            get { return Named(PSETID_Appointment, 0x8208) as string ?? string.Empty; }
        }

        public DateTime StartDate
        {
            get { return NamedDate(PSETID_Appointment, 0x820D); }
        }

        public DateTime EndDate
        {
            get { return NamedDate(PSETID_Appointment, 0x820E); }
        }

        public MapiCalendarAttendees Attendees { get; private set; }
    }

    public class MapiCalendarAttendees
    {
        internal MapiCalendarAttendees(MapiRecipientCollection recipients)
        {
            AppointmentRecipients = recipients;
        }

        public MapiRecipientCollection AppointmentRecipients { get; private set; }
    }

    public class MapiTask : MapiMessage
    {
        internal MapiTask(MapiMessage message) : base(message)
        {
        }

        public DateTime StartDate
        {
            get { return NamedDate(PSETID_Task, 0x8104); }
        }

        public DateTime DueDate
        {
            get { return NamedDate(PSETID_Task, 0x8105); }
        }

        /// <summary>
        /// Minutes of work done.
        /// </summary>
        public int ActualEffort
        {
            get { return Named(PSETID_Task, 0x8110) as int? ?? 0; }
        }

        public string[] Companies
        {
            get { return Named(PSETID_Common, 0x8539) as string[] ?? new string[0]; }
        }

        /// <summary>
        /// The share done, from 0 to 100 (the file keeps it from 0.0 to 1.0).
        /// </summary>
        public double PercentComplete
        {
            get { return (Named(PSETID_Task, 0x8102) as double? ?? 0) * 100; }
        }

        public DateTime ReminderTime
        {
            get { return NamedDate(PSETID_Common, 0x8502); }
        }
    }
}
