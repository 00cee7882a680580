using System;
using System.Windows.Forms;

namespace ConfigGenerator
{
    public class frmThwackCredentials : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblUsername;
        internal System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Label lblPassword;
        internal System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// Prefilled from CurrentConfig, so the last accepted entries reappear.
        /// </summary>
        public frmThwackCredentials()
        {
            InitializeComponent();
            txtUsername.Text = CurrentConfig.Instance.ThwackUsername;
            txtPassword.Text = CurrentConfig.Instance.ThwackPassword;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblUsername = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblUsername.Text = "&Username:";
            this.lblUsername.Location = new System.Drawing.Point(12, 15);
            this.lblUsername.AutoSize = true;
            this.txtUsername.Location = new System.Drawing.Point(90, 12);
            this.txtUsername.Width = 188;
            this.lblPassword.Text = "&Password:";
            this.lblPassword.Location = new System.Drawing.Point(12, 43);
            this.lblPassword.AutoSize = true;
            this.txtPassword.Location = new System.Drawing.Point(90, 40);
            this.txtPassword.Width = 188;
            this.txtPassword.UseSystemPasswordChar = true;
            this.btnOK.Text = "OK";
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(122, 74);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(204, 74);
            this.Controls.Add(this.lblUsername);
            this.Controls.Add(this.txtUsername);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.Text = "thwack Credentials";
            this.ClientSize = new System.Drawing.Size(290, 108);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Runs before the OK DialogResult closes the dialog; Cancel or closing leaves
        /// CurrentConfig unchanged.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            CurrentConfig.Instance.ThwackUsername = txtUsername.Text;
            CurrentConfig.Instance.ThwackPassword = txtPassword.Text;
        }
    }
}
