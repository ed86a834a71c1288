// Part of the Aspose.Email replacement: an appointment as the mailbox keeps it.
using System;

namespace Aspose.Email.Calendar
{
    public class Appointment
    {
        public Appointment(string location, DateTime startDate, DateTime endDate, MailAddressCollection organizer, MailAddressCollection attendees)
        {
            Location = location;
            StartDate = startDate;
            EndDate = endDate;
            Organizer = organizer;
            Attendees = attendees;
        }

        /// <summary>
        /// Internal and set only by the constructor here, whereas Aspose.Email exposes these as
        /// public, settable properties.
        /// </summary>
        internal string Location { get; private set; }
        internal DateTime StartDate { get; private set; }
        internal DateTime EndDate { get; private set; }
        internal MailAddressCollection Organizer { get; private set; }
        internal MailAddressCollection Attendees { get; private set; }

        public string Summary { get; set; }

        public string Description { get; set; }
    }
}
