using System;
using System.Drawing;
using System.Windows.Forms;


namespace PlugIn
{
    /// <summary>
    /// Passive progress window. The callers (Form4.ThreadLoop, Upload.ThreadLoop) create it on
    /// their own worker thread, place it with Top/Left, Show() it and then set the bars (0..100)
    /// and the two labels directly from that same thread, so no Invoke is needed. It has no
    /// buttons, no timer and cannot be closed by the user: it ends when the thread disposes it or
    /// is aborted.
    /// </summary>
    public class ProgressForm : Form
    {
        //###############################################
        // Constructeur fenetre
        //###############################################
        public ProgressForm()
        {
            InitializeComponent();

            if (Form4.G_Language == "F")
                this.Text = "Veuillez patienter";
            else
                this.Text = "Please wait";
        }

        //----------------------------------
        // The user may not close it: only the owning thread ends it.
        //----------------------------------
        void ProgressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
                e.Cancel = true;
        }

#region DESIGNER ZONE
        public System.Windows.Forms.ProgressBar progressBar1;
        public System.Windows.Forms.ProgressBar progressBar2;
        public System.Windows.Forms.Label ProgressLabel1;
        public System.Windows.Forms.Label ProgressLabel2;
        private System.ComponentModel.IContainer components = null;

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
            this.ProgressLabel1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.ProgressLabel2 = new System.Windows.Forms.Label();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // ProgressLabel1
            this.ProgressLabel1.Name = "ProgressLabel1";
            this.ProgressLabel1.Location = new System.Drawing.Point(12, 9);
            this.ProgressLabel1.Size = new System.Drawing.Size(380, 18);
            this.ProgressLabel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ProgressLabel1.Text = "";
            // progressBar1
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Location = new System.Drawing.Point(12, 30);
            this.progressBar1.Size = new System.Drawing.Size(380, 20);
            this.progressBar1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.progressBar1.Minimum = 0;
            this.progressBar1.Maximum = 100;
            this.progressBar1.Value = 0;
            // ProgressLabel2
            this.ProgressLabel2.Name = "ProgressLabel2";
            this.ProgressLabel2.Location = new System.Drawing.Point(12, 62);
            this.ProgressLabel2.Size = new System.Drawing.Size(380, 18);
            this.ProgressLabel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ProgressLabel2.Text = "";
            // progressBar2
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Location = new System.Drawing.Point(12, 83);
            this.progressBar2.Size = new System.Drawing.Size(380, 20);
            this.progressBar2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.progressBar2.Minimum = 0;
            this.progressBar2.Maximum = 100;
            this.progressBar2.Value = 0;
            // ProgressForm
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(404, 118);
            this.Controls.Add(this.ProgressLabel1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.ProgressLabel2);
            this.Controls.Add(this.progressBar2);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            // The callers set Top and Left before Show().
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Name = "ProgressForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressForm_FormClosing);
            this.ResumeLayout(false);
        }
#endregion
    }
}
