using System.Drawing;
using System.Windows.Forms;

namespace ConfigGenerator
{
    public class frmThwackProgess : Form
    {
        public frmThwackProgess(string message)
        {
            PictureBox picture = new PictureBox();
            picture.Image = Properties.Resources.animated_loading_graphic_sm3_whitebg;
            picture.SizeMode = PictureBoxSizeMode.AutoSize;
            picture.Location = new Point(12, 14);
            Label label = new Label();
            label.Text = message;
            label.AutoSize = true;
            label.Location = new Point(56, 24);
            this.Controls.Add(picture);
            this.Controls.Add(label);
            this.Text = "thwack";
            this.ClientSize = new Size(320, 60);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
