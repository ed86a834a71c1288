using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PST_Office365_Convertor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PST_Office365_Convertor.Tests
{
    /// <summary>
    /// Runs MainForm as Main does, on the test's thread, and answers its modal dialogs as a person
    /// would: the trial reminder is continued, the file picker is given Files and OK, and each
    /// message box is read into Messages and closed. Each test gets its own trial record and
    /// Office 365 stand-in store, with the account pat@example.com / secret.
    /// </summary>
    internal sealed class Ui : IDisposable
    {
        public static readonly string TestData = Path.GetFullPath(Path.Combine(Root(), "..", "shared", "testdata"));
        public readonly string Home = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "pst-tests-" + Guid.NewGuid().ToString("N"))).FullName;
        public readonly List<string> Messages = new List<string>();
        public readonly List<string> Dialogs = new List<string>();
        public int Processed;
        public string[] Files;
        public Func<Form, bool> OnDialog = f => false;
        public MainForm Form;
        HashSet<Form> _answered = new HashSet<Form>();
        System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 100 };

        static readonly System.Collections.Concurrent.BlockingCollection<Action> Work = new System.Collections.Concurrent.BlockingCollection<Action>();

        static Ui()
        {
            Thread thread = new Thread(() =>
            {
                foreach (Action action in Work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Runs a test's body on the one thread that holds every form of the tests, with a new
        /// MainForm shown as Main shows it, and the picker answered with these files.
        /// </summary>
        public static void Run(Action<Ui> body, params string[] files)
        {
            Exception failure = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                Work.Add(() =>
                {
                    try
                    {
                        using (Ui ui = new Ui(files))
                        {
                            body(ui);
                        }
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                    done.Set();
                });
                done.WaitOne();
            }
            if (failure != null)
            {
                throw new Exception(failure.Message, failure);
            }
        }

        Ui(params string[] files)
        {
            Files = files.Select(f => Path.Combine(TestData, f)).ToArray();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, "config"));
            Environment.SetEnvironmentVariable("OFFICE365_STANDIN_STORE", Path.Combine(Home, "store"));
            Directory.CreateDirectory(Path.Combine(Home, "store"));
            File.WriteAllText(Path.Combine(Home, "store", "accounts.txt"), "pat@example.com secret\n");
            _timer.Tick += (s, e) => Answer();
            _timer.Start();
            Form = new MainForm();
            Form.Show();
            Find<TextBox>("lblMess").TextChanged += (s, e) =>
            {
                string text = Find<TextBox>("lblMess").Text;
                if (text.StartsWith("Total Messages Processed:-"))
                {
                    Processed = int.Parse(text.Substring(26).Split(' ')[0]);
                }
            };
            // The picker opens at start (timer1); the tree shows the choice once it is answered.
            Until(() => Find<TreeView>("treeView").Nodes[0].Text == "List of PST Files");
        }

        public string Mailbox
        {
            get { return Path.Combine(Home, "store", "pat@example.com"); }
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        public ToolStripItem Item(string name)
        {
            return Find<ToolStrip>("menuStrip1").Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>())
                .Concat(Find<ToolStrip>("toolStrip1").Items.Cast<ToolStripItem>()).Single(i => i.Name == name);
        }

        /// <summary>Pumps the form's events until the condition holds, or fails after the time.</summary>
        public void Until(Func<bool> condition, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out; message boxes: " + string.Join(" | ", Messages));
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            Until(() => DateTime.Now > end);
        }

        public void SignIn(string user = "pat@example.com", string password = "secret")
        {
            Find<TextBox>("txtUserName").Text = user;
            Find<TextBox>("txtPassword").Text = password;
            Find<Button>("btnTestConnection").PerformClick();
        }

        /// <summary>Chooses the files (Until the tree shows them), signs in, and runs Start Processing to its closing message.</summary>
        public void Migrate(bool primary, params string[] unchecked_)
        {
            SignIn();
            Until(() => Find<Label>("lblSuccess").Text == "Successfully Authenticated");
            foreach (TreeNode node in Find<TreeView>("treeView").Nodes[0].Nodes)
            {
                node.Checked = !unchecked_.Contains(node.Text);
            }
            (primary ? Find<RadioButton>("rdPrimary") : Find<RadioButton>("rdArchieve")).Checked = true;
            Find<Button>("btnConvert").PerformClick();
            Until(() => Messages.Any(m => m.StartsWith("Thanks for using")), 120);
        }

        public string Log()
        {
            return File.ReadAllText(Find<LinkLabel>("linkLog").Text);
        }

        void Answer()
        {
            // Only the topmost dialog is answered, as a person can reach no other: the picker opens over the trial reminder.
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != Form && f.Visible);
            if (form == null || !_answered.Add(form) || OnDialog(form))
            {
                return;
            }
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null)
            {
                Messages.Add((string)text.GetValue(form));
                form.BeginInvoke(new MethodInvoker(form.Close));
            }
            else if (form is BrowseForm)
            {
                ((ListBox)form.Controls.Find("lstFiles", true)[0]).Items.AddRange(Files);
                ((Button)form.Controls.Find("btnOK", true)[0]).PerformClick();
            }
            else
            {
                Dialogs.Add(form.Name + ": " + string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text)));
                ((Button)form.Controls.Find("btnContinue", true).Concat(form.Controls.Find("btnOK", true)).First()).PerformClick();
            }
        }

        static string Root()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "PST_Office365_Convertor.slnx")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return dir;
        }

        public void Dispose()
        {
            _timer.Stop();
            // Closing MainForm ends the process (its FormClosing calls Environment.Exit), so it is only hidden.
            Form.Hide();
            Directory.Delete(Home, true);
        }
    }
}
