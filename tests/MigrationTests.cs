using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace PST_Office365_Convertor.Tests
{
    public class MigrationTests
    {
        /// <summary>The subjects of the mail kept directly in a mailbox folder, sorted.</summary>
        static string[] Mail(Ui ui, string folder)
        {
            // Only files directly in the folder are read, so mail in subfolders is not counted.
            // Multiline lets ^ and $ match at each line, and the first Subject header is taken;
            // the \r that $ leaves before a CRLF line end is trimmed. A missing folder makes
            // GetFiles throw, so an assertion on a folder's mail also requires that the folder
            // exists.
            return Directory.GetFiles(Path.Combine(ui.Mailbox, folder), "*.eml")
                .Select(f => Regex.Match(File.ReadAllText(f), "^Subject: (.*)$", RegexOptions.Multiline).Groups[1].Value.TrimEnd('\r'))
                .OrderBy(s => s).ToArray();
        }

        /// <summary>The texts of the items kept in a mailbox folder, joined.</summary>
        static string Items(Ui ui, string folder)
        {
            // Every file is read, not just .eml, so this also covers the contact, calendar and
            // task items.
            return string.Join("\n", Directory.GetFiles(Path.Combine(ui.Mailbox, folder)).Select(File.ReadAllText));
        }

        [Fact]
        public void Archive_MigratesEveryItemOfTheCheckedFilesOnly()
        {
            Ui.Run(ui =>
            {
                // second.pst is left unchecked, so only sample.pst is migrated.
                ui.Migrate(false, "second.pst");
                string top = "sample.pst/Top of Personal Folders/";
                Assert.Equal(new[] { "Inbox HTML 1", "Inbox plain 1" }, Mail(ui, top + "Inbox"));
                Assert.Equal(new[] { "Inbox/Work 1" }, Mail(ui, top + "Inbox/Work"));
                Assert.Equal(new[] { "Inbox/Work/Inbox rules 1" }, Mail(ui, top + "Inbox/Work/Inbox rules"));
                Assert.Equal(new[] { "Inbox Archive 1" }, Mail(ui, top + "Inbox Archive"));
                Assert.Equal(new[] { "Sent Items 1" }, Mail(ui, top + "Sent Items"));
                Assert.Equal(new[] { "Deleted Items 1" }, Mail(ui, top + "Deleted Items"));
                Assert.Equal(new[] { "Drafts 1" }, Mail(ui, top + "Drafts"));
                Assert.Equal(new[] { "Projects 1" }, Mail(ui, top + "Projects"));
                Assert.Equal(new[] { "Projects/Alpha 1" }, Mail(ui, top + "Projects/Alpha"));
                // Outbox must exist even though it is empty, since Mail throws on a missing
                // folder.
                Assert.Empty(Mail(ui, top + "Outbox"));
                string html = Items(ui, top + "Inbox");
                Assert.Contains("Cc: Bob Baker <bob.baker@example.org>", html);
                Assert.Contains("<p>The <b>meeting notes</b> are attached.</p>", html);
                Assert.Contains("filename=notes.txt", html);

                string contacts = Items(ui, "Contacts");
                Assert.Equal(3, Directory.GetFiles(Path.Combine(ui.Mailbox, "Contacts")).Length);
                Assert.Contains("EMAIL;TYPE=INTERNET:sam.stone@northwind.example.com", contacts);
                Assert.Contains("TEL;TYPE=CELL:+1 555 0101", contacts);
                string calendar = Items(ui, "Calendar");
                Assert.Equal(3, Directory.GetFiles(Path.Combine(ui.Mailbox, "Calendar")).Length);
                // The calendar lines must be separated by CRLF, with times given in UTC.
                Assert.Contains("LOCATION:Room 101\r\nDTSTART:20240603T100000Z\r\nDTEND:20240603T110000Z", calendar);
                Assert.Contains("ATTENDEE:mailto:bob.baker@example.org", calendar);
                string tasks = Items(ui, "Tasks");
                Assert.Equal(3, Directory.GetFiles(Path.Combine(ui.Mailbox, "Tasks")).Length);
                Assert.Contains("DUE:20240510T000000Z\r\nPERCENT-COMPLETE:50\r\nX-COMPANIES:Contoso Ltd,Fabrikam Inc", tasks);
                Assert.Contains("TRIGGER;VALUE=DATE-TIME:20240504T170000Z", tasks);

                // Having no folder for second.pst shows that the unchecked file was skipped
                // entirely.
                Assert.False(Directory.Exists(Path.Combine(ui.Mailbox, "second.pst")));
                // 19 is the ten mail items asserted above, plus three contacts, three calendar
                // entries and three tasks.
                Assert.Equal(19, ui.Processed);
            }, "sample.pst", "second.pst");
        }

        [Fact]
        public void Primary_MapsWellKnownFoldersOntoTheMailboxOwn()
        {
            Ui.Run(ui =>
            {
                ui.Migrate(true);
                // Mail from both files lands in the one Inbox: two messages from sample.pst and
                // one from second.pst.
                Assert.Equal(new[] { "Inbox HTML 1", "Inbox plain 1", "Second Inbox 1" }, Mail(ui, "Inbox"));
                Assert.Equal(new[] { "Inbox/Work 1" }, Mail(ui, "Inbox/Work"));
                Assert.Equal(new[] { "Inbox/Work/Inbox rules 1" }, Mail(ui, "Inbox/Work/Inbox rules"));
                Assert.Equal(new[] { "Sent Items 1" }, Mail(ui, "Sent Items"));
                Assert.Equal(new[] { "Deleted Items 1" }, Mail(ui, "Deleted Items"));
                Assert.Equal(new[] { "Drafts 1" }, Mail(ui, "Drafts"));
                Assert.DoesNotContain("X-Unsent", Items(ui, "Drafts"));
                // Folders with no well-known counterpart keep their PST path under Top of Personal
                // Folders.
                Assert.Equal(new[] { "Inbox Archive 1" }, Mail(ui, "Top of Personal Folders/Inbox Archive"));
                Assert.Equal(new[] { "Projects 1", "Second Projects 1" }, Mail(ui, "Top of Personal Folders/Projects"));
                Assert.Equal(new[] { "Projects/Alpha 1" }, Mail(ui, "Top of Personal Folders/Projects/Alpha"));
            }, "sample.pst", "second.pst");
        }

        [Fact]
        public void StartProcessing_BeforeSignIn_IsRefused()
        {
            Ui.Run(ui =>
            {
                ui.Find<System.Windows.Forms.Button>("btnConvert").PerformClick();
                Assert.Equal(new[] { "Please authenticate office 365 account." }, ui.Messages);
                // Pumping gives any work started by the click time to write before the mailbox is
                // checked.
                ui.Pump(3000);
                Assert.False(Directory.Exists(ui.Mailbox));
            }, "sample.pst");
        }

        [Fact]
        public void AddClickedDuringUpload_LeavesTheUploadItsFile()
        {
            Ui.Run(ui =>
            {
                ui.SignIn();
                ui.Until(() => ui.Find<System.Windows.Forms.Label>("lblSuccess").Text == "Successfully Authenticated");
                ui.Find<System.Windows.Forms.Button>("btnConvert").PerformClick();
                // Add is clicked only once an item has been sent, so the click lands in the middle
                // of the upload.
                ui.Until(() => ui.Processed > 0);
                ui.Item("btnAddFile").PerformClick();
                ui.Until(() => ui.Messages.Any(m => m.StartsWith("Thanks for using")), 120);
                // The upload started before Add must still finish all 19 items of sample.pst, with
                // no exception written to the log.
                Assert.Equal(19, ui.Processed);
                Assert.DoesNotContain("Exception", ui.Log());
            }, "sample.pst");
        }

        [Fact]
        public void RefusedItems_AreLoggedAndNotCounted()
        {
            Ui.Run(ui =>
            {
                foreach (string folder in new[] { "Inbox", "Sent Items", "Drafts", "Calendar" })
                {
                    Directory.CreateDirectory(Path.Combine(ui.Mailbox, folder));
                }
                foreach (string folder in new[] { "Deleted Items", "Contacts", "Tasks" })
                {
                    // Plain files stand where these folders would be, so items bound for them are
                    // refused.
                    File.WriteAllText(Path.Combine(ui.Mailbox, folder), "not a folder");
                }
                ui.Migrate(true);
                // Of the 19 items, the one Deleted Items mail, the three contacts and the three
                // tasks are refused, leaving 12.
                Assert.Equal(19 - 1 - 3 - 3, ui.Processed);
                string log = ui.Log();
                // One line is logged for each refused contact and each refused task, three of
                // each.
                Assert.Equal(3, Regex.Matches(log, "No such folder: .*/Contacts").Count);
                Assert.Equal(3, Regex.Matches(log, "No such folder: .*/Tasks").Count);
                Assert.Contains("NullReferenceException", log);
            }, "sample.pst");
        }
    }
}
