// Part of the Aspose.Email replacement: the mailbox's folders and a task, as the Office 365
// stand-in hands them out and takes them in.
using System;
using System.Collections.Generic;

namespace Aspose.Email.Clients.Exchange
{
    public class ExchangeMailboxInfo
    {
        public string RootUri { get; internal set; }
        public string InboxUri { get; internal set; }
        public string SentItemsUri { get; internal set; }
        public string DeletedItemsUri { get; internal set; }
        public string DraftsUri { get; internal set; }
        public string TasksUri { get; internal set; }
    }

    public class ExchangeFolderInfo
    {
        public string Uri { get; internal set; }
    }

    public class ExchangeTask
    {
        public ExchangeTask()
        {
            Companies = new List<string>();
        }

        public string Subject { get; set; }
        public string Body { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime DueDate { get; set; }
        public DateTime ReminderDate { get; set; }

        /// <summary>
        /// Minutes of work done.
        /// </summary>
        public int ActualWork { get; set; }

        public List<string> Companies { get; private set; }

        public float PercentComplete { get; set; }
    }
}
