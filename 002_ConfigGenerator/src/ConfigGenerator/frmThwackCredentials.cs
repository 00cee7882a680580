using System;
using System.Drawing;
using System.Windows.Forms;

namespace ConfigGenerator
{
    public class frmThwackCredentials : Form
    {
        internal TextBox txtUsername = new TextBox();
        internal TextBox txtPassword = new TextBox();

        public frmThwackCredentials()
        {
            Button btnOK = new Button();
            Button btnCancel = new Button();
            AddRow("&Username:", txtUsername, 12);
            AddRow("&Password:", txtPassword, 40);
            txtUsername.Text = CurrentConfig.Instance.ThwackUsername;
            txtPassword.Text = CurrentConfig.Instance.ThwackPassword;
            txtPassword.UseSystemPasswordChar = true;
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(122, 74);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(204, 74);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Text = "thwack Credentials";
            this.ClientSize = new Size(290, 108);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        private void AddRow(string text, TextBox box, int top)
        {
            Label label = new Label();
            label.Text = text;
            label.Location = new Point(12, top + 3);
            label.AutoSize = true;
            box.Location = new Point(90, top);
            box.Width = 188;
            this.Controls.Add(label);
            this.Controls.Add(box);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            CurrentConfig.Instance.ThwackUsername = txtUsername.Text;
            CurrentConfig.Instance.ThwackPassword = txtPassword.Text;
        }
    }
}
