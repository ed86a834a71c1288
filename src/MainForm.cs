/*
 * Drives a PST-to-mailbox upload from one window. On load it opens a temp log file and checks the
 * product licence; a one-shot timer opens BrowseForm, and a second timer waits for Program.toShow
 * before listing Program.arrFiles as checkable tree nodes. The user signs in over EWS on a worker
 * thread, and btnConvert_Click then copies the checked paths into Program.arrSelectedFiles and
 * starts UploadFile on UploadThread. UploadPST and ProcessSubFolders walk each PST's folders,
 * sending contacts, appointments and tasks to the mailbox and mail into folders chosen by
 * Program.ExportType. They share client, Mypst and TotalMess, and reach the controls only through
 * SetValue and ShowMessage.
 */
using System;
using System.IO;
using System.Windows.Forms;
using LorsaRix.Licensing;
using System.Reflection;
using System.Collections;
using LorsaRix.Common.Gui;
using System.Collections.Generic;
using Aspose.Email;
using Aspose.Email.Storage.Pst;
using System.Threading;
using Aspose.Email.Mapi;
using Aspose.Email.Clients.Exchange;
using Aspose.Email.Clients.Exchange.WebService;
using Aspose.Email.Calendar;
using Aspose.Email.Clients;
using System.Globalization;

namespace PST_Office365_Convertor
{
    public partial class MainForm : Form
    {
        #region Constuctor

        /// <summary>
        /// Holds only the assembly's major version number as text. It feeds both the licensing
        /// product code and the window caption text built in the constructor.
        /// </summary>
        string _version;

        /// <summary>
        /// The product code, name and web site form the first three arguments of every
        /// LicensingLibrary built in this class, so all licence checks and dialogs refer to the
        /// same product record.
        /// </summary>
        string _productCode;
        string _productName;
        string _webSite;
        string _formCaption;

        string _companyName;
        /// <summary>
        /// Passed as TrialDays to every LicensingLibrary instance created here, so the trial length
        /// is set in this one place.
        /// </summary>
        int _trialDays;
        /// <summary>
        /// Starts true and is cleared only in MainForm_Shown, once the licence check reports a
        /// licensed user.
        /// </summary>
        bool _trialMode = true;

        /// <summary>
        /// InitializeComponent must run first, because every handler and field initializer that
        /// touches a control expects the designer-built controls to exist.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            // Only the Major part of the executing assembly's version is kept, so the product code
            // changes only when the major number changes, not on minor releases.
            _version =
                Assembly.GetExecutingAssembly().GetName().Version.Major.ToString();

            // For example, assembly version 3.2 gives the product code suffix "-V3", so versions
            // 3.0 and 3.9 share one licence record while 4.0 gets a new one.
            _productCode = "PstToOffice365Converter-V" + _version;
            _productName = "lorsaRix PstToOffice365Converter";


            _webSite = "http://vendor.example/";
            // The caption appends the minor number to the major one, so version 3.2 yields the
            // product name followed by " 3.2".
            _formCaption =
                _productName + " " + _version + "." +
                Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString();

            _companyName = "LorsaRix";
            _trialDays = 15;

            // Set before any handler can reach GuiException.HandleException, so reports raised
            // later by MainForm_Shown carry this program name.
            GuiException.ProgramName = "lorsaRix PstToOffice365Converter";
        }



        #endregion

