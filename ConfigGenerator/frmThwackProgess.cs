using System.Windows.Forms;

namespace ConfigGenerator
{
    /// <summary>
    /// Wait box with no control box and no taskbar entry; its caller closes it.
    /// </summary>
    public class frmThwackProgess : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox picture;
        private System.Windows.Forms.Label lblMessage;

        /// <summary>
        /// The label autosizes to the message beside the animation.
        /// </summary>
        public frmThwackProgess(string message)
        {
            InitializeComponent();
            lblMessage.Text = message;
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
            this.picture = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.picture.Image = Properties.Resources.animated_loading_graphic_sm3_whitebg;
            this.picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picture.Location = new System.Drawing.Point(12, 14);
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(56, 24);
            this.Controls.Add(this.picture);
            this.Controls.Add(this.lblMessage);
            this.Text = "thwack";
            this.ClientSize = new System.Drawing.Size(320, 60);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        }
    }
}
