// Replacement of the maker's trial reminder (LorsaRix.Common.Gui): days left, or that the trial
// has expired; Buy Now opens the buy page, Register the registration dialog, Continue closes it.
using System;
using System.Windows.Forms;
using LorsaRix.Licensing;

namespace LorsaRix.Common.Gui
{
    public class frmNag : Form
    {
        LicensingLibrary _licensing;
        string _buyUrl;

        public frmNag(LicensingLibrary licensing, string buyUrl)
        {
            InitializeComponent();
            _licensing = licensing;
            _buyUrl = buyUrl;
            lblInfo.Text = licensing.AdditionalInfo;
        }

        private void btnBuyNow_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(_buyUrl);
            }
            catch
            {
            }
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            new frmRegistration(_licensing).ShowDialog(this);
            if (_licensing.LicensedUser)
            {
                this.Close();
            }
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnBuyNow = new System.Windows.Forms.Button();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnContinue = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 15);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(330, 40);
            this.lblInfo.TabIndex = 0;
            // 
            // btnBuyNow
            // 
            this.btnBuyNow.Location = new System.Drawing.Point(12, 65);
            this.btnBuyNow.Name = "btnBuyNow";
            this.btnBuyNow.Size = new System.Drawing.Size(100, 25);
            this.btnBuyNow.TabIndex = 1;
            this.btnBuyNow.Text = "Buy Now";
            this.btnBuyNow.Click += new System.EventHandler(this.btnBuyNow_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(127, 65);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(100, 25);
            this.btnRegister.TabIndex = 2;
            this.btnRegister.Text = "Register";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.Location = new System.Drawing.Point(242, 65);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(100, 25);
            this.btnContinue.TabIndex = 3;
            this.btnContinue.Text = "Continue";
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // frmNag
            // 
            this.AcceptButton = this.btnContinue;
            this.ClientSize = new System.Drawing.Size(354, 102);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnBuyNow);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnContinue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNag";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Trial Version";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button btnBuyNow;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Button btnContinue;
    }
}
