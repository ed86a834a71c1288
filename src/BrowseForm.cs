/*
 * Lets the user pick PST paths. Browse fills the list with the files chosen in the dialog. OK
 * copies that list into Program.arrFiles and sets Program.toShow. Cancel closes with toShow still
 * false and arrFiles untouched.
 */
using System;
using System.Windows.Forms;

namespace PST_Office365_Convertor
{
    public partial class BrowseForm : Form
    {
        public BrowseForm(Form mainForm)
        {
            InitializeComponent();
            this.Owner = mainForm;
            // A new choice starts: the main form waits for it before it rebuilds the tree.
            Program.toShow = false;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                // Cleared so each pick replaces the list instead of adding to it; a cancelled
                // dialog keeps the earlier list.
                lstFiles.Items.Clear();
                lstFiles.Items.AddRange(openFileDialog1.FileNames);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Cleared so paths from an earlier OK do not linger; an empty list still sets toShow.
            Program.arrFiles.Clear();
            foreach (string file in lstFiles.Items)
            {
                Program.arrFiles.Add(file);
            }
            Program.toShow = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
