// Part of the Aspose.Email replacement, and the stand-in for the Office 365 service: mailboxes are
// folders on this machine, under the folder OFFICE365_STANDIN_STORE names (~/office365-standin
// when it is unset), and accounts are the lines "address password" of accounts.txt there.
// Nothing goes over the network.
using System;
using System.IO;
using System.Security.Authentication;

namespace Aspose.Email.Clients
{
    internal static class MailboxStore
    {
        internal static readonly string[] WellKnownFolders = { "Inbox", "Sent Items", "Deleted Items", "Drafts", "Calendar", "Contacts", "Tasks" };

        static string StorePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("OFFICE365_STANDIN_STORE");
                return string.IsNullOrEmpty(path) ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "office365-standin") : path;
            }
        }

        /// <summary>
        /// The mailbox folder of a listed address with its password; its well-known folders are
        /// made on the first sign-in. Any other address or password is refused.
        /// </summary>
        internal static string SignIn(string address, string password)
        {
            string accounts = Path.Combine(StorePath, "accounts.txt");
            if (File.Exists(accounts))
            {
                foreach (string line in File.ReadAllLines(accounts))
                {
                    string[] parts = line.Trim().Split(new char[] { ' ' }, 2);
                    if (parts.Length == 2 && parts[0].Equals(address, StringComparison.OrdinalIgnoreCase) && parts[1] == password)
                    {
                        string mailbox = Path.Combine(StorePath, parts[0].ToLowerInvariant());
                        if (!Directory.Exists(mailbox))
                        {
                            foreach (string folder in WellKnownFolders)
                            {
                                Directory.CreateDirectory(Path.Combine(mailbox, folder));
                            }
                        }
                        return mailbox;
                    }
                }
            }
            throw new AuthenticationException("The account or its password is not known: " + address);
        }
    }
}
