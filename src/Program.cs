/*
 * Runs MainForm on an STA thread and holds static fields that the forms share. BrowseForm resets
 * toShow when it opens. Only when OK is pressed does it refill arrFiles and set toShow.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PST_Office365_Convertor
{
    static class Program
    {
        public static string LogPATH = string.Empty;
        public static bool toShow = false;
        public static ArrayList arrFiles = new ArrayList();
        public static List<string> arrSelectedFiles = new List<string>();
        public static string ExportType = string.Empty;
        public static string PSTRootFolder = string.Empty;
        public static string PSTFolderWithoutRootFolder = string.Empty;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before the first window is created, or WinForms throws
            // InvalidOperationException, so it comes before the MainForm constructor.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
