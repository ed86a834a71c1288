/*
 * Checks start-up, the trial reminder, the registration dialog and the About box on a MainForm run
 * by Ui. Start-up paths that end the process are run instead in a child process: the test
 * assembly's own executable under Mono, whose entry point is Driver. Each child gets a fresh
 * XDG_CONFIG_HOME, where the program keeps its trial record. The child's printed output and exit
 * code are then compared.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PST_Office365_Convertor.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_WritesLogAndShowsTrialReminder()
        {
            Ui.Run(ui =>
            {
                string log = ui.Find<LinkLabel>("linkLog").Text;
                // Path.GetTempPath ends with a separator, so one is appended to the log's
                // directory before comparing.
                Assert.Equal(Path.GetTempPath(), Path.GetDirectoryName(log) + Path.DirectorySeparatorChar);
                Assert.StartsWith("Start Logs", File.ReadAllText(log));
                Assert.Contains(ui.Dialogs, d => d.StartsWith("frmNag: Trial version: 15 day(s)"));
                ui.Pump(500);
                // The form must still be visible after the reminder is continued and events are
                // pumped.
                Assert.True(ui.Form.Visible);
            });
        }

        /// <summary>Runs the program in a process of its own through Driver; its output and exit code.</summary>
        static string RunProgram(string config, string argument, out int exitCode)
        {
            // The child runs this test assembly, whose entry point is Driver.Main, and the
            // argument is passed on to it.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PST_Office365_Convertor.Tests.exe") + "\" " + argument);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = config;
            using (Process program = Process.Start(start))
            {
                // The wait is up to two minutes, which covers Mono's slow exit; a child still
                // running after that is killed so that it does not outlive the test.
                bool ended = program.WaitForExit(120000);
                if (!ended)
                {
                    program.Kill();
                }
                Assert.True(ended, "the program did not end");
                exitCode = program.ExitCode;
                Directory.Delete(config, true);
                return program.StandardOutput.ReadToEnd();
            }
        }

        [Fact]
        public void ExpiredTrial_EndsProgramAtStart()
        {
            string config = Path.Combine(Path.GetTempPath(), "pst-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(config, "LorsaRix"));
            // The trial record is dated 15 days back, which uses up the 15 days a fresh record
            // has, so the program must end at start.
            File.WriteAllText(Path.Combine(config, "LorsaRix", "PstToOffice365Converter-V1.trial"), DateTime.UtcNow.AddDays(-15).ToString("yyyy-MM-dd"));
            int exitCode;
            // Mono takes some 40 seconds to end a process that exits from within the form's Load.
            Assert.StartsWith("frmNag: Trial period has expired", RunProgram(config, "", out exitCode));
            // An exit code of 0, not Driver's 3, shows that the program ended the process itself
            // before its Main returned.
            Assert.Equal(0, exitCode);
        }

        [Fact]
        public void Exit_EndsProgram()
        {
            int exitCode;
            string output = RunProgram(Path.Combine(Path.GetTempPath(), "pst-tests-" + Guid.NewGuid().ToString("N")), "exitToolStripMenuItem", out exitCode);
            // With a fresh config the reminder shows all 15 days, the picker is cancelled, and
            // then the Exit item is clicked. \r is removed so that line endings do not matter.
            Assert.Equal("frmNag: Trial version: 15 day(s) of 15 left\nBrowseForm\nexitToolStripMenuItem", output.Trim().Replace("\r", ""));
            // As in the expired case, 0 rather than Driver's 3 means that Exit ended the process.
            Assert.Equal(0, exitCode);
        }

        [Fact]
        public void Register_RefusesEveryKey()
        {
            Ui.Run(ui =>
            {
                string status = null;
                // The handler takes over only the registration dialog, returning true so that Ui's
                // Answer leaves it alone; any other form gets the usual answer.
                ui.OnDialog = form =>
                {
                    if (form.Name != "frmRegistration")
                    {
                        return false;
                    }
                    form.Controls.Find("txtKey", true)[0].Text = "ABCD-EFGH-IJKL-MNOP";
                    ((Button)form.Controls.Find("btnActivate", true)[0]).PerformClick();
                    status = form.Controls.Find("lblStatus", true)[0].Text;
                    form.Close();
                    return true;
                };
                // status is asserted right after the click, so the dialog must be shown and
                // answered by the handler before the click returns.
                ui.Item("buyNowToolStripMenuItem").PerformClick();
                Assert.Equal("The licence key was refused.", status);
                ui.Item("aboutUsToolStripMenuItem").PerformClick();
                // Trying a key leaves the About box still showing the trial.
                Assert.Contains("Trial version: 15 day(s)", ui.Dialogs.Last());
            });
        }

        [Fact]
        public void About_ShowsProductVersionAndTrialState()
        {
            Ui.Run(ui =>
            {
                ui.Item("aboutUsToolStripMenuItem").PerformClick();
                // Dialogs records each form as its Name, a colon, and the texts of its top-level
                // controls joined by spaces.
                string about = ui.Dialogs.Last();
                Assert.StartsWith("frmAbout: lorsaRix PstToOffice365Converter", about);
                Assert.Contains("lorsaRix PstToOffice365Converter 1.0", about);
                Assert.Contains("Trial version: 15 day(s) of 15 left", about);
            });
        }
    }

    /// <summary>
    /// Runs the program's own Main in a process of its own, answers the trial reminder
    /// (Continue) and the file picker (Cancel) as a person would, printing each, and then clicks
    /// the menu item or toolbar button that its argument names.
    /// </summary>
    public static class Driver
    {
        [STAThread]
        public static int Main(string[] args)
        {
            // This is the Windows Forms timer, so it ticks on this thread inside the program's
            // message loops and may touch its forms.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
                {
                    // The reminder is answered with Continue and the picker with Cancel. Each
                    // prints its form name, and the reminder also prints its lblInfo text.
                    if (form.Name == "frmNag" || form.Name == "BrowseForm")
                    {
                        Console.WriteLine(form.Name + (form.Name == "frmNag" ? ": " + form.Controls.Find("lblInfo", true)[0].Text : ""));
                        ((Button)form.Controls.Find(form.Name == "frmNag" ? "btnContinue" : "btnCancel", true)[0]).PerformClick();
                    }
                    else if (form is MainForm && args.Length > 0 && Application.OpenForms.Count == 1)
                    {
                        // This runs only when MainForm is the sole open form, so no dialog is
                        // still over it. Single throws unless exactly one drop-down item has the
                        // given name.
                        Console.WriteLine(args[0]);
                        ToolStrip menu = (ToolStrip)form.Controls.Find("menuStrip1", true)[0];
                        menu.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Single(i => i.Name == args[0]).PerformClick();
                    }
                }
            };
            timer.Start();
            // The program's Main runs on this thread, so the timer ticks only while the program's
            // message loops run.
            typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
            // This is reached only if the program's Main returns, and the exit code 3 then tells
            // that case apart from the program ending the process itself.
            return 3;
        }
    }
}
