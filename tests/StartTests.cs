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
                Assert.Equal(Path.GetTempPath(), Path.GetDirectoryName(log) + Path.DirectorySeparatorChar);
                Assert.StartsWith("Start Logs", File.ReadAllText(log));
                Assert.Contains(ui.Dialogs, d => d.StartsWith("frmNag: Trial version: 15 day(s)"));
                ui.Pump(500);
                Assert.True(ui.Form.Visible);
            });
        }

        [Fact]
        public void ExpiredTrial_EndsProgramAtStart()
        {
            string config = Path.Combine(Path.GetTempPath(), "pst-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(config, "LorsaRix"));
            File.WriteAllText(Path.Combine(config, "LorsaRix", "PstToOffice365Converter-V1.trial"), DateTime.UtcNow.AddDays(-15).ToString("yyyy-MM-dd"));
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PST_Office365_Convertor.Tests.exe") + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = config;
            using (Process program = Process.Start(start))
            {
                string output = program.StandardOutput.ReadToEnd();
                Assert.True(program.WaitForExit(60000));
                Assert.Contains("frmNag: Trial period has expired", output);
                Assert.Equal(0, program.ExitCode);
            }
        }

        [Fact]
        public void Register_RefusesEveryKey()
        {
            Ui.Run(ui =>
            {
                string status = null;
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
                ui.Item("buyNowToolStripMenuItem").PerformClick();
                Assert.Equal("The licence key was refused.", status);
                ui.Item("aboutUsToolStripMenuItem").PerformClick();
                Assert.Contains("Trial version: 15 day(s)", ui.Dialogs.Last());
            });
        }

        [Fact]
        public void About_ShowsProductVersionAndTrialState()
        {
            Ui.Run(ui =>
            {
                ui.Item("aboutUsToolStripMenuItem").PerformClick();
                string about = ui.Dialogs.Last();
                Assert.StartsWith("frmAbout: lorsaRix PstToOffice365Converter", about);
                Assert.Contains("lorsaRix PstToOffice365Converter 1.0", about);
                Assert.Contains("Trial version: 15 day(s) of 15 left", about);
            });
        }
    }

    /// <summary>
    /// Runs the program's own Main in a process of its own (ExpiredTrial_EndsProgramAtStart), and
    /// continues its trial reminder as a person would, printing what it said.
    /// </summary>
    public static class Driver
    {
        [STAThread]
        public static int Main()
        {
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Name == "frmNag" && f.Visible).ToArray())
                {
                    Console.WriteLine("frmNag: " + form.Controls.Find("lblInfo", true)[0].Text);
                    ((Button)form.Controls.Find("btnContinue", true)[0]).PerformClick();
                }
            };
            timer.Start();
            typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
            return 3;
        }
    }
}
