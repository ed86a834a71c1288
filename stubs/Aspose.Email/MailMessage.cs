// Part of the Aspose.Email replacement: a mail message (a MimeKit message inside), its addresses,
// the conversion options, and the licence, which this replacement never accepts.
using System;
using System.Collections;
using System.Collections.Generic;
using MimeKit;

namespace Aspose.Email
{
    public class MailMessage
    {
        internal MailMessage(MimeMessage mime, bool isDraft)
        {
            Mime = mime;
            IsDraft = isDraft;
        }

        internal MimeMessage Mime { get; private set; }

        public bool IsDraft { get; set; }
    }

    public class MailAddress
    {
        /// <summary>
        /// Throws where the text is no address with a domain.
        /// </summary>
        public MailAddress(string address)
        {
            MailboxAddress mailbox = MailboxAddress.Parse(address);
            if (!mailbox.Address.Contains("@"))
            {
                throw new FormatException("No e-mail address: " + address);
            }
            Address = mailbox.Address;
        }

        internal string Address { get; private set; }
    }

    public class MailAddressCollection : IEnumerable<MailAddress>
    {
        List<MailAddress> _addresses = new List<MailAddress>();

        public void Add(MailAddress address)
        {
            _addresses.Add(address);
        }

        public void Add(string address)
        {
            _addresses.Add(new MailAddress(address));
        }

        public int Count
        {
            get { return _addresses.Count; }
        }

        public IEnumerator<MailAddress> GetEnumerator()
        {
            return _addresses.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class MailConversionOptions
    {
        public bool ConvertAsTnef { get; set; }

        public bool PreserveEmbeddedMessageFormat { get; set; }
    }

    public class License
    {
        /// <summary>
        /// This replacement makes no key and accepts no licence; it works unlicensed.
        /// </summary>
        public void SetLicense(string path)
        {
            throw new InvalidOperationException("No licence is accepted: " + path);
        }

        public bool IsLicensed
        {
            get { return false; }
        }
    }
}
