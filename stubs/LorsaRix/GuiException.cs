// Replacement of the maker's error report (LorsaRix.Common.Gui): the exception's message in a
// message box titled with the program's name.
using System;
using System.Windows.Forms;

namespace LorsaRix.Common.Gui
{
    public static class GuiException
    {
        public static string ProgramName = string.Empty;

        public static void HandleException(Exception ex)
        {
            MessageBox.Show(ex.Message, ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