        /// <summary>
        /// Despite its name, this is subscribed to the Load event, after Form1_Load, so it runs
        /// second during loading, after the log file has been created.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // A fresh licensing object is built from the constructor's fields; CheckLicense
                // must run before LicensedUser is read, since that flag is the outcome of the
                // check.
                LicensingLibrary mLicensing = new LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);
                mLicensing.TrialDays = _trialDays;

                mLicensing.CheckLicense();

                // For an unlicensed or trial user the nag dialog is shown modally; the user may
                // register inside it, which is why the licence is checked again afterwards.
                if (mLicensing.LicensedUser == false)
                {
                    new frmNag(mLicensing, "http://vendor.example").ShowDialog(this);

                    // A second check that fails ends the application. Application.Exit returns to
                    // this method, so the code continues on to the LicensedUser test before the
                    // message loop stops.
                    if (mLicensing.CheckLicense() == false)
                    {

                        Application.Exit();
                    }


                    // LicensedUser is read again because registration inside the nag dialog can
                    // change it between the two checks.
                    if (mLicensing.LicensedUser == true)
                    {
                        _trialMode = false;
                    }
                }
                else
                {
                    _trialMode = false;
                }



            }
            catch (Exception ex)
            {
                // Any failure during the check goes to GuiException.HandleException, and
                // _trialMode is left at its starting value of true.
                GuiException.HandleException(ex);
            }
        }
        /// <summary>
        /// Only ever cleared in the code here, together with the attempt to stop MainThread in
        /// treeViewLeftMenu_AfterSelect and uncheckAll.
        /// </summary>
        List<Aspose.Email.MailMessage> lstMail = new List<Aspose.Email.MailMessage>();
        /// <summary>
        /// A form-level list; OpenMultiple builds the tree from Program.arrFiles, not from this
        /// one.
        /// </summary>
        ArrayList arrFiles = new ArrayList();
        private void btnLicense_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Splits the name at every character that Path.GetInvalidFileNameChars lists and joins the
        /// parts with underscores, so each such character becomes one underscore. For example
        /// "a:b?.pst" gives "a_b_.pst", and "x&lt;&gt;y" gives "x__y". A null name throws inside
        /// Split, the catch swallows it, and an empty string is returned.
        /// </summary>
        public string GetSafeFilename(string filename)
        {
            try
            {
                return string.Join("_", filename.Split(Path.GetInvalidFileNameChars()));
            }
            catch
            {
            }
            return string.Empty;


        }

        /// <summary>
        /// The fields below are shared between the UI thread and the upload or sign-in threads,
        /// with no locking around them.
        /// </summary>
        string ParentFolder = null;
        /// <summary>
        /// Only Abort is called on this thread, each time inside a try, in
        /// treeViewLeftMenu_AfterSelect, uncheckAll and btnAddFile_Click_1.
        /// </summary>
        Thread MainThread = null;
        /// <summary>
        /// The running upload. btnConvert_Click and btnAddFile_Click_1 test IsAlive on it and
        /// refuse to start new work while an upload is in progress.
        /// </summary>
        Thread UploadThread = null;
        List<FolderInfoClass> lstFolderInfo = new List<FolderInfoClass>();
        /// <summary>
        /// The PST currently open for upload. UploadPST sets and disposes it per file, and
        /// btnAddFile_Click_1 disposes it and clears it to null before a new pick.
        /// </summary>
        PersonalStorage Mypst = null;
        string MHeader = string.Empty;
        string MPreview = string.Empty;
        /// <summary>
        /// When false, the next timer1 tick opens BrowseForm; timer1_Tick sets it true before
        /// showing the dialog, so later ticks do not open a second picker.
        /// </summary>
        bool show = false;
        /// <summary>
        /// Receives the Name of every checked tree node from PrintRecursive, including the list
        /// root, before btnConvert_Click filters it into Program.arrSelectedFiles.
        /// </summary>
        List<string> arrSelectedFiles = new List<string>();
        /// <summary>
        /// uName and pwd are written on the UI thread by btnTestConnection_Click and read by
        /// TestCon on the sign-in thread.
        /// </summary>
        string uName = string.Empty;
        string pwd = string.Empty;
        /// <summary>
        /// Stays null until a sign-in succeeds. btnConvert_Click starts an upload only after the
        /// status label shows the success text that TestCon sets together with this field.
        /// </summary>
        IEWSClient client = null;
        /// <summary>
        /// A running count of items created across all files in one upload run. It is reset at the
        /// start of UploadFile and incremented once per contact, appointment, task or message sent.
        /// </summary>
        int TotalMess = 0;
        string PrevPath = string.Empty;

        /// <summary>
        /// Applies the Aspose.Email licence from the file "Aspose.Email.lic". Any failure, such as
        /// a missing file, is swallowed so that loading carries on, and the IsLicensed value read
        /// at the end is kept only in a local.
        /// </summary>
        private void ReadEncodedLicenceRead()
        {
            try
            {
                Aspose.Email.License mLic = new Aspose.Email.License();
                mLic.SetLicense("Aspose.Email.lic");
                bool IsLicensed = mLic.IsLicensed;
            }
            catch
            {
            }
        }
        /// <summary>
        /// The signature matches SetValue, so that a worker thread can wrap SetValue in this
        /// delegate and pass it to Invoke.
        /// </summary>
        private delegate void _SetValue(string val, int type, string filename);
        /// <summary>
        /// Subscribed to Load before MainForm_Shown, so the log path exists before the licence
        /// check and before any upload can append to it.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                ReadEncodedLicenceRead();
                string tempPath = System.IO.Path.GetTempPath();
                // The name takes the first three characters of a new GUID, for example
                // "LogFile3f9.txt" in the temp folder. Three hex characters allow only 4096 names,
                // so a repeated name reuses an earlier file, which WriteAllText then truncates.
                Program.LogPATH = tempPath + "LogFile" + Guid.NewGuid().ToString().Substring(0, 3) + ".txt";
                // The link shows the full path; linkLog_LinkClicked opens the same path.
                linkLog.Text = Program.LogPATH;
                try
                {
                    // WriteAllText creates or truncates the file with a header line; every later
                    // write uses AppendAllText, so the log holds only the current run.
                    File.WriteAllText(Program.LogPATH, "Start Logs" + Environment.NewLine);
                }
                catch
                {
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Empty. The designer wires the toolbar Add button to btnAddFile_Click_1 instead.
        /// </summary>
        private void btnAddFile_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Any change of tree selection tries to stop MainThread and then clear lstMail. Both steps
        /// sit in one try, so when Abort throws, for example when MainThread is null, lstMail is
        /// not cleared.
        /// </summary>
        private void treeViewLeftMenu_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                try
                {
                    MainThread.Abort();
                    lstMail.Clear();
                }
                catch
                {
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// timer1 is enabled at design time, so this fires shortly after the form appears and again
        /// after btnAddFile_Click_1 re-arms it. Each arming opens the picker once, guarded by show.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (show == false)
            {
                timer1.Enabled = false;
                // timer2 is started before the modal ShowDialog call; WinForms timers keep ticking
                // on the UI thread during a modal loop, so the polling for Program.toShow runs
                // even while BrowseForm is open.
                timer2.Enabled = true;
                show = true;
                // BrowseForm receives this form as its constructor argument, and ShowDialog blocks
                // this handler until BrowseForm closes.
                BrowseForm mf = new BrowseForm(this);
                mf.ShowDialog();
            }
        }

        /// <summary>
        /// Polls the static Program.toShow flag at timer2's interval, stops itself once the flag is
        /// true, and rebuilds the tree exactly once per arming.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (Program.toShow == true)
            {
                timer2.Enabled = false;
                OpenMultiple();
            }
        }
        /// <summary>
        /// Replaces whatever the tree held, including the designer's sample nodes, with one root
        /// under the key "11" and one child per path in Program.arrFiles. Each child's key is the
        /// full path and its text is the file name alone, so two files with the same name in
        /// different folders stay distinct by key.
        /// </summary>
        private void OpenMultiple()
        {

            treeView.Nodes.Clear();
            // The key "11" is the value btnConvert_Click drops when copying checked names, so the
            // root itself is never sent for upload. Both places must use the same key.
            treeView.Nodes.Add("11", "List of PST Files");
            foreach (string file in Program.arrFiles)
            {
                // Nodes[0] is the root just added, because Clear ran first; its child nodes keep
                // the full path as Name, which is what PrintRecursive collects.
                treeView.Nodes[0].Nodes.Add(file, Path.GetFileName(file));
            }
            // Checking the root raises AfterCheck, and treeView_AfterCheck cascades the check to
            // every child, so all listed files start out selected.
            treeView.Nodes[0].Checked = true;
            treeView.ExpandAll();

        }
        /// <summary>
        /// Sets every descendant of the node to the given state, depth first. Each assignment
        /// raises AfterCheck again, which calls this method for that child too, so deeper levels
        /// are set both by this recursion and by the event; every path writes the same value, so
        /// the result is consistent.
        /// </summary>
        private void CheckTreeViewNode(TreeNode node, bool isChecked)
        {
            foreach (TreeNode item in node.Nodes)
            {
                item.Checked = isChecked;

                if (item.Nodes.Count > 0)
                {
                    this.CheckTreeViewNode(item, isChecked);
                }
            }
        }
        /// <summary>
        /// Clears lstMail first and then tries to stop MainThread; an exception from Abort is
        /// swallowed and leaves the list already cleared.
        /// </summary>
        private void uncheckAll()
        {
            try
            {
                lstMail.Clear();
                MainThread.Abort();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Pre-order walk that adds the Name of each checked node before visiting its children. For
        /// a checked root "11" with checked files A and B, the list becomes "11", A, B. A failure
        /// in one child's subtree is caught there, so its siblings are still visited.
        /// </summary>
        private void PrintRecursive(TreeNode treeNode)
        {
            try
            {
                if (treeNode.Checked == true)
                {
                    arrSelectedFiles.Add(treeNode.Name);
                }
                foreach (TreeNode tn in treeNode.Nodes)
                {
                    try
                    {
                        PrintRecursive(tn);
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }

        }


        /// <summary>
        /// Visits every top-level node of the tree in order. Results are appended to
        /// arrSelectedFiles, so the caller must clear that list first, as btnConvert_Click does.
        /// </summary>
        private void CallRecursive(TreeView treeView)
        {
            try
            {
                TreeNodeCollection nodes = treeView.Nodes;
                foreach (TreeNode n in nodes)
                {
                    try
                    {
                        PrintRecursive(n);
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A new licensing object is built and checked on each click, so the AdditionalInfo shown
        /// in the about dialog reflects the licence state at that moment.
        /// </summary>
        private void aboutUsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LorsaRix.Licensing.LicensingLibrary mLicensing = new LorsaRix.Licensing.LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);
            mLicensing.TrialDays = _trialDays;
            mLicensing.CheckLicense();

            new frmAbout(_productName, _formCaption, _companyName, _webSite, "info@vendor.example", "support.desk@mail.example", mLicensing.AdditionalInfo).ShowDialog(this);

        }

        /// <summary>
        /// Opens the registration dialog with a fresh, unchecked licensing object; the dialog works
        /// on that object, and the form keeps no reference to it afterwards.
        /// </summary>
        private void buyNowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LorsaRix.Licensing.LicensingLibrary mLicensing = new LorsaRix.Licensing.LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);
            mLicensing.TrialDays = _trialDays;

            new frmRegistration(mLicensing).ShowDialog(this);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the support web page with the shell's default handler; a failure to launch it is
        /// ignored.
        /// </summary>
        private void supportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://vendor.example/");
            }
            catch { }
        }

        private void liveChatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.vendor.example/");
            }
            catch
            {
            }
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.vendor.example/");
            }
            catch
            {
            }

        }

        /// <summary>
        /// Environment.Exit ends the whole process at once with exit code 0, including any running
        /// upload or sign-in thread.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Environment.Exit(0);
            }
            catch
            {
            }

        }

        /// <summary>
        /// Same steps as buyNowToolStripMenuItem_Click. The toolbar Register button is wired to
        /// btnBuyNow_Click_1, which also repeats them.
        /// </summary>
        private void btnBuyNow_Click(object sender, EventArgs e)
        {
            LorsaRix.Licensing.LicensingLibrary mLicensing = new LorsaRix.Licensing.LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);
            mLicensing.TrialDays = _trialDays;

            new frmRegistration(mLicensing).ShowDialog(this);
        }

        private void btnSupport_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {

        }

        private void btnExit_Click(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Threads created with new Thread are foreground threads, which would keep the process
        /// alive after the window closes. Environment.Exit stops the process, and any upload in
        /// progress, as soon as the form starts to close.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                Environment.Exit(0);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Both inputs are trimmed, so spaces around the password are removed before sign-in. The
        /// user name check only requires an "@" somewhere, so "user@" passes; lowercasing does not
        /// change that test. Each valid click starts its own sign-in thread, and nothing stops two
        /// sign-ins from running at once.
        /// </summary>
        private void btnTestConnection_Click(object sender, EventArgs e)
        {

            uName = txtUserName.Text.Trim();
            pwd = txtPassword.Text.Trim();
            if (uName.ToLower().Contains("@") == false)
            {
                MessageBox.Show("Please enter correct email address");
            }
            else if (pwd == string.Empty)
            {
                MessageBox.Show("Please enter password");
            }
            else
            {
                // Sign-in runs off the UI thread because the EWS call blocks on the network; the
                // thread is not stored, so it cannot be joined or stopped later.
                Thread t = new Thread(new ThreadStart(TestCon));
                t.Start();
            }

        }
        /// <summary>
        /// Reports progress through SetValue in a fixed order: type 1 before the network call, then
        /// type 2 on success or type 3 on failure.
        /// </summary>
        private void TestCon()
        {
            try
            {
                // Type 1 swaps the plain bar for the marquee bar and puts the waiting text into
                // lblSuccess.
                SetValue("Authenticating....please wait....", 1, string.Empty);
                // The values read on the UI thread by btnTestConnection_Click are used, and the
                // stored client is replaced on each successful sign-in. A failure leaves the
                // previous client in place.
                System.Net.NetworkCredential NC = new System.Net.NetworkCredential(uName, pwd, "");
                // Connects to the fixed Office 365 EWS endpoint with the entered credentials; a
                // rejected sign-in or network fault throws here and is handled below, leaving
                // client unchanged.
                client = Aspose.Email.Clients.Exchange.WebService.EWSClient.GetEWSClient(@"https://outlook.office365.com/EWS/Exchange.asmx", NC);
                // Type 2 writes the exact text "Successfully Authenticated" into lblSuccess, which
                // is the only thing btnConvert_Click checks before allowing an upload. The empty
                // value also clears lblMess.
                SetValue(string.Empty, 2, string.Empty);
            }
            catch (Exception ex)
            {
                // The full exception text is appended to the log file created in Form1_Load.
                File.AppendAllText(Program.LogPATH, ex.ToString());
                SetValue("Failed to login", 3, string.Empty);
            }
        }
        /// <summary>
        /// Updates the status controls from any thread. When called off the UI thread it re-invokes
        /// itself through Invoke, which blocks the caller until the UI thread has applied the
        /// change. lblMess gets the text for every type; type 1 means sign-in in progress, 2
        /// success, 3 failure, 4 file started, 5 all files done, and other values such as 6 change
        /// only lblMess.
        /// </summary>
        private void SetValue(string val, int type, string filename)
        {
            try
            {
                if (this.lblMess.InvokeRequired)
                {
                    _SetValue d = new _SetValue(SetValue);
                    // The early return stops the worker from running the UI branch itself after
                    // the marshalled call has already done it.
                    this.Invoke(d, new object[] { val, type, filename });
                    return;
                }
                else
                {
                    lblMess.Text = val;
                    if (type == 1)
                    {
                        // The two progress bars sit at the same position, so showing one and
                        // hiding the other switches between the marquee bar and the plain bar.
                        progressBar1.Visible = false;
                        progressBar2.Visible = true;
                        lblSuccess.Text = "Authenticating...please wait...";
                        lblSuccess.ForeColor = System.Drawing.Color.Red;
                    }
                    else if (type == 2)
                    {
                        progressBar1.Visible = true;
                        progressBar2.Visible = false;
                        lblSuccess.Text = "Successfully Authenticated";
                        lblSuccess.ForeColor = System.Drawing.Color.Green;
                    }
                    else if (type == 3)
                    {
                        // Unlike type 2, failure leaves lblSuccess with text other than the
                        // success string, so btnConvert_Click keeps refusing to upload.
                        lblSuccess.Text = "Authentication Failed";
                        progressBar1.Visible = true;
                        progressBar2.Visible = false;
                        lblSuccess.ForeColor = System.Drawing.Color.Red;
                    }
                    else if (type == 4)
                    {
                        // Type 4 starts the marquee and shows the current file name in
                        // lblFileName; type 5 later clears that text again.
                        progressBar1.Visible = false;
                        progressBar2.Visible = true;
                        lblFileName.Text = "Currently processing..." + filename;
                    }
                    else if (type == 5)
                    {
                        progressBar1.Visible = true;
                        progressBar2.Visible = false;
                        lblFileName.Text = string.Empty;
                    }
                    else
                    {
                        if (type == 4)
                        {
                            progressBar1.Visible = true;
                            progressBar2.Visible = false;
                        }
                    }


                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The checked files are collected before the sign-in check, so Program.arrSelectedFiles is
        /// refreshed even when the click ends with the sign-in message.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            // A click while an upload still runs is ignored: the upload reads
            // Program.arrSelectedFiles, which is rebuilt below, and uses the same PST and counter.
            if (UploadThread != null && UploadThread.IsAlive)
            {
                return;
            }
            // arrSelectedFiles must be emptied before CallRecursive, because PrintRecursive only
            // appends to it.
            arrSelectedFiles.Clear();
            CallRecursive(treeView);
            Program.arrSelectedFiles.Clear();

            foreach (string f in arrSelectedFiles)
            {
                // Drops the list root's key so that only node names that came from file paths
                // reach UploadFile.
                if (f != "11") { Program.arrSelectedFiles.Add(f); }
            }

            // The gate is a text comparison with the label; it must match the string SetValue
            // writes for type 2 exactly, including case.
            if (lblSuccess.Text != "Successfully Authenticated")
            {
                MessageBox.Show("Please authenticate office 365 account.");
            }
            else
            {
                // In the shown code only the value "Primary" is ever compared, so any other value,
                // including "Archieve", takes the non-Primary paths in UploadPST and
                // ProcessSubFolders.
                if (rdPrimary.Checked == true)
                {
                    Program.ExportType = "Primary";
                }
                else
                {
                    Program.ExportType = "Archieve";
                }

                // The upload runs on its own thread so that the form stays responsive. Progress
                // comes back through SetValue and ShowMessage.
                UploadThread = new Thread(new ThreadStart(UploadFile));
                UploadThread.Start();

            }

        }
        /// <summary>
        /// Runs on UploadThread. Files are processed one after another in list order, with a
        /// two-second pause after each. UploadPST catches its own exceptions, so one failing file
        /// does not stop the ones after it.
        /// </summary>
        private void UploadFile()
        {
            try
            {
                // Resetting here makes the processed count cover one run across all selected
                // files, not only one file.
                TotalMess = 0;
                foreach (string fi in Program.arrSelectedFiles)
                {
                    // The message and lblFileName both show the bare file name, not the full path
                    // that is passed to UploadPST.
                    SetValue("wait...processing..." + Path.GetFileName(fi), 4, Path.GetFileName(fi));
                    this.UploadPST(fi);
                    Thread.Sleep(2000);


                }
                // Type 5 restores the plain bar and clears the file name, even if some items
                // failed and were only logged.
                SetValue("All Files Successfully Uploaded", 5, string.Empty);
                // MessageBox.Show is called from the upload thread and blocks it, so the closing
                // log line is written only after the user dismisses the box.
                MessageBox.Show("Thanks for using Lorsarix PST to Office 365 Migration Tool." + Environment.NewLine +
                "items per folder will get processed." + Environment.NewLine
                );
                File.AppendAllText(Program.LogPATH, Environment.NewLine + "End log...");
            }
            catch (Exception ex)
            {
                File.AppendAllText(Program.LogPATH, ex.ToString());
                // Type 6 has no branch of its own in SetValue, so only lblMess changes and the
                // bars keep their current state.
                SetValue("Failed to upload. please try again...", 6, string.Empty);
            }
        }


        /// <summary>
        /// The signature matches ShowMessage, which wraps itself in this delegate for Invoke.
        /// </summary>
        private delegate void _ShowMessage(int type, string Mess);

        /// <summary>
        /// The input is lowercased first because TextInfo.ToTitleCase leaves all-uppercase words
        /// unchanged; for example "SENT ITEMS" becomes "Sent Items" instead of staying in capitals.
        /// A null input throws.
        /// </summary>
        public string ToTitleCase(string str)
        {
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(str.ToLower());
        }



        /// <summary>
        /// Uploads one PST. It opens the file, makes sure a top-level mailbox folder named after
        /// the file exists, then handles each top-level PST folder by its container class and hands
        /// its subfolders to ProcessSubFolders. Every failure is logged to Program.LogPATH, and the
        /// PST is released on both the normal and the failing path.
        /// </summary>
        private void UploadPST(string file)
        {
            try
            {
                // The open PST is kept in the field Mypst, so btnAddFile_Click_1 can release it
                // and ProcessSubFolders can extract messages from it.
                Mypst = PersonalStorage.FromFile(file);
                // Stored in a static field because both this method and ProcessSubFolders strip
                // this name from each folder's full path.
                Program.PSTRootFolder = Mypst.RootFolder.DisplayName;
                ExchangeFolderInfo mf = null;
                // -2 switches to the marquee bar; the matching -3 after the folder loop switches
                // back.
                ShowMessage(-2, string.Empty);
                ShowMessage(-1, "Processing...please wait...");

                string OnlyFileName = Path.GetFileName(file);
                OnlyFileName = GetSafeFilename(OnlyFileName);
                // The mailbox info supplies RootUri and the URIs of the well-known folders that
                // the lookups below use.
                ExchangeMailboxInfo rootMailbox = client.GetMailboxInfo();
                ExchangeFolderInfo rootChild = new ExchangeFolderInfo();
                // A top-level mailbox folder named after the PST file is found or created first.
                // In Archive mode it gives mf a starting value, so that a folder whose own lookup
                // fails still has a target. The file name is made safe first because it becomes a
                // folder name.
                mf = client.FolderExists(rootMailbox.RootUri, OnlyFileName, out rootChild) ? rootChild : client.CreateFolder(rootMailbox.RootUri, OnlyFileName);


                // Only the root's direct subfolders are handled in this loop; deeper levels go
                // through ProcessSubFolders at the end of each pass.
                foreach (FolderInfo MyPSTFolder in Mypst.RootFolder.GetSubFolders())
                {
                    try
                    {
                        // Replace removes every occurrence of the root name, not only the leading
                        // one, so a folder whose own name contains that text loses it too. For a
                        // full path of the form Root\Inbox\Work with root name "Root", this gives
                        // "\Inbox\Work", and the next step drops the single leading backslash to
                        // leave "Inbox\Work". If this step throws, the value from the previous
                        // folder stays in the static field.
                        Program.PSTFolderWithoutRootFolder = MyPSTFolder.RetrieveFullPath().Replace(Program.PSTRootFolder, string.Empty);
                        if (Program.PSTFolderWithoutRootFolder.StartsWith(@"\") == true)
                        {
                            Program.PSTFolderWithoutRootFolder = Program.PSTFolderWithoutRootFolder.Substring(1, Program.PSTFolderWithoutRootFolder.Length - 1);
                        }
                    }
                    catch (Exception ex)
                    {
                        File.AppendAllText(Program.LogPATH, ex.ToString());
                    }

                    #region IPF.Contact
                    // Contact, appointment and task folders are matched by exact, case-sensitive
                    // container class; every other class, including mail, falls through to the
                    // final branch.
                    if (MyPSTFolder.ContainerClass == "IPF.Contact")
                    {
                        try
                        {
                            if (MyPSTFolder.ContentCount > 0)
                            {
                                // GetContents(0, 10000) fetches at most 10000 entries starting
                                // from index 0, so a folder with more items has only its first
                                // 10000 uploaded.
                                MessageInfoCollection mci = MyPSTFolder.GetContents(0, 10000);
                                foreach (MessageInfo MyPSTMessage in mci)
                                {
                                    try
                                    {
                                        // The cast throws for any item in the folder that does not
                                        // convert to a contact; the per-item catch logs it and
                                        // moves to the next item.
                                        MapiContact mc = (MapiContact)Mypst.ExtractMessage(MyPSTMessage).ToMapiMessageItem();
                                        // No folder is named in this call, so contacts do not go
                                        // to the folder structure built for mail.
                                        client.CreateContact(mc);
                                        TotalMess++;
                                        // The bracket shows the folder name, for example "Total
                                        // Messages Processed:-42 [Contacts]".
                                        this.ShowMessage(-1, "Total Messages Processed:-" + TotalMess.ToString() + " [" + MyPSTFolder.DisplayName + "]");
                                    }
                                    catch (Exception ex)
                                    {
                                        File.AppendAllText(Program.LogPATH, ex.ToString());
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            File.AppendAllText(Program.LogPATH, ex.ToString());
                        }

                    }
                    #endregion

                    #region IPF.Appointment
                    else if (MyPSTFolder.ContainerClass == "IPF.Appointment")
                    {
                        try
                        {
                            if (MyPSTFolder.ContentCount > 0)
                            {
                                MessageInfoCollection mci = MyPSTFolder.GetContents(0, 10000);
                                foreach (MessageInfo MyPSTMessage in mci)
                                {
                                    try
                                    {
                                        // Each recipient address is added on its own try, so one
                                        // address that MailAddress rejects is skipped without
                                        // losing the rest or the appointment.
                                        MapiCalendar mt = (MapiCalendar)Mypst.ExtractMessage(MyPSTMessage).ToMapiMessageItem();
                                        MailAddressCollection mto = new MailAddressCollection();
                                        MapiRecipientCollection acc = mt.Recipients;
                                        try
                                        {
                                            foreach (MapiRecipient vt in acc)
                                            {
                                                try
                                                {
                                                    mto.Add(new Aspose.Email.MailAddress(vt.EmailAddress));
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        Aspose.Email.MailAddressCollection attendees = new MailAddressCollection();

                                        // The attendee list is built in the same way from the
                                        // appointment's recipients.
                                        MapiRecipientCollection appointmentRecipients = mt.Attendees.AppointmentRecipients;
                                        try
                                        {
                                            foreach (MapiRecipient vt in appointmentRecipients)
                                            {
                                                try
                                                {
                                                    attendees.Add(new Aspose.Email.MailAddress(vt.EmailAddress));
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        // An empty list is given one fixed address, so neither
                                        // collection passed to the Appointment constructor is
                                        // empty.
                                        if (mto.Count == 0)
                                        {
                                            mto.Add("NA@NA.com");
                                        }
                                        if (attendees.Count == 0)
                                        {
                                            attendees.Add("NA@NA.com");
                                        }

                                        // The location, start and end come straight from the PST
                                        // item; the recipient list is the fourth argument and the
                                        // attendee list the fifth.
                                        Aspose.Email.Calendar.Appointment actt = new Aspose.Email.Calendar.Appointment(mt.Location, mt.StartDate, mt.EndDate, mto, attendees);
                                        actt.Summary = mt.Subject;
                                        actt.Description = mt.Body;
                                        // When the plain-text body is blank or only whitespace,
                                        // the HTML body is used instead.
                                        if (actt.Description.Trim() == string.Empty)
                                        {
                                            actt.Description = mt.BodyHtml;
                                        }
                                        // Like contacts, appointments are created without naming a
                                        // folder.
                                        client.CreateAppointment(actt);
                                        TotalMess++;
                                        this.ShowMessage(-1, "Total Messages Processed:-" + TotalMess.ToString() + " [" + MyPSTFolder.DisplayName + "]");
                                    }
                                    catch (Exception ex)
                                    {
                                        File.AppendAllText(Program.LogPATH, ex.ToString());
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            File.AppendAllText(Program.LogPATH, ex.ToString());
                        }
                    }
                    #endregion

                    #region IPF.Task
                    else if (MyPSTFolder.ContainerClass == "IPF.Task")
                    {
                        try
                        {
                            if (MyPSTFolder.ContentCount > 0)
                            {
                                MessageInfoCollection mci = MyPSTFolder.GetContents(0, 10000);
                                foreach (MessageInfo MyPSTMessage in mci)
                                {
                                    try
                                    {
                                        // The mailbox info is requested again for every task,
                                        // which costs one extra server call per item; its TasksUri
                                        // is where the task is created.
                                        ExchangeMailboxInfo mb = client.GetMailboxInfo();
                                        MapiTask mcn = (MapiTask)Mypst.ExtractMessage(MyPSTMessage).ToMapiMessageItem();
                                        ExchangeTask task = new ExchangeTask();

                                        // Each property is copied in its own try, so one property
                                        // that fails to read or convert keeps its default value
                                        // and the task is still created.
                                        try
                                        {
                                            task.Body = mcn.Body;
                                        }
                                        catch
                                        {
                                        }

                                        try
                                        {
                                            // When the plain body is empty or whitespace, the HTML
                                            // body replaces it.
                                            if (task.Body.Trim() == string.Empty)
                                            {
                                                task.Body = mcn.BodyHtml;
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            task.Subject = mcn.Subject;
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            task.StartDate = mcn.StartDate;
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            task.DueDate = mcn.DueDate;
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            task.ActualWork = mcn.ActualEffort;
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            task.Companies.AddRange(mcn.Companies);
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            // PercentComplete is cast to float for ExchangeTask;
                                            // the cast does not rescale the value.
                                            task.PercentComplete = (float)mcn.PercentComplete;
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            task.ReminderDate = mcn.ReminderTime;
                                        }
                                        catch
                                        {
                                        }
                                        // Tasks always go to the mailbox's task folder, whatever
                                        // the import type.
                                        client.CreateTask(mb.TasksUri, task);
                                        TotalMess++;
                                        this.ShowMessage(-1, "Total Messages Processed:-" + TotalMess.ToString() + " [" + MyPSTFolder.DisplayName + "]");
                                    }
                                    catch (Exception ex)
                                    {
                                        File.AppendAllText(Program.LogPATH, ex.ToString());
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            File.AppendAllText(Program.LogPATH, ex.ToString());
                        }
                    }
                    #endregion
                    else
                    {
                        #region create folders
                        try
                        {
                            // "Primary" maps PST mail folders onto the mailbox's own folders;
                            // every other value puts them under the folder named after the PST
                            // file.
                            if (Program.ExportType == "Primary")
                            {
                                // Each folder resolves its own target from null, as ExFdl does in
                                // ProcessSubFolders.
                                mf = null;
                                // With the slash separator turned on, a path such as "Work/Q1" is
                                // read as nested folders in the lookups and creations below.
                                client.UseSlashAsFolderSeparator = true;
                                ExchangeMailboxInfo mb = client.GetMailboxInfo();
                                ExchangeFolderInfo child = new ExchangeFolderInfo();
                                // The full PST path, root name included, with backslashes turned
                                // into slashes; for example "Root/Projects/A". It is used only for
                                // folders outside the four well-known ones.
                                string f2 = MyPSTFolder.RetrieveFullPath().Replace(@"\", "/");
                                bool exista = false;
                                string NewFolderName = Program.PSTFolderWithoutRootFolder.Replace(@"\", "/");
                                string SubFolderPath = string.Empty;
                                // The lowercased, trimmed first segment of the root-relative path,
                                // for example "inbox" for "Inbox/Work"; it picks the parent folder
                                // in both the lookup chain and the creation step.
                                string TopFolder = NewFolderName.Split('/')[0].ToLower().Trim();

                                // This splits off the first path segment so that SubFolderPath
                                // holds the path below it. For example "Inbox/Work/Q1" gives
                                // SubFolderPath "Work/Q1". A path with no slash leaves
                                // SubFolderPath empty, which means the top-level folder itself.
                                if (NewFolderName.Trim().Contains(@"/") == true)
                                {
                                    string[] arrTemp = NewFolderName.Split('/');
                                    string retFolder = arrTemp[0];
                                    SubFolderPath = NewFolderName.Substring(retFolder.Length);
                                    if (SubFolderPath.StartsWith("/") == true)
                                    {
                                        SubFolderPath = SubFolderPath.Substring(1, SubFolderPath.Length - 1);
                                    }
                                }


                                // The matches are case-insensitive tests of the first segment of
                                // the root-relative path. For example "Inbox/Work" maps to the
                                // server Inbox, and "Sent Items/2019" maps to Sent Items. Both
                                // "sentitems" and "sent items" spellings are accepted, and the
                                // same holds for deleted items. "InboxOld" is no well-known folder.
                                if (TopFolder == "inbox")
                                {
                                    if (SubFolderPath.Trim() == string.Empty)
                                    {
                                        // With no remaining path, the mailbox's own Inbox is the
                                        // target, found by its name through GetFolderInfo.
                                        mf = client.GetFolderInfo("Inbox");
                                        exista = true;
                                    }
                                    else
                                    {
                                        exista = client.FolderExists(mb.InboxUri, SubFolderPath, out child);
                                    }
                                }
                                else if (TopFolder == "sentitems" || TopFolder == "sent items")
                                {
                                    if (SubFolderPath.Trim() == string.Empty)
                                    {
                                        mf = client.GetFolderInfo("Sent Items");
                                        exista = true;
                                    }
                                    else
                                    {
                                        exista = client.FolderExists(mb.SentItemsUri, SubFolderPath, out child);
                                    }
                                }
                                else if (TopFolder == "deleteditems" || TopFolder == "deleted items")
                                {
                                    if (SubFolderPath.Trim() == string.Empty)
                                    {
                                        mf = client.GetFolderInfo("Deleted Items");
                                        exista = true;
                                    }
                                    else
                                    {
                                        exista = client.FolderExists(mb.DeletedItemsUri, SubFolderPath, out child);
                                    }
                                }
                                else if (TopFolder == "drafts")
                                {
                                    if (SubFolderPath.Trim() == string.Empty)
                                    {
                                        mf = client.GetFolderInfo("Drafts");
                                        exista = true;
                                    }
                                    else
                                    {
                                        exista = client.FolderExists(mb.DraftsUri, SubFolderPath, out child);
                                    }
                                }
                                else
                                {
                                    // A folder outside the four well-known ones is looked up by
                                    // its full slash path from the mailbox root.
                                    exista = client.FolderExists(mb.RootUri, f2, out child);
                                }
                                if (exista == false)
                                {


                                    // When the folder was not found, it is created under the same
                                    // well-known parent chosen above, with the remainder path. Any
                                    // other path is created from the mailbox root using the full
                                    // slash path f2. The segment tests must stay in the same order
                                    // and spelling as the lookup chain above, or the lookup and
                                    // the creation will target different parents.
                                    mf = TopFolder == "inbox" ? client.CreateFolder(mb.InboxUri, SubFolderPath) : (TopFolder == "sentitems" || TopFolder == "sent items") ? client.CreateFolder(mb.SentItemsUri, SubFolderPath) : (TopFolder == "deleteditems" || TopFolder == "deleted items") ? client.CreateFolder(mb.DeletedItemsUri, SubFolderPath) : TopFolder == "drafts" ? client.CreateFolder(mb.DraftsUri, SubFolderPath) : client.CreateFolder(mb.RootUri, f2);
                                }
                                else
                                {

                                    // mf is still null here unless a well-known folder was taken
                                    // directly above, so a found subfolder is used as the target.
                                    if (mf == null)
                                    {
                                        mf = child;
                                    }
                                }


                                // A last fallback: when the steps above left no target, the full
                                // path is looked up again from the root and created if missing.
                                if (mf == null)
                                {
                                    mf = client.FolderExists(mb.RootUri, f2, out child) ? child : client.CreateFolder(mb.RootUri, f2);
                                }


                            }
                            else
                            {
                                try
                                {
                                    // Archive mode mirrors the whole PST tree, root name included,
                                    // under the folder named after the file.
                                    client.UseSlashAsFolderSeparator = true;
                                    ExchangeMailboxInfo mb = client.GetMailboxInfo();
                                    ExchangeFolderInfo child = new ExchangeFolderInfo();
                                    string f2 = MyPSTFolder.RetrieveFullPath().Replace(@"\", "/");
                                    // For example, file "backup.pst" and full path "Root/Inbox"
                                    // give "backup.pst/Root/Inbox"; a doubled slash, as from a
                                    // path that already starts with "/", is collapsed to one.
                                    f2 = OnlyFileName + "/" + f2;
                                    f2 = f2.Replace("//", "/");
                                    // The path is looked up first and created only when missing,
                                    // so running the same file twice reuses the existing folders.
                                    mf = client.FolderExists(mb.RootUri, f2, out child) ? child : client.CreateFolder(mb.RootUri, f2);
                                }
                                catch (Exception ex)
                                {
                                    // When this fails, mf keeps the target from the file's
                                    // top-level folder or from the previous folder.
                                    File.AppendAllText(Program.LogPATH, ex.ToString());
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            File.AppendAllText(Program.LogPATH, ex.ToString());
                        }
                        #endregion

                        #region upload files
                        try
                        {
                            int StartContents = 0;
                            // The count only decides whether to fetch at all; the fetch itself is
                            // limited to 10000 items.
                            int MaxToGet = MyPSTFolder.ContentCount;

                            if (MaxToGet > 0)
                            {
                                try
                                {
                                    MessageInfoCollection mci = null;
                                    try
                                    {
                                        // If fetching throws, mci stays null, and the loop below
                                        // throws; the surrounding catch ends this folder quietly.
                                        mci = MyPSTFolder.GetContents(StartContents, 10000);
                                    }
                                    catch
                                    {
                                    }
                                    foreach (MessageInfo MyPSTMessage in mci)
                                    {
                                        try
                                        {
                                            // Each message is extracted from the open PST by its
                                            // entry, then converted to a MailMessage with the
                                            // options below.
                                            MapiMessage mapiMsg = Mypst.ExtractMessage(MyPSTMessage);
                                            MailConversionOptions options = new MailConversionOptions();
                                            // TNEF conversion and keeping the format of embedded
                                            // messages keep attachments and nested messages in
                                            // their source form during conversion.
                                            options.ConvertAsTnef = true;
                                            options.PreserveEmbeddedMessageFormat = true;

                                            MailMessage mm = mapiMsg.ToMailMessage(options);
                                            // The draft flag is cleared so the appended item is
                                            // not stored as a draft in the target folder.
                                            mm.IsDraft = false;
                                            // The message is appended to whatever mf points to at
                                            // this moment, which depends on the folder steps
                                            // above.
                                            client.AppendMessage(mf.Uri, mm);
                                            // The count goes up only after AppendMessage returns,
                                            // so items that failed and were logged are not
                                            // counted.
                                            TotalMess++;
                                            this.ShowMessage(-1, "Total Messages Processed:-" + TotalMess.ToString() + " [" + MyPSTFolder.DisplayName + "]");
                                        }
                                        catch (Exception ex)
                                        {
                                            File.AppendAllText(Program.LogPATH, ex.ToString());
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch
                        {
                        }
                        #endregion
                    }
                    // Subfolders are fetched again by display name from the PST root and handed to
                    // ProcessSubFolders together with the file name that Archive paths need.
                    if (MyPSTFolder.GetSubFolders().Count > 0)
                    {
                        try
                        {
                            ProcessSubFolders(Mypst.RootFolder.GetSubFolder(MyPSTFolder.DisplayName).GetSubFolders(), OnlyFileName);
                        }
                        catch (Exception ex)
                        {
                            File.AppendAllText(Program.LogPATH, ex.ToString());
                        }
                    }
                }
                try
                {
                    // Releasing the PST here ends its use for this file; -3 then restores the
                    // plain progress bar.
                    Mypst.Dispose();
                    this.ShowMessage(-3, string.Empty);
                }
                catch (Exception ex)
                {
                    File.AppendAllText(Program.LogPATH, ex.ToString());
                }


            }
            catch (Exception ex)
            {
                // The full exception text is logged before the PST is released.
                File.AppendAllText(Program.LogPATH, ex.ToString());
                // A failure before the end of the folders skips the disposal above, so the PST is
                // released here.
                try
                {
                    Mypst.Dispose();
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Handles a list of nested PST folders with the same per-class rules as UploadPST, then
        /// recurses into each folder's own subfolders, depth first. Each folder resolves its own
        /// mail target into ExFdl, and PstFileName supplies the prefix for Archive paths. It reads
        /// and writes the same shared fields as UploadPST: client, Mypst, TotalMess and the static
        /// path fields.
        /// </summary>
        private void ProcessSubFolders(FolderInfoCollection FromFolder, string PstFileName)
        {
            try
            {
                // An index loop over the given collection; each folder is handled completely,
                // including its own subtree, before the next sibling.
                for (int i = 0; i < FromFolder.Count; i++)
                {
                    FolderInfo MyPSTFolder = FromFolder[i];
                    try
                    {
                        // Same root-name stripping as in UploadPST; a failure here is swallowed
                        // without logging, and the previous folder's value stays in the static
                        // field.
                        Program.PSTFolderWithoutRootFolder = MyPSTFolder.RetrieveFullPath().Replace(Program.PSTRootFolder, string.Empty);
                        if (Program.PSTFolderWithoutRootFolder.StartsWith(@"\") == true)
                        {
                            Program.PSTFolderWithoutRootFolder = Program.PSTFolderWithoutRootFolder.Substring(1, Program.PSTFolderWithoutRootFolder.Length - 1);
                        }
                    }
                    catch
                    {
                    }
                    // Reset for every folder so that one folder's mail target never carries over
                    // to the next.
                    ExchangeFolderInfo ExFdl = null;

                    #region IPF.Contact
                    if (MyPSTFolder.ContainerClass == "IPF.Contact")
                    {
                        try
                        {
                            if (MyPSTFolder.ContentCount > 0)
                            {
                                // Limited to the first 10000 items of the folder, as in UploadPST.
                                MessageInfoCollection mci = MyPSTFolder.GetContents(0, 10000);
                                foreach (MessageInfo MyPSTMessage in mci)
                                {
                                    try
                                    {
                                        MapiContact mc = (MapiContact)Mypst.ExtractMessage(MyPSTMessage).ToMapiMessageItem();
                                        // Contacts from nested folders are also created without
                                        // naming a folder.
                                        client.CreateContact(mc);
                                        TotalMess++;
                                        this.ShowMessage(-1, "Total Messages Processed:-" + TotalMess.ToString() + " [" + MyPSTFolder.DisplayName + "]");
                                    }
                                    catch (Exception ex)
                                    {
                                        File.AppendAllText(Program.LogPATH, ex.ToString());
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            File.AppendAllText(Program.LogPATH, ex.ToString());
                        }

                    }
                    #endregion

                    #region IPF.Task
                    else if (MyPSTFolder.ContainerClass == "IPF.Task")
                    {
                        try
                        {
                            if (MyPSTFolder.ContentCount > 0)
                            {
                                MessageInfoCollection mci = MyPSTFolder.GetContents(0, 10000);
                                foreach (MessageInfo MyPSTMessage in mci)
                                {
                                    try
                                    {
                                        // One mailbox info request per task, as in UploadPST.
                                        ExchangeMailboxInfo mb = client.GetMailboxInfo();
                                        MapiTask mcn = (MapiTask)Mypst.ExtractMessage(MyPSTMessage).ToMapiMessageItem();
                                        ExchangeTask task = new ExchangeTask();

                                        // Each property is copied on its own try, so a bad value
                                        // does not stop the task from being created.
                                        try
                                        {
                                            task.Body = mcn.Body;
                                        }
                                        catch
                                        {
                                        }

                                        try
                                        {
                                            if (task.Body.Trim() == string.Empty)
                                            {
                                                task.Body = mcn.BodyHtml;
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            task.Subject = mcn.Subject;
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            task.StartDate = mcn.StartDate;
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            task.DueDate = mcn.DueDate;
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            task.ActualWork = mcn.ActualEffort;
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            task.Companies.AddRange(mcn.Companies);
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            task.PercentComplete = (float)mcn.PercentComplete;
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            task.ReminderDate = mcn.ReminderTime;
                                        }
                                        catch
                                        {
                                        }
                                        // Tasks from nested folders also go to the mailbox's task
                                        // folder.
                                        client.CreateTask(mb.TasksUri, task);
                                        TotalMess++;
                                        this.ShowMessage(-1, "Total Messages Processed:-" + TotalMess.ToString() + " [" + MyPSTFolder.DisplayName + "]");
                                    }
                                    catch (Exception ex)
                                    {
                                        File.AppendAllText(Program.LogPATH, ex.ToString());
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            File.AppendAllText(Program.LogPATH, ex.ToString());
                        }
                    }
                    #endregion

                    #region IPF.Appointment
                    else if (MyPSTFolder.ContainerClass == "IPF.Appointment")
                    {
                        try
                        {
                            if (MyPSTFolder.ContentCount > 0)
                            {
                                MessageInfoCollection mci = MyPSTFolder.GetContents(0, 10000);
                                foreach (MessageInfo MyPSTMessage in mci)
                                {
                                    try
                                    {
                                        // Recipients and attendees are gathered one address at a
                                        // time, as in UploadPST.
                                        MapiCalendar mt = (MapiCalendar)Mypst.ExtractMessage(MyPSTMessage).ToMapiMessageItem();
                                        MailAddressCollection mto = new MailAddressCollection();
                                        MapiRecipientCollection acc = mt.Recipients;
                                        try
                                        {
                                            foreach (MapiRecipient vt in acc)
                                            {
                                                try
                                                {
                                                    mto.Add(new Aspose.Email.MailAddress(vt.EmailAddress));
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                        catch
                                        {
                                        }


                                        Aspose.Email.MailAddressCollection attendees = new MailAddressCollection();

                                        MapiRecipientCollection appointmentRecipients = mt.Attendees.AppointmentRecipients;
                                        try
                                        {
                                            foreach (MapiRecipient vt in appointmentRecipients)
                                            {
                                                try
                                                {
                                                    attendees.Add(new Aspose.Email.MailAddress(vt.EmailAddress));
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        // Empty lists again receive one fixed address before the
                                        // Appointment is built.
                                        if (mto.Count == 0)
                                        {
                                            mto.Add("NA@NA.com");
                                        }
                                        if (attendees.Count == 0)
                                        {
                                            attendees.Add("NA@NA.com");
                                        }
                                        Aspose.Email.Calendar.Appointment actt = new Aspose.Email.Calendar.Appointment(mt.Location, mt.StartDate, mt.EndDate, mto, attendees);
                                        actt.Summary = mt.Subject;
                                        actt.Description = mt.Body;
                                        if (actt.Description.Trim() == string.Empty)
                                        {
                                            actt.Description = mt.BodyHtml;
                                        }
                                        // Appointments from nested folders are also created
                                        // without naming a folder.
                                        client.CreateAppointment(actt);
                                        TotalMess++;
                                        // Unlike the other branches, this progress text always
                                        // shows "calendar" in brackets instead of the folder's
                                        // name.
                                        this.ShowMessage(-1, "Total Messages Processed:-" + TotalMess.ToString() + " [" + "calendar" + "]");
                                    }
                                    catch (Exception ex)
                                    {
                                        File.AppendAllText(Program.LogPATH, ex.ToString());
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            File.AppendAllText(Program.LogPATH, ex.ToString());
                        }
                    }
                    #endregion

                    else
                    {
                        #region create folder
                        try
                        {
                            // The lookup chain below is the same as in UploadPST, with ExFdl in
                            // place of mf; the segment tests and spellings must stay in step with
                            // that copy and with the creation step below.
                            if (Program.ExportType == "Primary")
                            {
                                client.UseSlashAsFolderSeparator = true;
                                ExchangeMailboxInfo mb = client.GetMailboxInfo();
                                ExchangeFolderInfo child = new ExchangeFolderInfo();
                                string f2 = MyPSTFolder.RetrieveFullPath().Replace(@"\", "/");
                                bool exista = false;
                                // The root-relative path with slashes, for example "Inbox/Work/Q1"
                                // for a folder nested two levels under Inbox.
                                string NewFolderName = Program.PSTFolderWithoutRootFolder.Replace(@"\", "/");
                                string SubFolderPath = string.Empty;
                                string TopFolder = NewFolderName.Split('/')[0].ToLower().Trim();

                                if (NewFolderName.Trim().Contains(@"/") == true)
                                {
                                    string[] arrTemp = NewFolderName.Split('/');
                                    string retFolder = arrTemp[0];
                                    // Removing the first segment's length leaves "/Work/Q1", and
                                    // the next step drops the leading slash to give "Work/Q1".
                                    SubFolderPath = NewFolderName.Substring(retFolder.Length);
                                    if (SubFolderPath.StartsWith("/") == true)
                                    {
                                        SubFolderPath = SubFolderPath.Substring(1, SubFolderPath.Length - 1);
                                    }
                                }


                                if (TopFolder == "inbox")
                                {
                                    if (SubFolderPath.Trim() == string.Empty)
                                    {
                                        // A folder whose root-relative path is just "Inbox" lands
                                        // in the mailbox Inbox itself.
                                        ExFdl = client.GetFolderInfo("Inbox");
                                        exista = true;
                                    }
                                    else
                                    {
                                        // A nested Inbox folder is looked up below the mailbox
                                        // Inbox by its remaining path.
                                        exista = client.FolderExists(mb.InboxUri, SubFolderPath, out child);
                                    }
                                }
                                else if (TopFolder == "sentitems" || TopFolder == "sent items")
                                {
                                    if (SubFolderPath.Trim() == string.Empty)
                                    {
                                        ExFdl = client.GetFolderInfo("Sent Items");
                                        exista = true;
                                    }
                                    else
                                    {
                                        exista = client.FolderExists(mb.SentItemsUri, SubFolderPath, out child);
                                    }
                                }
                                else if (TopFolder == "deleteditems" || TopFolder == "deleted items")
                                {
                                    if (SubFolderPath.Trim() == string.Empty)
                                    {
                                        ExFdl = client.GetFolderInfo("Deleted Items");
                                        exista = true;
                                    }
                                    else
                                    {
                                        exista = client.FolderExists(mb.DeletedItemsUri, SubFolderPath, out child);
                                    }
                                }
                                else if (TopFolder == "drafts")
                                {
                                    if (SubFolderPath.Trim() == string.Empty)
                                    {
                                        ExFdl = client.GetFolderInfo("Drafts");
                                        exista = true;
                                    }
                                    else
                                    {
                                        exista = client.FolderExists(mb.DraftsUri, SubFolderPath, out child);
                                    }
                                }
                                else
                                {
                                    // Other folders are looked up by the full slash path from the
                                    // mailbox root.
                                    exista = client.FolderExists(mb.RootUri, f2, out child);
                                }
                                if (exista == false)
                                {


                                    // A missing folder is created under the parent chosen by the
                                    // same tests as the lookup chain: a well-known parent with the
                                    // remaining path, or the mailbox root with the full path.
                                    ExFdl = TopFolder == "inbox" ? client.CreateFolder(mb.InboxUri, SubFolderPath) : (TopFolder == "sentitems" || TopFolder == "sent items") ? client.CreateFolder(mb.SentItemsUri, SubFolderPath) : (TopFolder == "deleteditems" || TopFolder == "deleted items") ? client.CreateFolder(mb.DeletedItemsUri, SubFolderPath) : TopFolder == "drafts" ? client.CreateFolder(mb.DraftsUri, SubFolderPath) : client.CreateFolder(mb.RootUri, f2);
                                }
                                else
                                {

                                    // A well-known folder taken directly already set ExFdl;
                                    // otherwise the found child becomes the target.
                                    if (ExFdl == null)
                                    {
                                        ExFdl = child;
                                    }
                                }


                                // When still unset, the full path is looked up again from the root
                                // and created if missing.
                                if (ExFdl == null)
                                {
                                    ExFdl = client.FolderExists(mb.RootUri, f2, out child) ? child : client.CreateFolder(mb.RootUri, f2);
                                }


                            }
                            else
                            {
                                try
                                {
                                    client.UseSlashAsFolderSeparator = true;
                                    ExchangeMailboxInfo mb = client.GetMailboxInfo();
                                    ExchangeFolderInfo child = new ExchangeFolderInfo();
                                    // The PST file name is prefixed and a doubled slash is
                                    // collapsed, so "backup.pst" and "Root/Inbox/Work" give
                                    // "backup.pst/Root/Inbox/Work".
                                    string f2 = MyPSTFolder.RetrieveFullPath().Replace(@"\", "/");
                                    f2 = PstFileName + "/" + f2;
                                    f2 = f2.Replace("//", "/");
                                    // The folder is looked up first and created only when missing,
                                    // so repeated runs reuse it.
                                    ExFdl = client.FolderExists(mb.RootUri, f2, out child) ? child : client.CreateFolder(mb.RootUri, f2);
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            File.AppendAllText(Program.LogPATH, ex.ToString());
                        }
                        #endregion

                        #region upload files

                        int StartContents = 0;
                        // A count of zero skips fetching; otherwise at most 10000 items are
                        // fetched.
                        int MaxToGet = MyPSTFolder.ContentCount;
                        if (MaxToGet > 0)
                        {
                            try
                            {
                                MessageInfoCollection mci = null;
                                try
                                {
                                    mci = MyPSTFolder.GetContents(StartContents, 10000);
                                }
                                catch
                                {
                                }
                                foreach (MessageInfo MyPSTMessage in mci)
                                {
                                    try
                                    {
                                        MapiMessage mapiMsg = Mypst.ExtractMessage(MyPSTMessage);
                                        MailConversionOptions options = new MailConversionOptions();
                                        options.ConvertAsTnef = true;
                                        options.PreserveEmbeddedMessageFormat = true;

                                        // The same conversion as in UploadPST: TNEF on, embedded
                                        // message format kept.
                                        MailMessage mm = mapiMsg.ToMailMessage(options);
                                        // The draft flag is cleared so the item is not stored as a
                                        // draft.
                                        mm.IsDraft = false;
                                        // Messages are appended to this folder's own ExFdl target.
                                        client.AppendMessage(ExFdl.Uri, mm);
                                        TotalMess++;
                                        this.ShowMessage(-1, "Total Messages Processed:-" + TotalMess.ToString() + " [" + MyPSTFolder.DisplayName + "]");
                                    }
                                    catch (Exception ex)
                                    {
                                        File.AppendAllText(Program.LogPATH, ex.ToString());
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                File.AppendAllText(Program.LogPATH, ex.ToString());
                            }
                        }
                        #endregion
                    }
                    if (MyPSTFolder.GetSubFolders().Count > 0)
                    {
                        try
                        {
                            // Recursion passes this folder's own subfolders directly, going one
                            // level deeper each call.
                            ProcessSubFolders(MyPSTFolder.GetSubFolders(), PstFileName);
                        }
                        catch (Exception ex)
                        {
                            File.AppendAllText(Program.LogPATH, ex.ToString());
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                File.AppendAllText(Program.LogPATH, ex.ToString());
            }
        }


        /// <summary>
        /// Updates progress from any thread by re-invoking itself through Invoke, which blocks the
        /// caller until the UI thread is done. -1 writes the text to lblMess, -2 switches to the
        /// marquee bar, -3 switches back to the plain bar, and any other value changes nothing.
        /// </summary>
        private void ShowMessage(int type, string Mess)
        {


            try
            {
                if (progressBar1.InvokeRequired)
                {
                    _ShowMessage d = new _ShowMessage(ShowMessage);
                    // Because Invoke is synchronous, each processed item waits for its progress
                    // update before the next item is handled.
                    this.Invoke(d, new object[] { type, Mess });
                    return;
                }
                else
                {
                    if (type == -1)
                    {
                        lblMess.Text = Mess;
                    }
                    else if (type == -2)
                    {
                        progressBar1.Visible = false;
                        progressBar2.Visible = true;
                    }
                    else if (type == -3)
                    {
                        progressBar1.Visible = true;
                        progressBar2.Visible = false;
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Empty; no designer control is wired to it.
        /// </summary>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Any work in progress is stopped and the open PST is released, then timer1 is re-armed so
        /// the picker opens again. Each step has its own try, so one failure does not skip the
        /// rest. A click while an upload runs is ignored, since the upload still reads that PST.
        /// </summary>
        private void btnAddFile_Click_1(object sender, EventArgs e)
        {
            if (UploadThread != null && UploadThread.IsAlive)
            {
                return;
            }
            try
            {
                MainThread.Abort();
            }
            catch
            {
            }
            try
            {
                Mypst.Dispose();
            }
            catch
            {
            }
            try
            {
                Mypst = null;
            }
            catch
            {
            }
            try
            {
                // Clearing show lets the next timer1 tick open BrowseForm again, and timer1_Tick
                // then restarts timer2 so OpenMultiple rebuilds the tree once Program.toShow is
                // true.
                show = false;
                timer1.Enabled = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Toolbar Register button: builds a fresh licensing object with the shared trial length
        /// and shows the registration dialog modally.
        /// </summary>
        private void btnBuyNow_Click_1(object sender, EventArgs e)
        {
            LorsaRix.Licensing.LicensingLibrary mLicensing = new LorsaRix.Licensing.LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);
            mLicensing.TrialDays = _trialDays;

            new frmRegistration(mLicensing).ShowDialog(this);
        }

        /// <summary>
        /// Toolbar Support button: opens the support page with the shell's default handler and
        /// ignores any failure to launch it.
        /// </summary>
        private void btnSupport_Click_1(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://vendor.example/");
            }
            catch { }
        }
        private void toolStripButton3_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Toolbar Close button: ends the process at once, stopping any upload or sign-in thread
        /// that is still running.
        /// </summary>
        private void btnExit_Click_1(object sender, EventArgs e)
        {
            Environment.Exit(0);
        }

        /// <summary>
        /// A check change pushes the same state down to every descendant; the parent's state is not
        /// updated when a child changes.
        /// </summary>
        private void treeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            CheckTreeViewNode(e.Node, e.Node.Checked);
        }

        /// <summary>
        /// Starts the log file path through Process.Start, which opens the file in whatever program
        /// is associated with text files.
        /// </summary>
        private void linkLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(Program.LogPATH);
        }
    }

}
