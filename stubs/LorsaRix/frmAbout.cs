// Replacement of the maker's About dialog (LorsaRix.Common.Gui): product, version caption,
// company, web site, addresses and the licence state, with an OK button.
using System;
using System.Windows.Forms;

namespace LorsaRix.Common.Gui
{
    public class frmAbout : Form
    {
        public frmAbout(string productName, string caption, string companyName, string webSite, string email, string supportEmail, string additionalInfo)
        {
            InitializeComponent();
            this.Text = "About " + productName;
            lblInfo.Text = productName + Environment.NewLine + caption + Environment.NewLine + companyName + Environment.NewLine +
                webSite + Environment.NewLine + email + Environment.NewLine + supportEmail + Environment.NewLine + Environment.NewLine + additionalInfo;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 12);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(330, 130);
            this.lblInfo.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(252, 150);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmAbout
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(354, 187);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button btnOK;
    }
}
